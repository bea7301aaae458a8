/*
 * Holds one record's values for a DBF export. Each public property wraps a private field and
 * carries a Flex.Export.Dbf attribute that gives a column name and type, plus a width for text and
 * numeric columns. The row mixes short text code columns, one date column, one integer column and
 * eighteen decimal amount columns. The getters and setters do no checking, trimming or conversion,
 * so whatever is assigned is exactly what the export receives.
 */
using System;
using Velletec;
using System.Windows.Forms;
using System.Data.OleDb;
using Flex.Export.Dbf;

namespace Model.Administracja
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal and usable only inside its own
    /// assembly.
    /// </summary>
    class DBFStruct_Rbndsfd : Field_NAZWAJST
    {
        /// <summary>
        /// Reference-type fields start as null, so any text column not assigned before export
        /// carries null rather than an empty string.
        /// </summary>
        private string _regon;
        /// <summary>
        /// In every column the name given in the attribute matches the property name. A new column
        /// should follow that pattern and declare its field, attribute and property together.
        /// </summary>
        [ExportAsCharacterColumn("REGON", 14)]
        public string REGON
        {
            get { return _regon; }
            set { _regon = value; }
        }


        /// <summary>
        /// WK, PK, GK, GT, PT and ROK are all declared 2 wide, KODMSWIA 4 and KWARTAL 5, while
        /// REGON above is the widest text column at 14.
        /// </summary>
        private string _wk;
        [ExportAsCharacterColumn("WK", 2)]
        public string WK
        {
            get { return _wk; }
            set { _wk = value; }
        }


        private string _pk;
        [ExportAsCharacterColumn("PK", 2)]
        public string PK
        {
            get { return _pk; }
            set { _pk = value; }
        }


        private string _gk;
        [ExportAsCharacterColumn("GK", 2)]
        public string GK
        {
            get { return _gk; }
            set { _gk = value; }
        }


        private string _gt;
        [ExportAsCharacterColumn("GT", 2)]
        public string GT
        {
            get { return _gt; }
            set { _gt = value; }
        }


        private string _pt;
        [ExportAsCharacterColumn("PT", 2)]
        public string PT
        {
            get { return _pt; }
            set { _pt = value; }
        }


        private string _KODMSWIA;
        [ExportAsCharacterColumn("KODMSWIA", 4)]
        public string KODMSWIA
        {
            get { return _KODMSWIA; }
            set { _KODMSWIA = value; }
        }


        private string _rok;
        [ExportAsCharacterColumn("ROK", 2)]
        public string ROK
        {
            get { return _rok; }
            set { _rok = value; }
        }


        private string _kwartal;
        [ExportAsCharacterColumn("KWARTAL", 5)]
        public string KWARTAL
        {
            get { return _kwartal; }
            set { _kwartal = value; }
        }


        /// <summary>
        /// DateTime is a value type, so an unset DAT_SKW holds DateTime.MinValue, not null. Assign
        /// a real date before export when the column must carry one.
        /// </summary>
        private DateTime _dat_skw;
        [ExportAsDateColumn("DAT_SKW")]
        public DateTime DAT_SKW
        {
            get { return _dat_skw; }
            set { _dat_skw = value; }
        }

        /// <summary>
        /// An int field starts at 0, so an unset WERSJA is exported as 0. The attribute declares it
        /// numeric, 2 wide with no decimals, so it is sized for values of at most two digits, such
        /// as 1 or 12.
        /// </summary>
        private int _wersja;
        [ExportAsNumericColumn("WERSJA", 2, 0)]
        public int WERSJA
        {
            get { return _wersja; }
            set { _wersja = value; }
        }


        /// <summary>
        /// EP and EW open the run of amount columns, which continues in P/W pairs E1P/E1W through
        /// E8P/E8W: 2 + 8×2 = 18 columns. All eighteen are declared 15 wide with 2 decimals, and an
        /// unset one holds 0m.
        /// </summary>
        private decimal _ep;
        [ExportAsNumericColumn("EP", 15, 2)]
        public decimal EP
        {
            get { return _ep; }
            set { _ep = value; }
        }

        private decimal _ew;
        [ExportAsNumericColumn("EW", 15, 2)]
        public decimal EW
        {
            get { return _ew; }
            set { _ew = value; }
        }

        private decimal _e1p;
        [ExportAsNumericColumn("E1P", 15, 2)]
        public decimal E1P
        {
            get { return _e1p; }
            set { _e1p = value; }
        }

        private decimal _e1w;
        [ExportAsNumericColumn("E1W", 15, 2)]
        public decimal E1W
        {
            get { return _e1w; }
            set { _e1w = value; }
        }

        private decimal _e2p;
        [ExportAsNumericColumn("E2P", 15, 2)]
        public decimal E2P
        {
            get { return _e2p; }
            set { _e2p = value; }
        }

        private decimal _e2w;
        [ExportAsNumericColumn("E2W", 15, 2)]
        public decimal E2W
        {
            get { return _e2w; }
            set { _e2w = value; }
        }

        private decimal _e3p;
        [ExportAsNumericColumn("E3P", 15, 2)]
        public decimal E3P
        {
            get { return _e3p; }
            set { _e3p = value; }
        }

        private decimal _e3w;
        [ExportAsNumericColumn("E3W", 15, 2)]
        public decimal E3W
        {
            get { return _e3w; }
            set { _e3w = value; }
        }

        /// <summary>
        /// The pairs from E1 to E8 differ only in name. Renaming one means changing the attribute's
        /// column name together with the property.
        /// </summary>
        private decimal _e4p;
        [ExportAsNumericColumn("E4P", 15, 2)]
        public decimal E4P
        {
            get { return _e4p; }
            set { _e4p = value; }
        }

        private decimal _e4w;
        [ExportAsNumericColumn("E4W", 15, 2)]
        public decimal E4W
        {
            get { return _e4w; }
            set { _e4w = value; }
        }

        private decimal _e5p;
        [ExportAsNumericColumn("E5P", 15, 2)]
        public decimal E5P
        {
            get { return _e5p; }
            set { _e5p = value; }
        }

        private decimal _e5w;
        [ExportAsNumericColumn("E5W", 15, 2)]
        public decimal E5W
        {
            get { return _e5w; }
            set { _e5w = value; }
        }

        private decimal _e6p;
        [ExportAsNumericColumn("E6P", 15, 2)]
        public decimal E6P
        {
            get { return _e6p; }
            set { _e6p = value; }
        }

        private decimal _e6w;
        [ExportAsNumericColumn("E6W", 15, 2)]
        public decimal E6W
        {
            get { return _e6w; }
            set { _e6w = value; }
        }

        private decimal _e7p;
        [ExportAsNumericColumn("E7P", 15, 2)]
        public decimal E7P
        {
            get { return _e7p; }
            set { _e7p = value; }
        }

        private decimal _e7w;
        [ExportAsNumericColumn("E7W", 15, 2)]
        public decimal E7W
        {
            get { return _e7w; }
            set { _e7w = value; }
        }

        private decimal _e8p;
        [ExportAsNumericColumn("E8P", 15, 2)]
        public decimal E8P
        {
            get { return _e8p; }
            set { _e8p = value; }
        }

        /// <summary>
        /// E8W is the last column. Any new amount column goes after it, with the same 15-wide,
        /// 2-decimal declaration as its neighbours.
        /// </summary>
        private decimal _e8w;
        [ExportAsNumericColumn("E8W", 15, 2)]
        public decimal E8W
        {
            get { return _e8w; }
            set { _e8w = value; }
        }

    }
}
