using System;
using System.Drawing.Design;
using System.ComponentModel;

namespace Velletec.Utils.ReportTool
{
    /// <summary>
    /// Typ SQL-owy, decyduje o wyglaádzie Designera
    /// </summary>
    [Editor(typeof(SqlEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class SqlString
    {
        private string _value = string.Empty;
        /// <summary>
        /// 
        /// </summary>
        /// <param name="value"></param>
        public SqlString(string value)
        {
            _value = value;
        }
        /// <summary>
        /// Tworzy instancję bazowego obiektu stringowego, w którym ma być przechowany kod SQL
        /// </summary>
        public SqlString() : this(string.Empty)
        {

        }

        public static SqlString Empty
        {
            get
            {
                // A new instance on every call, so changing one Empty does not affect another.
                return new SqlString(String.Empty);
            }
        }
        /// <summary>
        /// Zwraca wartość przechowywanego ciągu znaków
        /// </summary>
        public string Value
        {
            get
            {
                // Line endings are normalised to "\n" on read only; the stored value keeps what
                // was set. A lone "\r" becomes " \n", with a leading space.
                return _value.Replace("\r\n", "\n").Replace("\r"," \n");
            }
            set
            {
                _value = value;
            }
        }
        /// <summary>
        /// Metoda przysłaniająca metodę z klasy bazowej, zwraca konkretnie ciąg znaków tego obiektu
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Value;
        }
    }
}
