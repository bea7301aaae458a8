/*
 * Holds one DBF export record whose properties are plain pass-through accessors over private
 * fields, each tagged with a Flex.Export.Dbf attribute that names its column and declares its
 * width, or its width and decimal places for numbers. Setters store values as given, with no
 * validation, trimming or rounding, so keeping values within the declared sizes is up to the
 * caller or the exporter. The header columns REGON through WERSJA match those of the sibling
 * DBFStruct classes. After the classification columns DZIAL to PAR4 come nine amount columns, R1
 * to R13, all numeric 15,2.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace Model.Administracja
{
    internal class DBFStruct_Rb28s : Field_NAZWAJST
    {
        /// <summary>
        /// Null by default; a value longer than the declared 14 characters is stored and returned
        /// unchanged.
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
        /// Unset, this holds DateTime.MinValue rather than null, because DateTime is a value type.
        /// </summary>
        DateTime _dat_skw;
        [Flex.Export.Dbf.ExportAsDateColumnAttribute("DAT_SKW")]
        public DateTime DAT_SKW
        {
            get { return _dat_skw; }
            set { _dat_skw = value; }
        }
        /// <summary>
        /// Two digits with no decimals, so 0 to 99 fit; 100 already needs three characters.
        /// </summary>
        Int32 _wersja;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("WERSJA", 2, 0)]
        public Int32 WERSJA
        {
            get { return _wersja; }
            set { _wersja = value; }
        }
        /// <summary>
        /// DZIAL is 3 characters wide while ROZDZIAL and GRUPA are 5 each; the class keeps the
        /// three values independent and checks no relation between them.
        /// </summary>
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
        /// The amount columns are declared in the order R1, R10, R4, R11, R12, R12U, R12B, R9, R13,
        /// not by number. Nothing in this class depends on that order. Each starts at 0m and keeps
        /// its full decimal precision here, so 0.125 stays 0.125 even though the column declares
        /// two decimals.
        /// </summary>
        Decimal _r1;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("R1", 15, 2)]
        public Decimal R1
        {
            get { return _r1; }
            set { _r1 = value; }
        }
        Decimal _r10;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("R10", 15, 2)]
        public Decimal R10
        {
            get { return _r10; }
            set { _r10 = value; }
        }
        Decimal _r4;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("R4", 15, 2)]
        public Decimal R4
        {
            get { return _r4; }
            set { _r4 = value; }
        }
        Decimal _r11;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("R11", 15, 2)]
        public Decimal R11
        {
            get { return _r11; }
            set { _r11 = value; }
        }
        /// <summary>
        /// R12, R12U and R12B are three independent values; none is summed or derived from the
        /// others, so any relation between them must be kept by the code that fills them.
        /// </summary>
        Decimal _r12;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("R12", 15, 2)]
        public Decimal R12
        {
            get { return _r12; }
            set { _r12 = value; }
        }
        Decimal _r12u;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("R12U", 15, 2)]
        public Decimal R12U
        {
            get { return _r12u; }
            set { _r12u = value; }
        }
        Decimal _r12b;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("R12B", 15, 2)]
        public Decimal R12B
        {
            get { return _r12b; }
            set { _r12b = value; }
        }
        Decimal _r9;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("R9", 15, 2)]
        public Decimal R9
        {
            get { return _r9; }
            set { _r9 = value; }
        }
        /// <summary>
        /// Same 15,2 size as the other amounts: at most 999999999999.99, with twelve integer
        /// digits, the point and two decimals making the 15.
        /// </summary>
        Decimal _r13;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("R13", 15, 2)]
        public Decimal R13
        {
            get { return _r13; }
            set { _r13 = value; }
        }
    }
}
