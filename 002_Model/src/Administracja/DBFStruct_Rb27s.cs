/*
 * Defines one export record whose properties each carry a DBF column attribute giving the column
 * name and size, and for numeric columns the decimal count. It inherits the NAZWAJST column from
 * Field_NAZWAJST. The fields are plain backing stores with no checks, so any value set is written
 * back unchanged through the getters.
 */
using System;

using Flex.Summarizers.Databases;
using Flex.Summarizers.Databases.SegmentWorkers;
using Flex.Export.Dbf;
using Model.Common;

namespace Model.Administracja {
    /// <summary>
    /// Internal record type: text columns identify the unit and the classification, DAT_SKW and
    /// WERSJA describe the submission, and the R-columns hold amounts.
    /// </summary>
    class DBFStruct_Rb27s : Field_NAZWAJST
    {
        #region Fields

        /// <summary>
        /// String fields start as null until set, so an unset text column holds null rather than an
        /// empty string.
        /// </summary>
        private string _regon;
        private string _wk;
        private string _pk;
        private string _gk;
        private string _gt;
        private string _pt;
        private string _KODMSWIA;
        private string _rok;
        private string _kwartal;
        /// <summary>
        /// DateTime is a value type, so an unset DAT_SKW holds DateTime.MinValue, not null.
        /// </summary>
        private System.DateTime _dat_skw;
        /// <summary>
        /// An unset WERSJA holds 0.
        /// </summary>
        private int _wersja;
        private string _dzial;
        private string _rozdzial;
        private string _par;
        private string _par4;
        private decimal _r1;
        private decimal _r2;
        private decimal _r3;
        private decimal _r4;
        private decimal _r9;
        private decimal _r10;
        private decimal _r5;
        private decimal _r6;
        private decimal _r7;
        private decimal _r8;
        private decimal _r11;
        private decimal _r11Z;
        private decimal _r11R;

        #endregion
        #region Get/Set Methods

        /// <summary>
        /// REGON is the widest text column here at 14 characters; the two-character code columns
        /// that follow share one pattern.
        /// </summary>
        [Flex.Export.Dbf.ExportAsCharacterColumn("REGON", 14)]
        public string REGON { get { return _regon; } set { _regon = value; } }
        [Flex.Export.Dbf.ExportAsCharacterColumn("WK", 2)]
        public string WK { get { return _wk; } set { _wk = value; } }
        [Flex.Export.Dbf.ExportAsCharacterColumn("PK", 2)]
        public string PK { get { return _pk; } set { _pk = value; } }
        [Flex.Export.Dbf.ExportAsCharacterColumn("GK", 2)]
        public string GK { get { return _gk; } set { _gk = value; } }
        [Flex.Export.Dbf.ExportAsCharacterColumn("GT", 2)]
        public string GT { get { return _gt; } set { _gt = value; } }
        [Flex.Export.Dbf.ExportAsCharacterColumn("PT", 2)]
        public string PT { get { return _pt; } set { _pt = value; } }
        [Flex.Export.Dbf.ExportAsCharacterColumn("KODMSWIA", 4)]
        public string KODMSWIA { get { return _KODMSWIA; } set { _KODMSWIA = value; } }
        /// <summary>
        /// ROK is declared two characters wide.
        /// </summary>
        [Flex.Export.Dbf.ExportAsCharacterColumn("ROK", 2)]
        public string ROK { get { return _rok; } set { _rok = value; } }
        [Flex.Export.Dbf.ExportAsCharacterColumn("KWARTAL", 5)]
        public string KWARTAL { get { return _kwartal; } set { _kwartal = value; } }
        /// <summary>
        /// The date column attribute takes only a name, with no width argument.
        /// </summary>
        [Flex.Export.Dbf.ExportAsDateColumn("DAT_SKW")]
        public System.DateTime DAT_SKW { get { return _dat_skw; } set { _dat_skw = value; } }
        /// <summary>
        /// Numeric column two digits wide with zero decimals, matching the int type of the
        /// property.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("WERSJA", 2, 0)]
        public int WERSJA { get { return _wersja; } set { _wersja = value; } }
        [Flex.Export.Dbf.ExportAsCharacterColumn("DZIAL", 3)]
        public string DZIAL { get { return _dzial; } set { _dzial = value; } }
        [Flex.Export.Dbf.ExportAsCharacterColumn("ROZDZIAL", 5)]
        public string ROZDZIAL { get { return _rozdzial; } set { _rozdzial = value; } }
        [Flex.Export.Dbf.ExportAsCharacterColumn("PAR", 3)]
        public string PAR { get { return _par; } set { _par = value; } }
        [Flex.Export.Dbf.ExportAsCharacterColumn("PAR4", 1)]
        public string PAR4 { get { return _par4; } set { _par4 = value; } }
        /// <summary>
        /// Each amount column is 15 wide with 2 decimals, the same for every R-property down to
        /// R11R.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("R1", 15, 2)]
        public decimal R1 { get { return _r1; } set { _r1 = value; } }
        [Flex.Export.Dbf.ExportAsNumericColumn("R2", 15, 2)]
        public decimal R2 { get { return _r2; } set { _r2 = value; } }
        [Flex.Export.Dbf.ExportAsNumericColumn("R3", 15, 2)]
        public decimal R3 { get { return _r3; } set { _r3 = value; } }
        [Flex.Export.Dbf.ExportAsNumericColumn("R4", 15, 2)]
        public decimal R4 { get { return _r4; } set { _r4 = value; } }
        /// <summary>
        /// R9 and R10 are declared between R4 and R5, so declaration order does not follow the
        /// numeric suffixes.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("R9", 15, 2)]
        public decimal R9 { get { return _r9; } set { _r9 = value; } }
        [Flex.Export.Dbf.ExportAsNumericColumn("R10", 15, 2)]
        public decimal R10 { get { return _r10; } set { _r10 = value; } }
        [Flex.Export.Dbf.ExportAsNumericColumn("R5", 15, 2)]
        public decimal R5 { get { return _r5; } set { _r5 = value; } }
        [Flex.Export.Dbf.ExportAsNumericColumn("R6", 15, 2)]
        public decimal R6 { get { return _r6; } set { _r6 = value; } }
        [Flex.Export.Dbf.ExportAsNumericColumn("R7", 15, 2)]
        public decimal R7 { get { return _r7; } set { _r7 = value; } }
        [Flex.Export.Dbf.ExportAsNumericColumn("R8", 15, 2)]
        public decimal R8 { get { return _r8; } set { _r8 = value; } }
        [Flex.Export.Dbf.ExportAsNumericColumn("R11", 15, 2)]
        public decimal R11 { get { return _r11; } set { _r11 = value; } }
        /// <summary>
        /// R11Z and R11R repeat the 15,2 layout of R11.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("R11Z", 15, 2)]
        public decimal R11Z { get { return _r11Z; } set { _r11Z = value; } }
        [Flex.Export.Dbf.ExportAsNumericColumn("R11R", 15, 2)]
        public decimal R11R { get { return _r11R; } set { _r11R = value; } }

        #endregion
    }
}
