/*
 * Holds one DBF export record made of pass-through properties over private fields, each tagged
 * with a Flex.Export.Dbf attribute naming the column and its declared size. Unlike the other
 * DBFStruct classes shown, it carries no classification columns: the eleven shared header columns
 * from REGON to WERSJA are followed directly by amount columns in P/W pairs for D1, D2, D21, D22
 * and D23. No value is validated or computed; each setter stores exactly what it is given.
 */
using System;

namespace Model.Administracja
{
    internal class DBFStruct_Rb28sd : Field_NAZWAJST
    {
        /// <summary>
        /// Starts as null; the 14-character width is declared only, and this class does not enforce
        /// it.
        /// </summary>
        string _regon;
        [Flex.Export.Dbf.ExportAsCharacterColumnAttribute("REGON", 14)]
        public string REGON
        {
            get { return _regon; }
            set { _regon = value; }
        }
        string _wk;
        [Flex.Export.Dbf.ExportAsCharacterColumnAttribute("WK", 2)]
        public string WK
        {
            get { return _wk; }
            set { _wk = value; }
        }
        string _pk;
        [Flex.Export.Dbf.ExportAsCharacterColumnAttribute("PK", 2)]
        public string PK
        {
            get { return _pk; }
            set { _pk = value; }
        }
        string _gk;
        [Flex.Export.Dbf.ExportAsCharacterColumnAttribute("GK", 2)]
        public string GK
        {
            get { return _gk; }
            set { _gk = value; }
        }
        string _gt;
        [Flex.Export.Dbf.ExportAsCharacterColumnAttribute("GT", 2)]
        public string GT
        {
            get { return _gt; }
            set { _gt = value; }
        }
        string _pt;
        [Flex.Export.Dbf.ExportAsCharacterColumnAttribute("PT", 2)]
        public string PT
        {
            get { return _pt; }
            set { _pt = value; }
        }
        string _KODMSWIA;
        [Flex.Export.Dbf.ExportAsCharacterColumnAttribute("KODMSWIA", 4)]
        public string KODMSWIA
        {
            get { return _KODMSWIA; }
            set { _KODMSWIA = value; }
        }
        string _rok;
        [Flex.Export.Dbf.ExportAsCharacterColumnAttribute("ROK", 2)]
        public string ROK
        {
            get { return _rok; }
            set { _rok = value; }
        }
        string _kwartal;
        [Flex.Export.Dbf.ExportAsCharacterColumnAttribute("KWARTAL", 5)]
        public string KWARTAL
        {
            get { return _kwartal; }
            set { _kwartal = value; }
        }
        /// <summary>
        /// Never-set dates remain DateTime.MinValue, since DateTime cannot be null.
        /// </summary>
        DateTime _dat_skw;
        [Flex.Export.Dbf.ExportAsDateColumnAttribute("DAT_SKW")]
        public DateTime DAT_SKW
        {
            get { return _dat_skw; }
            set { _dat_skw = value; }
        }
        /// <summary>
        /// Declared numeric 2,0, which holds whole numbers up to 99; an Int32 above that still
        /// stores here but needs more width than declared.
        /// </summary>
        Int32 _wersja;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("WERSJA", 2, 0)]
        public Int32 WERSJA
        {
            get { return _wersja; }
            set { _wersja = value; }
        }
        /// <summary>
        /// Each amount column is numeric 15,2, so the widest positive value is 999999999999.99. The
        /// decimal itself keeps any extra places, and 7.555 is stored as is, so rounding to two
        /// places happens outside this class if at all.
        /// </summary>
        Decimal _d1p;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("D1P", 15, 2)]
        public Decimal D1P
        {
            get { return _d1p; }
            set { _d1p = value; }
        }
        Decimal _d1w;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("D1W", 15, 2)]
        public Decimal D1W
        {
            get { return _d1w; }
            set { _d1w = value; }
        }
        Decimal _d2p;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("D2P", 15, 2)]
        public Decimal D2P
        {
            get { return _d2p; }
            set { _d2p = value; }
        }
        Decimal _d2w;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("D2W", 15, 2)]
        public Decimal D2W
        {
            get { return _d2w; }
            set { _d2w = value; }
        }
        /// <summary>
        /// D21P to D23W are stored separately from D2P and D2W; the class does not add D21, D22 and
        /// D23 into D2, so any such total must be set by the caller.
        /// </summary>
        Decimal _d21p;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("D21P", 15, 2)]
        public Decimal D21P
        {
            get { return _d21p; }
            set { _d21p = value; }
        }
        Decimal _d21w;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("D21W", 15, 2)]
        public Decimal D21W
        {
            get { return _d21w; }
            set { _d21w = value; }
        }
        Decimal _d22p;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("D22P", 15, 2)]
        public Decimal D22P
        {
            get { return _d22p; }
            set { _d22p = value; }
        }
        Decimal _d22w;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("D22W", 15, 2)]
        public Decimal D22W
        {
            get { return _d22w; }
            set { _d22w = value; }
        }
        /// <summary>
        /// Last pair of columns; like the rest, D23P and D23W start at 0m when not assigned.
        /// </summary>
        Decimal _d23p;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("D23P", 15, 2)]
        public Decimal D23P
        {
            get { return _d23p; }
            set { _d23p = value; }
        }
        Decimal _d23w;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("D23W", 15, 2)]
        public Decimal D23W
        {
            get { return _d23w; }
            set { _d23w = value; }
        }
    }
}
