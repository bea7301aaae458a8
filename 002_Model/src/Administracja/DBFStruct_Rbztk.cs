/*
 * Describes one row of a DBF table. Each public property is a plain get/set wrapper over a private
 * field, with no validation, and its attribute gives the DBF column name, type and size. There are
 * nine character columns (REGON through KWARTAL), one date column and one two-digit version
 * number. Then seven decimal measures repeat for six numbered groups and once more for an
 * unsuffixed group, 49 numeric 15,2 columns in all. The class holds no logic, so whoever fills it
 * must keep values within their column sizes.
 */
using Flex.Export.Dbf;
using System;


namespace Model.Administracja
{
    /// <summary>
    /// Derives from Field_NAZWAJST, so whatever that base declares travels with every row object
    /// alongside the 60 properties declared here.
    /// </summary>
    internal class DBFStruct_Rbztk : Field_NAZWAJST
    {
        /// <summary>
        /// _regon backs the widest character column, 14 characters. Like every string field here,
        /// it stays null until assigned.
        /// </summary>
        string _regon;
        /// <summary>
        /// _wk, _pk, _gk, _gt and _pt each back a two-character column.
        /// </summary>
        string _wk;
        string _pk;
        string _gk;
        string _gt;
        string _pt;
        /// <summary>
        /// _KODMSWIA breaks the lower-case naming of the other fields but is paired with KODMSWIA,
        /// a four-character column.
        /// </summary>
        string _KODMSWIA;
        /// <summary>
        /// _rok backs a two-character column, so only two characters of a year fit in it.
        /// </summary>
        string _rok;
        /// <summary>
        /// _kwartal backs a five-character column.
        /// </summary>
        string _kwartal;
        /// <summary>
        /// Holds DateTime.MinValue (year 1) if never assigned. A DBF D column stores the date as
        /// eight characters in YYYYMMDD form.
        /// </summary>
        DateTime _dat_skw;
        /// <summary>
        /// Backs a numeric column of width 2 with no decimals, which fits 0 to 99. Because a minus
        /// sign takes one of the two places, negative values only go down to -9.
        /// </summary>
        int _wersja;


        /// <summary>
        /// These six groups use the digit zero in their field names (_z01 to _z06), while the
        /// properties and columns use the letter O (ZO1 to ZO6). Pair them by group number, not by
        /// spelling. Each group holds the same seven measures in the same order.
        /// </summary>
        decimal _z01;
        decimal _zbk1;
        decimal _zif1;
        decimal _zip1;
        decimal _zpn1;
        decimal _zpw1;
        decimal _zwz1;

        decimal _z02;
        decimal _zbk2;
        decimal _zif2;
        decimal _zip2;
        decimal _zpn2;
        decimal _zpw2;
        decimal _zwz2;

        decimal _z03;
        decimal _zbk3;
        decimal _zif3;
        decimal _zip3;
        decimal _zpn3;
        decimal _zpw3;
        decimal _zwz3;

        decimal _z04;
        decimal _zbk4;
        decimal _zif4;
        decimal _zip4;
        decimal _zpn4;
        decimal _zpw4;
        decimal _zwz4;

        decimal _z05;
        decimal _zbk5;
        decimal _zif5;
        decimal _zip5;
        decimal _zpn5;
        decimal _zpw5;
        decimal _zwz5;

        decimal _z06;
        decimal _zbk6;
        decimal _zif6;
        decimal _zip6;
        decimal _zpn6;
        decimal _zpw6;
        decimal _zwz6;

        #region Lata

        /// <summary>
        /// The Lata region repeats the same seven measures without a number and backs the ZO to ZWZ
        /// columns. _zO uses a capital O, unlike the numbered group fields.
        /// </summary>
        decimal _zO;
        decimal _zbk;
        decimal _zif;
        decimal _zip;
        decimal _zpn;
        decimal _zpw;
        decimal _zwz;

        #endregion


        // REGON              , "C",14,0
		// WK                 , "C",2,0
		// PK                 , "C",2,0
		// GK                 , "C",2,0
		// GT                 , "C",2,0
		// PT                 , "C",2,0
		// KODMSWiA           , "C",4,0
		// ROK                , "C",2,0
		// KWARTAL            , "C",5,0
		// DAT_SKW            , "D",8,0
		// WERSJA             , "N",2,0
		// ZO1                , "N",15,2
		// ZBK1               , "N",15,2
		// ZIF1               , "N",15,2
		// ZIP1               , "N",15,2
		// ZPN1               , "N",15,2
		// ZPW1               , "N",15,2
		// ZWZ1               , "N",15,2
		// ZO2                , "N",15,2
		// ZBK2               , "N",15,2
		// ZIF2               , "N",15,2
		// ZIP2               , "N",15,2
		// ZPN2               , "N",15,2
		// ZPW2               , "N",15,2
		// ZWZ2               , "N",15,2
		// ZO3                , "N",15,2
		// ZBK3               , "N",15,2
		// ZIF3               , "N",15,2
		// ZIP3               , "N",15,2
		// ZPN3               , "N",15,2
		// ZPW3               , "N",15,2
		// ZWZ3               , "N",15,2
		// ZO4                , "N",15,2
		// ZBK4               , "N",15,2
		// ZIF4               , "N",15,2
		// ZIP4               , "N",15,2
		// ZPN4               , "N",15,2
		// ZPW4               , "N",15,2
		// ZWZ4               , "N",15,2
		// ZO5                , "N",15,2
		// ZBK5               , "N",15,2
		// ZIF5               , "N",15,2
		// ZIP5               , "N",15,2
		// ZPN5               , "N",15,2
		// ZPW5               , "N",15,2
		// ZWZ5               , "N",15,2
		// ZO6                , "N",15,2
		// ZBK6               , "N",15,2
		// ZIF6               , "N",15,2
		// ZIP6               , "N",15,2
		// ZPN6               , "N",15,2
		// ZPW6               , "N",15,2
		// ZWZ6               , "N",15,2
		// ZO                 , "N",15,2
		// ZBK                , "N",15,2
		// ZIF                , "N",15,2
		// ZIP                , "N",15,2
		// ZPN                , "N",15,2
		// ZPW                , "N",15,2
		// ZWZ                , "N",15,2 

        #region Gettery i settery

        [ExportAsCharacterColumn("REGON", 14)]
        public string REGON { get => _regon; set => _regon = value; }
        /// <summary>
        /// Each width here sets the fixed number of characters reserved for that column in the
        /// record.
        /// </summary>
        [ExportAsCharacterColumn("WK", 2)]
        public string WK { get => _wk; set => _wk = value; }
        [ExportAsCharacterColumn("PK", 2)]
        public string PK { get => _pk; set => _pk = value; }
        [ExportAsCharacterColumn("GK", 2)]
        public string GK { get => _gk; set => _gk = value; }
        [ExportAsCharacterColumn("GT", 2)]
        public string GT { get => _gt; set => _gt = value; }
        [ExportAsCharacterColumn("PT", 2)]
        public string PT { get => _pt; set => _pt = value; }
        [ExportAsCharacterColumn("KODMSWIA", 4)]
        public string KODMSWIA { get => _KODMSWIA; set => _KODMSWIA = value; }
        [ExportAsCharacterColumn("ROK", 2)]
        public string ROK { get => _rok; set => _rok = value; }
        /// <summary>
        /// KWARTAL gets five characters, more than any other identifier column except REGON.
        /// </summary>
        [ExportAsCharacterColumn("KWARTAL", 5)]
        public string KWARTAL { get => _kwartal; set => _kwartal = value; }
        /// <summary>
        /// The date attribute takes no width because the DBF D type always has a fixed size of
        /// eight characters.
        /// </summary>
        [ExportAsDateColumn("DAT_SKW")]
        public DateTime DAT_SKW { get => _dat_skw; set => _dat_skw = value; }
        /// <summary>
        /// The blank line below does not detach this attribute; C# still applies it to WERSJA, the
        /// next declaration.
        /// </summary>
        [ExportAsNumericColumn("WERSJA", 2, 0)]

        public int WERSJA { get => _wersja; set => _wersja = value; }
        /// <summary>
        /// In a DBF N column the width 15 counts the decimal point and any sign. With 2 decimals,
        /// the largest value is 999999999999.99, that is 12 integer digits plus a point plus 2
        /// decimals, and a negative value has room for one integer digit fewer.
        /// </summary>
        [ExportAsNumericColumnAttribute("ZO1", 15, 2)]
        public decimal ZO1 { get => _z01; set => _z01 = value; }
        /// <summary>
        /// ExportAsNumericColumnAttribute and ExportAsNumericColumn used on WERSJA name the same
        /// attribute class, because C# lets the Attribute suffix be dropped.
        /// </summary>
        [ExportAsNumericColumnAttribute("ZBK1", 15, 2)]
        public decimal ZBK1 { get => _zbk1; set => _zbk1 = value; }
        [ExportAsNumericColumnAttribute("ZIF1", 15, 2)]
        public decimal ZIF1 { get => _zif1; set => _zif1 = value; }
        [ExportAsNumericColumnAttribute("ZIP1", 15, 2)]
        public decimal ZIP1 { get => _zip1; set => _zip1 = value; }
        [ExportAsNumericColumnAttribute("ZPN1", 15, 2)]
        public decimal ZPN1 { get => _zpn1; set => _zpn1 = value; }
        [ExportAsNumericColumnAttribute("ZPW1", 15, 2)]
        public decimal ZPW1 { get => _zpw1; set => _zpw1 = value; }
        [ExportAsNumericColumnAttribute("ZWZ1", 15, 2)]
        public decimal ZWZ1 { get => _zwz1; set => _zwz1 = value; }
        /// <summary>
        /// Each later group repeats the first group's seven-column pattern with the next digit.
        /// Adding or changing a measure means keeping a field, a property and an attribute in step
        /// for every group.
        /// </summary>
        [ExportAsNumericColumnAttribute("ZO2", 15, 2)]
        public decimal ZO2 { get => _z02; set => _z02 = value; }
        [ExportAsNumericColumnAttribute("ZBK2", 15, 2)]
        public decimal ZBK2 { get => _zbk2; set => _zbk2 = value; }
        [ExportAsNumericColumnAttribute("ZIF2", 15, 2)]
        public decimal ZIF2 { get => _zif2; set => _zif2 = value; }
        [ExportAsNumericColumnAttribute("ZIP2", 15, 2)]
        public decimal ZIP2 { get => _zip2; set => _zip2 = value; }
        [ExportAsNumericColumnAttribute("ZPN2", 15, 2)]
        public decimal ZPN2 { get => _zpn2; set => _zpn2 = value; }
        [ExportAsNumericColumnAttribute("ZPW2", 15, 2)]
        public decimal ZPW2 { get => _zpw2; set => _zpw2 = value; }
        [ExportAsNumericColumnAttribute("ZWZ2", 15, 2)]
        public decimal ZWZ2 { get => _zwz2; set => _zwz2 = value; }
        [ExportAsNumericColumnAttribute("ZO3", 15, 2)]
        public decimal ZO3 { get => _z03; set => _z03 = value; }
        [ExportAsNumericColumnAttribute("ZBK3", 15, 2)]
        public decimal ZBK3 { get => _zbk3; set => _zbk3 = value; }
        [ExportAsNumericColumnAttribute("ZIF3", 15, 2)]
        public decimal ZIF3 { get => _zif3; set => _zif3 = value; }
        [ExportAsNumericColumnAttribute("ZIP3", 15, 2)]
        public decimal ZIP3 { get => _zip3; set => _zip3 = value; }
        [ExportAsNumericColumnAttribute("ZPN3", 15, 2)]
        public decimal ZPN3 { get => _zpn3; set => _zpn3 = value; }
        [ExportAsNumericColumnAttribute("ZPW3", 15, 2)]
        public decimal ZPW3 { get => _zpw3; set => _zpw3 = value; }
        [ExportAsNumericColumnAttribute("ZWZ3", 15, 2)]
        public decimal ZWZ3 { get => _zwz3; set => _zwz3 = value; }
        [ExportAsNumericColumnAttribute("ZO4", 15, 2)]
        public decimal ZO4 { get => _z04; set => _z04 = value; }
        [ExportAsNumericColumnAttribute("ZBK4", 15, 2)]
        public decimal ZBK4 { get => _zbk4; set => _zbk4 = value; }
        [ExportAsNumericColumnAttribute("ZIF4", 15, 2)]
        public decimal ZIF4 { get => _zif4; set => _zif4 = value; }
        [ExportAsNumericColumnAttribute("ZIP4", 15, 2)]
        public decimal ZIP4 { get => _zip4; set => _zip4 = value; }
        [ExportAsNumericColumnAttribute("ZPN4", 15, 2)]
        public decimal ZPN4 { get => _zpn4; set => _zpn4 = value; }
        [ExportAsNumericColumnAttribute("ZPW4", 15, 2)]
        public decimal ZPW4 { get => _zpw4; set => _zpw4 = value; }
        [ExportAsNumericColumnAttribute("ZWZ4", 15, 2)]
        public decimal ZWZ4 { get => _zwz4; set => _zwz4 = value; }
        /// <summary>
        /// Group 5 follows the same pattern; the field, property and column name must all carry the
        /// digit 5.
        /// </summary>
        [ExportAsNumericColumnAttribute("ZO5", 15, 2)]
        public decimal ZO5 { get => _z05; set => _z05 = value; }
        [ExportAsNumericColumnAttribute("ZBK5", 15, 2)]
        public decimal ZBK5 { get => _zbk5; set => _zbk5 = value; }
        [ExportAsNumericColumnAttribute("ZIF5", 15, 2)]
        public decimal ZIF5 { get => _zif5; set => _zif5 = value; }
        [ExportAsNumericColumnAttribute("ZIP5", 15, 2)]
        public decimal ZIP5 { get => _zip5; set => _zip5 = value; }
        [ExportAsNumericColumnAttribute("ZPN5", 15, 2)]
        public decimal ZPN5 { get => _zpn5; set => _zpn5 = value; }
        [ExportAsNumericColumnAttribute("ZPW5", 15, 2)]
        public decimal ZPW5 { get => _zpw5; set => _zpw5 = value; }
        [ExportAsNumericColumnAttribute("ZWZ5", 15, 2)]
        public decimal ZWZ5 { get => _zwz5; set => _zwz5 = value; }
        /// <summary>
        /// Group 6 is the last numbered group; after it, the unsuffixed columns follow.
        /// </summary>
        [ExportAsNumericColumnAttribute("ZO6", 15, 2)]
        public decimal ZO6 { get => _z06; set => _z06 = value; }
        [ExportAsNumericColumnAttribute("ZBK6", 15, 2)]
        public decimal ZBK6 { get => _zbk6; set => _zbk6 = value; }
        [ExportAsNumericColumnAttribute("ZIF6", 15, 2)]
        public decimal ZIF6 { get => _zif6; set => _zif6 = value; }
        [ExportAsNumericColumnAttribute("ZIP6", 15, 2)]
        public decimal ZIP6 { get => _zip6; set => _zip6 = value; }
        [ExportAsNumericColumnAttribute("ZPN6", 15, 2)]
        public decimal ZPN6 { get => _zpn6; set => _zpn6 = value; }
        [ExportAsNumericColumnAttribute("ZPW6", 15, 2)]
        public decimal ZPW6 { get => _zpw6; set => _zpw6 = value; }
        [ExportAsNumericColumnAttribute("ZWZ6", 15, 2)]
        public decimal ZWZ6 { get => _zwz6; set => _zwz6 = value; }
        /// <summary>
        /// ZO through ZWZ expose the unsuffixed Lata fields. Like every decimal here, they are 0
        /// until set.
        /// </summary>
        [ExportAsNumericColumnAttribute("ZO", 15, 2)]
        public decimal ZO { get => _zO; set => _zO = value; }
        [ExportAsNumericColumnAttribute("ZBK", 15, 2)]
        public decimal ZBK { get => _zbk; set => _zbk = value; }
        [ExportAsNumericColumnAttribute("ZIF", 15, 2)]
        public decimal ZIF { get => _zif; set => _zif = value; }
        [ExportAsNumericColumnAttribute("ZIP", 15, 2)]
        public decimal ZIP { get => _zip; set => _zip = value; }
        [ExportAsNumericColumnAttribute("ZPN", 15, 2)]
        public decimal ZPN { get => _zpn; set => _zpn = value; }
        [ExportAsNumericColumnAttribute("ZPW", 15, 2)]
        public decimal ZPW { get => _zpw; set => _zpw = value; }
        [ExportAsNumericColumnAttribute("ZWZ", 15, 2)]
        public decimal ZWZ { get => _zwz; set => _zwz = value; }

        #endregion
    }
}
