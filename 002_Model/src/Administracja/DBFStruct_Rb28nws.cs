/*
 * Holds one DBF export record as a plain set of properties, each backed by a private field and
 * tagged with a Flex.Export.Dbf attribute that gives the column name and its declared size.
 * Nothing is computed or checked here: each setter stores the value unchanged and each getter
 * returns it, so trimming, padding or rounding of values that exceed the declared sizes is left to
 * whatever reads the attributes. The eleven columns from REGON to WERSJA recur with the same sizes
 * in the sibling DBFStruct classes. This class adds DZIAL, ROZDZIAL, GRUPA, PAR, PAR4 and the
 * amounts P and W.
 */
using System;

namespace Model.Administracja
{
    internal class DBFStruct_Rb28nws : Field_NAZWAJST
    {
        /// <summary>
        /// Strings start as null and stay null unless set; 14 is the declared character width, and
        /// a longer value passes through this class untouched.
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
        /// <summary>
        /// ROK is declared two characters wide, so a four-character value is two characters over
        /// the width and is not shortened here.
        /// </summary>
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
        /// A DateTime that is never set keeps default(DateTime), which is DateTime.MinValue, not an
        /// empty value; the date attribute takes no size argument.
        /// </summary>
        DateTime _dat_skw;
        [Flex.Export.Dbf.ExportAsDateColumnAttribute("DAT_SKW")]
        public DateTime DAT_SKW
        {
            get { return _dat_skw; }
            set { _dat_skw = value; }
        }
        /// <summary>
        /// Declared as 2 digits with 0 decimals: 0 through 99 fit, while 100 needs a third
        /// character and any value below -9 is also too wide.
        /// </summary>
        Int32 _wersja;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("WERSJA", 2, 0)]
        public Int32 WERSJA
        {
            get { return _wersja; }
            set { _wersja = value; }
        }
        string _dzial;
        [Flex.Export.Dbf.ExportAsCharacterColumnAttribute("DZIAL", 3)]
        public string DZIAL
        {
            get { return _dzial; }
            set { _dzial = value; }
        }
        string _rozdzial;
        [Flex.Export.Dbf.ExportAsCharacterColumnAttribute("ROZDZIAL", 5)]
        public string ROZDZIAL
        {
            get { return _rozdzial; }
            set { _rozdzial = value; }
        }
        string _grupa;
        [Flex.Export.Dbf.ExportAsCharacterColumnAttribute("GRUPA", 5)]
        public string GRUPA
        {
            get { return _grupa; }
            set { _grupa = value; }
        }
        /// <summary>
        /// PAR (3 characters) and PAR4 (1 character) are separate columns; nothing here derives one
        /// from the other.
        /// </summary>
        string _par;
        [Flex.Export.Dbf.ExportAsCharacterColumnAttribute("PAR", 3)]
        public string PAR
        {
            get { return _par; }
            set { _par = value; }
        }
        string _par4;
        [Flex.Export.Dbf.ExportAsCharacterColumnAttribute("PAR4", 1)]
        public string PAR4
        {
            get { return _par4; }
            set { _par4 = value; }
        }
        /// <summary>
        /// Numeric 15,2 in dBase terms is 15 characters including the point and two decimals, so
        /// the largest positive value that fits is 999999999999.99; a decimal such as 1.005 reaches
        /// the exporter with a third decimal the column does not declare.
        /// </summary>
        Decimal _p;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("P", 15, 2)]
        public Decimal P
        {
            get { return _p; }
            set { _p = value; }
        }
        Decimal _w;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("W", 15, 2)]
        public Decimal W
        {
            get { return _w; }
            set { _w = value; }
        }


    }
}
