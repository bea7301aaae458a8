/*
 * Holds one DBF export record of pass-through properties over private fields, each tagged with a
 * Flex.Export.Dbf attribute naming its column and declaring its size. After the eleven header
 * columns shared with the sibling DBFStruct classes, it carries LP, an amount KZN, a
 * three-character KZW, a small numeric KZO and two dates, KDZ and KDS. No setter checks or
 * converts its value, so matching the declared sizes is the caller's or the exporter's concern.
 */
using System;

namespace Model.Administracja
{
    internal class DBFStruct_Rbzkz : Field_NAZWAJST
    {
        /// <summary>
        /// Null by default; the declared width of 14 is not applied here.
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
        DateTime _dat_skw;
        [Flex.Export.Dbf.ExportAsDateColumnAttribute("DAT_SKW")]
        public DateTime DAT_SKW
        {
            get { return _dat_skw; }
            set { _dat_skw = value; }
        }
        /// <summary>
        /// Numeric 2,0 fits 0 to 99, although Int32 accepts far more.
        /// </summary>
        Int32 _wersja;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("WERSJA", 2, 0)]
        public Int32 WERSJA
        {
            get { return _wersja; }
            set { _wersja = value; }
        }
        /// <summary>
        /// Typed as decimal but declared numeric 3,0: whole numbers 0 to 999 fit, while 1000 or a
        /// fractional value such as 1.5 does not match the declared shape and is still stored
        /// unchanged.
        /// </summary>
        Decimal _lp;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("LP", 3, 0)]
        public Decimal LP
        {
            get { return _lp; }
            set { _lp = value; }
        }
        /// <summary>
        /// Numeric 15,2: up to 999999999999.99.
        /// </summary>
        Decimal _kzn;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("KZN", 15, 2)]
        public Decimal KZN
        {
            get { return _kzn; }
            set { _kzn = value; }
        }
        string _kzw;
        [Flex.Export.Dbf.ExportAsCharacterColumnAttribute("KZW", 3)]
        public string KZW
        {
            get { return _kzw; }
            set { _kzw = value; }
        }
        /// <summary>
        /// Numeric 5,2 leaves only two integer digits, one point and two decimals, so 99.99 is the
        /// largest positive value that fits; 100.00 needs six characters.
        /// </summary>
        Decimal _kzo;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("KZO", 5, 2)]
        public Decimal KZO
        {
            get { return _kzo; }
            set { _kzo = value; }
        }
        /// <summary>
        /// KDZ and KDS default to DateTime.MinValue when not set, and the class does not check
        /// their order relative to each other.
        /// </summary>
        DateTime _kdz;
        [Flex.Export.Dbf.ExportAsDateColumnAttribute("KDZ")]
        public DateTime KDZ
        {
            get { return _kdz; }
            set { _kdz = value; }
        }
        DateTime _kds;
        [Flex.Export.Dbf.ExportAsDateColumnAttribute("KDS")]
        public DateTime KDS
        {
            get { return _kds; }
            set { _kds = value; }
        }

    }
}
