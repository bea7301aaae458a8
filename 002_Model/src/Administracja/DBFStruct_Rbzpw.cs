/*
 * Holds one DBF export record of pass-through properties over private fields, each tagged with a
 * Flex.Export.Dbf attribute naming its column and declaring its size. The eleven header columns
 * shared with the sibling DBFStruct classes are followed by LP, a one-character PI, an amount PWN,
 * a three-character PWE and the dates PDE and PDW. Values are neither validated nor converted, so
 * out-of-range or over-long values are stored exactly as given.
 */
using System;

namespace Model.Administracja
{
    internal class DBFStruct_Rbzpw : Field_NAZWAJST
    {
        /// <summary>
        /// Null until set; a value longer than 14 characters is kept whole.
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
        /// Numeric 2,0 holds 0 to 99; 100 would need three characters.
        /// </summary>
        Int32 _wersja;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("WERSJA", 2, 0)]
        public Int32 WERSJA
        {
            get { return _wersja; }
            set { _wersja = value; }
        }
        /// <summary>
        /// Decimal declared numeric 3,0, so only whole numbers up to 999 match; 2.5 would be stored
        /// with a fraction the column has no room for.
        /// </summary>
        Decimal _lp;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("LP", 3, 0)]
        public Decimal LP
        {
            get { return _lp; }
            set { _lp = value; }
        }
        /// <summary>
        /// One character wide; a longer string, or null, is stored as given.
        /// </summary>
        string _pi;
        [Flex.Export.Dbf.ExportAsCharacterColumnAttribute("PI", 1)]
        public string PI
        {
            get { return _pi; }
            set { _pi = value; }
        }
        /// <summary>
        /// Numeric 15,2, so the largest positive value within the declared width is
        /// 999999999999.99.
        /// </summary>
        Decimal _pwn;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("PWN", 15, 2)]
        public Decimal PWN
        {
            get { return _pwn; }
            set { _pwn = value; }
        }
        string _pwe;
        [Flex.Export.Dbf.ExportAsCharacterColumnAttribute("PWE", 3)]
        public string PWE
        {
            get { return _pwe; }
            set { _pwe = value; }
        }
        /// <summary>
        /// PDE and PDW are independent dates that default to DateTime.MinValue; nothing here
        /// requires one to precede the other.
        /// </summary>
        DateTime _pde;
        [Flex.Export.Dbf.ExportAsDateColumnAttribute("PDE")]
        public DateTime PDE
        {
            get { return _pde; }
            set { _pde = value; }
        }
        DateTime _pdw;
        [Flex.Export.Dbf.ExportAsDateColumnAttribute("PDW")]
        public DateTime PDW
        {
            get { return _pdw; }
            set { _pdw = value; }
        }

    }
}
