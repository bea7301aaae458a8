/*
 * Holds one DBF export record as pass-through properties over private fields, each marked with a
 * Flex.Export.Dbf attribute giving the column name and its declared size. After the eleven header
 * columns shared with the sibling DBFStruct classes come P1/W1 through P4/W4 and a final P/W pair,
 * all numeric with three decimals instead of the two used by most amounts elsewhere. Nothing is
 * validated, totalled or rounded here, so every value reaches the exporter as it was set.
 */
using System;

namespace Model.Administracja
{
    internal class DBFStruct_Rbzdu : Field_NAZWAJST
    {
        /// <summary>
        /// Null until assigned; over-long values are kept in full here, and the declared 14
        /// characters are not enforced.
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
        /// Unassigned, this keeps DateTime.MinValue.
        /// </summary>
        DateTime _dat_skw;
        [Flex.Export.Dbf.ExportAsDateColumnAttribute("DAT_SKW")]
        public DateTime DAT_SKW
        {
            get { return _dat_skw; }
            set { _dat_skw = value; }
        }
        /// <summary>
        /// Numeric 2,0: values 0 to 99 fit the declared width, and 100 does not.
        /// </summary>
        Int32 _wersja;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("WERSJA", 2, 0)]
        public Int32 WERSJA
        {
            get { return _wersja; }
            set { _wersja = value; }
        }
        /// <summary>
        /// Numeric 15,3 leaves eleven integer digits, one point and three decimals, so the widest
        /// positive value is 99999999999.999. A value with fewer places, such as 12.5, fits as is;
        /// one with four places, such as 0.1234, carries more decimals than declared.
        /// </summary>
        Decimal _p1;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("P1", 15, 3)]
        public Decimal P1
        {
            get { return _p1; }
            set { _p1 = value; }
        }
        Decimal _w1;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("W1", 15, 3)]
        public Decimal W1
        {
            get { return _w1; }
            set { _w1 = value; }
        }
        Decimal _p2;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("P2", 15, 3)]
        public Decimal P2
        {
            get { return _p2; }
            set { _p2 = value; }
        }
        Decimal _w2;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("W2", 15, 3)]
        public Decimal W2
        {
            get { return _w2; }
            set { _w2 = value; }
        }
        /// <summary>
        /// P3 and W3 follow the same 15,3 size as the other pairs and default to 0m.
        /// </summary>
        Decimal _p3;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("P3", 15, 3)]
        public Decimal P3
        {
            get { return _p3; }
            set { _p3 = value; }
        }
        Decimal _w3;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("W3", 15, 3)]
        public Decimal W3
        {
            get { return _w3; }
            set { _w3 = value; }
        }
        Decimal _p4;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("P4", 15, 3)]
        public Decimal P4
        {
            get { return _p4; }
            set { _p4 = value; }
        }
        Decimal _w4;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("W4", 15, 3)]
        public Decimal W4
        {
            get { return _w4; }
            set { _w4 = value; }
        }
        /// <summary>
        /// P and W are stored on their own; the class does not sum P1 to P4 into P or W1 to W4 into
        /// W, so whoever fills the record must set these totals if they are wanted.
        /// </summary>
        Decimal _p;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("P", 15, 3)]
        public Decimal P
        {
            get { return _p; }
            set { _p = value; }
        }
        /// <summary>
        /// Last column of the record; like P, it keeps three declared decimals.
        /// </summary>
        Decimal _w;
        [Flex.Export.Dbf.ExportAsNumericColumnAttribute("W", 15, 3)]
        public Decimal W
        {
            get { return _w; }
            set { _w = value; }
        }

    }
}
