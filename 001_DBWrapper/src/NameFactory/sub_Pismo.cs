/*
 * Supplies the sub_Pismo column names as static read-only strings, each a fixed literal.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sub_Pismo table, all with the "psm_" prefix.
    /// </summary>
    public class sub_Pismo
    {
        /// <summary>
        /// The constructor is private, so the class cannot be instantiated and callers reach the
        /// names only through the type, for example sub_Pismo.Numer.
        /// </summary>
        private sub_Pismo()
        {
        }

        public static string Numer
        {
            get { return "psm_Numer"; }
        }

        public static string ID
        {
            get { return "psm_ID"; }
        }

        public static string rok_ID
        {
            get { return "psm_rok_ID"; }
        }

        public static string Typ
        {
            get { return "psm_Typ"; }
        }

        public static string DataWygenerowania
        {
            get { return "psm_DataWygenerowania"; }
        }
    }
}
