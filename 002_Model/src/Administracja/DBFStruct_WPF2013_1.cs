 

 


 

/*
 * Holds one row of values for export as a fixed set of named columns: eight string properties and
 * a long run of decimal properties. Each property is backed by its own private field and tagged
 * with an attribute from the Flex.Export.Dbf namespace. The attribute, not the property, carries
 * the column name and sizes: text columns get a name and one number, and numeric columns a name
 * and two numbers, 15 and 2 on every one. No property checks or converts anything. Callers fill
 * the row through the setters, and the export code reads it back through the getters.
 */
using Flex.Export.Dbf;



using System.Linq.Expressions;


using System.Windows;

using Model;

using Model.Windows;


namespace Model.Administracja
{
    /// <summary>
    /// Has no access modifier, so it is internal and only code in the same assembly can name it,
    /// even though its constructor and properties are public. It has no methods, so any sum or
    /// check across columns must be done by the caller before the row is handed on.
    /// </summary>
    class DBFStruct_WPF2013_1 : Field_NAZWAJST
    {

        /// <summary>
        /// REGON is the only text column whose attribute number is 14. The value is stored exactly
        /// as set, with no trimming, padding or length check, so a longer string reaches the export
        /// code unchanged.
        /// </summary>
        string _regon;
        [ExportAsCharacterColumn("REGON", 14)]
        public string REGON { get { return _regon; } set { _regon = value; } }
        /// <summary>
        /// WK, PK, GK, GT and PT all carry the number 2 in their attribute. Like every string field
        /// here, they start as null, so a caller that skips one of them hands null to the export
        /// code.
        /// </summary>
        string _wk;
        [ExportAsCharacterColumn("WK", 2)]
        public string WK { get { return _wk; } set { _wk = value; } }
        string _pk;
        [ExportAsCharacterColumn("PK", 2)]
        public string PK { get { return _pk; } set { _pk = value; } }
        string _gk;
        [ExportAsCharacterColumn("GK", 2)]
        public string GK { get { return _gk; } set { _gk = value; } }
        string _gt;
        [ExportAsCharacterColumn("GT", 2)]
        public string GT { get { return _gt; } set { _gt = value; } }
        string _pt;
        [ExportAsCharacterColumn("PT", 2)]
        public string PT { get { return _pt; } set { _pt = value; } }
        string _KODMSWIA;
        [ExportAsCharacterColumn("KODMSWIA", 4)]
        public string KODMSWIA { get { return _KODMSWIA; } set { _KODMSWIA = value; } }
        /// <summary>
        /// ROK is a string, not a number, and its attribute carries 50, far more than any other
        /// text column here. A caller holding the value as an int must convert it, for example with
        /// ToString, before assigning it.
        /// </summary>
        string _rok;
        [ExportAsCharacterColumn("ROK", 50)]
        public string ROK { get { return _rok; } set { _rok = value; } }
        /// <summary>
        /// Each numeric column name begins with a digit, which a C# identifier cannot. So the
        /// property takes a W prefix and the backing field a leading underscore: column "1a" is
        /// property W1a over field _1a. To find a column in code, search for the attribute string
        /// such as "1a", not the property name.
        /// </summary>
        decimal _1;
        [ExportAsNumericColumn("1", 15, 2)]
        public decimal W1 { get { return _1; } set { _1 = value; } }
        decimal _1a;
        [ExportAsNumericColumn("1a", 15, 2)]
        public decimal W1a { get { return _1a; } set { _1a = value; } }
        decimal _1aue;
        [ExportAsNumericColumn("1aue", 15, 2)]
        public decimal W1aue { get { return _1aue; } set { _1aue = value; } }
        /// <summary>
        /// Every numeric attribute carries 15 and 2. Under the usual DBF layout of total length and
        /// decimal places, the point and two decimals use three of the 15 characters, leaving 12
        /// for sign and integer digits. For example, 123456789012.34 fills all 15 and so leaves no
        /// room for a minus sign.
        /// </summary>
        decimal _1a1;
        [ExportAsNumericColumn("1a1", 15, 2)]
        public decimal W1a1 { get { return _1a1; } set { _1a1 = value; } }
        decimal _1b;
        [ExportAsNumericColumn("1b", 15, 2)]
        public decimal W1b { get { return _1b; } set { _1b = value; } }
        decimal _1c;
        [ExportAsNumericColumn("1c", 15, 2)]
        public decimal W1c { get { return _1c; } set { _1c = value; } }
        decimal _1due;
        [ExportAsNumericColumn("1due", 15, 2)]
        public decimal W1due { get { return _1due; } set { _1due = value; } }
        decimal _1d;
        [ExportAsNumericColumn("1d", 15, 2)]
        public decimal W1d { get { return _1d; } set { _1d = value; } }
        decimal _2;
        [ExportAsNumericColumn("2", 15, 2)]
        public decimal W2 { get { return _2; } set { _2 = value; } }
        decimal _2a;
        [ExportAsNumericColumn("2a", 15, 2)]
        public decimal W2a { get { return _2a; } set { _2a = value; } }
        decimal _2b;
        [ExportAsNumericColumn("2b", 15, 2)]
        public decimal W2b { get { return _2b; } set { _2b = value; } }
        decimal _2c;
        [ExportAsNumericColumn("2c", 15, 2)]
        public decimal W2c { get { return _2c; } set { _2c = value; } }
        decimal _2d;
        [ExportAsNumericColumn("2d", 15, 2)]
        public decimal W2d { get { return _2d; } set { _2d = value; } }
        /// <summary>
        /// The declaration order is not sorted: "2g" sits between "2d" and "2e". Neighbouring lines
        /// are no guide to alphabetical order when inserting a column.
        /// </summary>
        decimal _2g;
        [ExportAsNumericColumn("2g", 15, 2)]
        public decimal W2g { get { return _2g; } set { _2g = value; } }
        decimal _2e;
        [ExportAsNumericColumn("2e", 15, 2)]
        public decimal W2e { get { return _2e; } set { _2e = value; } }
        decimal _2f;
        [ExportAsNumericColumn("2f", 15, 2)]
        public decimal W2f { get { return _2f; } set { _2f = value; } }
        decimal _2f1;
        [ExportAsNumericColumn("2f1", 15, 2)]
        public decimal W2f1 { get { return _2f1; } set { _2f1 = value; } }
        decimal _3;
        [ExportAsNumericColumn("3", 15, 2)]
        public decimal W3 { get { return _3; } set { _3 = value; } }
        /// <summary>
        /// Column names with an underscore keep it in both the field and the property, so the text
        /// after the number is copied one to one. For example, "4_1a" becomes field _4_1a and
        /// property W4_1a.
        /// </summary>
        decimal _4_1;
        [ExportAsNumericColumn("4_1", 15, 2)]
        public decimal W4_1 { get { return _4_1; } set { _4_1 = value; } }
        decimal _4_1a;
        [ExportAsNumericColumn("4_1a", 15, 2)]
        public decimal W4_1a { get { return _4_1a; } set { _4_1a = value; } }
        decimal _4_2;
        [ExportAsNumericColumn("4_2", 15, 2)]
        public decimal W4_2 { get { return _4_2; } set { _4_2 = value; } }
        decimal _4_2a;
        [ExportAsNumericColumn("4_2a", 15, 2)]
        public decimal W4_2a { get { return _4_2a; } set { _4_2a = value; } }
        decimal _5;
        [ExportAsNumericColumn("5", 15, 2)]
        public decimal W5 { get { return _5; } set { _5 = value; } }
        decimal _5a;
        [ExportAsNumericColumn("5a", 15, 2)]
        public decimal W5a { get { return _5a; } set { _5a = value; } }
        decimal _6;
        [ExportAsNumericColumn("6", 15, 2)]
        public decimal W6 { get { return _6; } set { _6 = value; } }
        decimal _7;
        [ExportAsNumericColumn("7", 15, 2)]
        public decimal W7 { get { return _7; } set { _7 = value; } }
        decimal _7a;
        [ExportAsNumericColumn("7a", 15, 2)]
        public decimal W7a { get { return _7a; } set { _7a = value; } }
        decimal _7a1;
        [ExportAsNumericColumn("7a1", 15, 2)]
        public decimal W7a1 { get { return _7a1; } set { _7a1 = value; } }
        decimal _7b;
        [ExportAsNumericColumn("7b", 15, 2)]
        public decimal W7b { get { return _7b; } set { _7b = value; } }
        decimal _7b1;
        [ExportAsNumericColumn("7b1", 15, 2)]
        public decimal W7b1 { get { return _7b1; } set { _7b1 = value; } }
        decimal _8;
        [ExportAsNumericColumn("8", 15, 2)]
        public decimal W8 { get { return _8; } set { _8 = value; } }
        decimal _9;
        [ExportAsNumericColumn("9", 15, 2)]
        public decimal W9 { get { return _9; } set { _9 = value; } }
        /// <summary>
        /// Decimal fields start at 0 by language default. A column the caller never sets therefore
        /// holds zero rather than nothing, and a zero assigned on purpose cannot be told apart from
        /// one never assigned.
        /// </summary>
        decimal _10;
        [ExportAsNumericColumn("10", 15, 2)]
        public decimal W10 { get { return _10; } set { _10 = value; } }
        decimal _10a;
        [ExportAsNumericColumn("10a", 15, 2)]
        public decimal W10a { get { return _10a; } set { _10a = value; } }
        decimal _10b;
        [ExportAsNumericColumn("10b", 15, 2)]
        public decimal W10b { get { return _10b; } set { _10b = value; } }
        decimal _10b1;
        [ExportAsNumericColumn("10b1", 15, 2)]
        public decimal W10b1 { get { return _10b1; } set { _10b1 = value; } }
        decimal _11;
        [ExportAsNumericColumn("11", 15, 2)]
        public decimal W11 { get { return _11; } set { _11 = value; } }
        decimal _11a;
        [ExportAsNumericColumn("11a", 15, 2)]
        public decimal W11a { get { return _11a; } set { _11a = value; } }
        decimal _12;
        [ExportAsNumericColumn("12", 15, 2)]
        public decimal W12 { get { return _12; } set { _12 = value; } }
        decimal _13;
        [ExportAsNumericColumn("13", 15, 2)]
        public decimal W13 { get { return _13; } set { _13 = value; } }
        decimal _13a;
        [ExportAsNumericColumn("13a", 15, 2)]
        public decimal W13a { get { return _13a; } set { _13a = value; } }
        decimal _14;
        [ExportAsNumericColumn("14", 15, 2)]
        public decimal W14 { get { return _14; } set { _14 = value; } }
        decimal _15;
        [ExportAsNumericColumn("15", 15, 2)]
        public decimal W15 { get { return _15; } set { _15 = value; } }
        decimal _16;
        [ExportAsNumericColumn("16", 15, 2)]
        public decimal W16 { get { return _16; } set { _16 = value; } }
        decimal _17;
        [ExportAsNumericColumn("17", 15, 2)]
        public decimal W17 { get { return _17; } set { _17 = value; } }
        decimal _17a;
        [ExportAsNumericColumn("17a", 15, 2)]
        public decimal W17a { get { return _17a; } set { _17a = value; } }
        decimal _17b;
        [ExportAsNumericColumn("17b", 15, 2)]
        public decimal W17b { get { return _17b; } set { _17b = value; } }
        decimal _17c;
        [ExportAsNumericColumn("17c", 15, 2)]
        public decimal W17c { get { return _17c; } set { _17c = value; } }
        decimal _17d;
        [ExportAsNumericColumn("17d", 15, 2)]
        public decimal W17d { get { return _17d; } set { _17d = value; } }
        /// <summary>
        /// There is no plain "17e" column, only the numbered variants. W17e2_1 joins a digit suffix
        /// with an underscore, like the "4_1" group.
        /// </summary>
        decimal _17e1;
        [ExportAsNumericColumn("17e1", 15, 2)]
        public decimal W17e1 { get { return _17e1; } set { _17e1 = value; } }
        decimal _17e2;
        [ExportAsNumericColumn("17e2", 15, 2)]
        public decimal W17e2 { get { return _17e2; } set { _17e2 = value; } }
        decimal _17e2_1;
        [ExportAsNumericColumn("17e2_1", 15, 2)]
        public decimal W17e2_1 { get { return _17e2_1; } set { _17e2_1 = value; } }
        decimal _18;
        [ExportAsNumericColumn("18", 15, 2)]
        public decimal W18 { get { return _18; } set { _18 = value; } }
        decimal _18a;
        [ExportAsNumericColumn("18a", 15, 2)]
        public decimal W18a { get { return _18a; } set { _18a = value; } }
        decimal _19;
        [ExportAsNumericColumn("19", 15, 2)]
        public decimal W19 { get { return _19; } set { _19 = value; } }
        decimal _19a;
        [ExportAsNumericColumn("19a", 15, 2)]
        public decimal W19a { get { return _19a; } set { _19a = value; } }
        decimal _20;
        [ExportAsNumericColumn("20", 15, 2)]
        public decimal W20 { get { return _20; } set { _20 = value; } }
        decimal _20a;
        [ExportAsNumericColumn("20a", 15, 2)]
        public decimal W20a { get { return _20a; } set { _20a = value; } }
        decimal _20b;
        [ExportAsNumericColumn("20b", 15, 2)]
        public decimal W20b { get { return _20b; } set { _20b = value; } }
        /// <summary>
        /// The setters accept any decimal, including negative values and values with more than two
        /// decimal places. Whether an extra place such as the third in 10.005 is rounded or cut
        /// when written against the 2 in the attribute is decided outside this class.
        /// </summary>
        decimal _21;
        [ExportAsNumericColumn("21", 15, 2)]
        public decimal W21 { get { return _21; } set { _21 = value; } }
        decimal _21a;
        [ExportAsNumericColumn("21a", 15, 2)]
        public decimal W21a { get { return _21a; } set { _21a = value; } }
        decimal _21b;
        [ExportAsNumericColumn("21b", 15, 2)]
        public decimal W21b { get { return _21b; } set { _21b = value; } }
        decimal _22;
        [ExportAsNumericColumn("22", 15, 2)]
        public decimal W22 { get { return _22; } set { _22 = value; } }
        decimal _22a;
        [ExportAsNumericColumn("22a", 15, 2)]
        public decimal W22a { get { return _22a; } set { _22a = value; } }
        decimal _22b;
        [ExportAsNumericColumn("22b", 15, 2)]
        public decimal W22b { get { return _22b; } set { _22b = value; } }
        decimal _23;
        [ExportAsNumericColumn("23", 15, 2)]
        public decimal W23 { get { return _23; } set { _23 = value; } }
        decimal _24;
        [ExportAsNumericColumn("24", 15, 2)]
        public decimal W24 { get { return _24; } set { _24 = value; } }
        decimal _25;
        [ExportAsNumericColumn("25", 15, 2)]
        public decimal W25 { get { return _25; } set { _25 = value; } }
        decimal _26;
        [ExportAsNumericColumn("26", 15, 2)]
        public decimal W26 { get { return _26; } set { _26 = value; } }
        decimal _27;
        [ExportAsNumericColumn("27", 15, 2)]
        public decimal W27 { get { return _27; } set { _27 = value; } }
        decimal _28;
        [ExportAsNumericColumn("28", 15, 2)]
        public decimal W28 { get { return _28; } set { _28 = value; } }
        decimal _29;
        [ExportAsNumericColumn("29", 15, 2)]
        public decimal W29 { get { return _29; } set { _29 = value; } }
        /// <summary>
        /// W30 is the last column. A new one needs a backing field, a W-prefixed property and its
        /// own attribute, because the column name and sizes come only from the attribute string and
        /// numbers.
        /// </summary>
        decimal _30;
        [ExportAsNumericColumn("30", 15, 2)]
        public decimal W30 { get { return _30; } set { _30 = value; } }

        /// <summary>
        /// Takes no arguments and sets nothing, so a new row has null text and zero numbers until
        /// the caller assigns them. The explicit base() call runs the parameterless constructor of
        /// Field_NAZWAJST first; only that constructor can give the inherited part of the row other
        /// starting values.
        /// </summary>
        public DBFStruct_WPF2013_1() : base()
        {
        }
    }
}
