/*
 * Holds one DBF export record as pass-through properties over private fields, each tagged with a
 * Flex.Export.Dbf attribute naming the column and its declared size. It shares the eleven header
 * columns REGON to WERSJA with the sibling DBFStruct classes and adds two numeric 15,3 columns, OA
 * and OB. Nothing is checked or computed: every value is stored and returned exactly as it was
 * set.
 */
using System;

namespace Model.Administracja
{
    internal class DBFStruct_Rbzzk : Field_NAZWAJST
    {
        /// <summary>
        /// Starts as null; the declared 14-character width is not enforced here.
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
        /// Unset, this keeps DateTime.MinValue, because DateTime is a value type.
        /// </summary>
        DateTime _dat_skw;
        [Flex.Export.Dbf.ExportAsDateColumnAttribute("DAT_SKW")]
        public DateTime DAT_SKW
        {
            get { return _dat_skw; }
            set { _dat_skw = value; }
        }
        /// <summary>
        /// Numeric 2,0: 0 to 99 fit the declared width.
        /// </summary>
        Int32 _wersja;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("WERSJA", 2, 0)]
        public Int32 WERSJA
        {
            get { return _wersja; }
            set { _wersja = value; }
        }
        /// <summary>
        /// Numeric 15,3 allows eleven integer digits, so 99999999999.999 is the widest positive
        /// value. OA and OB start at 0m and are unrelated here, so neither is derived from the
        /// other.
        /// </summary>
        Decimal _oa;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("OA", 15, 3)]
        public Decimal OA
        {
            get { return _oa; }
            set { _oa = value; }
        }
        Decimal _ob;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("OB", 15, 3)]
        public Decimal OB
        {
            get { return _ob; }
            set { _ob = value; }
        }

    }
}
