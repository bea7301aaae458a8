/*
 * Holds one record of column values, tagged with column attributes from the Flex.Export.Dbf
 * library. Each public property wraps one private backing field and carries an attribute that
 * gives its column name and size. Nine text columns come first, followed by 109 numeric columns
 * whose names follow a nested numbering such as 1, 1_1 and 1_1_3_1. Values go in through the
 * setters and come out through the getters with no checks, rounding or derived totals, so the code
 * that fills the record decides everything that is read back. The class derives from
 * Field_NAZWAJST, so a record also carries whatever that base type declares.
 */
using Flex.Export.Dbf;

namespace Model.Administracja
{
    /// <summary>
    /// Declared without an access modifier, so as a top-level class it is internal and visible only
    /// inside its own assembly. It has no constructor or initialisers, so a new instance starts
    /// with every string field null and every decimal field 0 until the caller sets them.
    /// </summary>
    class DBFStruct_WPF2014_1 : Field_NAZWAJST
    {

        // zawartość naszego pliku
        
        [ExportAsCharacterColumn("REGON", 14)]
        public string REGON
        {
            // REGON is a text column of width 14. The setter stores the string as given, with no
            // trimming, padding or length check, so a longer value or a null passes through this
            // class unchanged.
            get { return _regon; }
            set { _regon = value; }
        }
        
        /// <summary>
        /// WK, PK, GK, GT and PT are declared alike, as text columns of width 2. Each property
        /// reads and writes its own lower-case backing field; WK, for example, uses _wk.
        /// </summary>
        [ExportAsCharacterColumn("WK", 2)]
        public string WK
        {
            get { return _wk; }
            set { _wk = value; }
        }
        
        [ExportAsCharacterColumn("PK", 2)]
        public string PK
        {
            get { return _pk; }
            set { _pk = value; }
        }
        
        [ExportAsCharacterColumn("GK", 2)]
        public string GK
        {
            get { return _gk; }
            set { _gk = value; }
        }
        
        [ExportAsCharacterColumn("GT", 2)]
        public string GT
        {
            get { return _gt; }
            set { _gt = value; }
        }

        [ExportAsCharacterColumn("PT", 2)]
        public string PT
        {
            get { return _pt; }
            set { _pt = value; }
        }

        /// <summary>
        /// KODMSWIA is four characters wide. Unlike its neighbours, its backing field keeps the
        /// upper-case name _KODMSWIA, so a search for a lower-case field name will not find it.
        /// </summary>
        [ExportAsCharacterColumn("KODMSWIA", 4)]
        public string KODMSWIA
        {
            get { return _KODMSWIA; }
            set { _KODMSWIA = value; }
        }

        /// <summary>
        /// The column name PODST_PRAWNA differs from its backing field _podsprawna. This property
        /// is the only link between the two, so renaming either side means keeping the getter and
        /// setter in step.
        /// </summary>
        [ExportAsCharacterColumn("PODST_PRAWNA", 5)]
        public string PODST_PRAWNA
        {
            get { return _podsprawna; }
            set { _podsprawna = value; }
        }

        /// <summary>
        /// ROK is a string column of width 50, not a numeric one. Any number stored here must
        /// already be formatted as text by the caller before it is set.
        /// </summary>
        [ExportAsCharacterColumn("ROK", 50)]
        public string ROK
        {
            get { return _rok; }
            set { _rok = value; }
        }

        /// <summary>
        /// First numeric column. Its column name is the bare string 1, while the property is W1 and
        /// the field is _1, because a C# identifier cannot begin with a digit. The attribute
        /// string, not the property name, is what names the column. Every numeric column in this
        /// class passes the same arguments, 15 and 2.
        /// </summary>
        [ExportAsNumericColumn("1", 15, 2)]
        public decimal W1
        {
            get { return _1; }
            set { _1 = value; }
        }

        /// <summary>
        /// Underscores in the column names mark nesting: 1_1 sits under 1, and 1_1_3_1 is four
        /// levels deep. Nothing here links a parent to its children, so W1 is not computed from
        /// W1_1 and W1_2; each property holds only what the caller sets.
        /// </summary>
        [ExportAsNumericColumn("1_1", 15, 2)]
        public decimal W1_1
        {
            get { return _1_1; }
            set { _1_1 = value; }
        }

        [ExportAsNumericColumn("1_1_1", 15, 2)]
        public decimal W1_1_1
        {
            get { return _1_1_1; }
            set { _1_1_1 = value; }
        }

        [ExportAsNumericColumn("1_1_2", 15, 2)]
        public decimal W1_1_2
        {
            get { return _1_1_2; }
            set { _1_1_2 = value; }
        }

        [ExportAsNumericColumn("1_1_3", 15, 2)]
        public decimal W1_1_3
        {
            get { return _1_1_3; }
            set { _1_1_3 = value; }
        }

        /// <summary>
        /// Declaration order follows the numbering depth first. 1_1_3_1 comes directly after its
        /// parent 1_1_3 and before the next sibling 1_1_4, and the backing fields below use the
        /// same order.
        /// </summary>
        [ExportAsNumericColumn("1_1_3_1", 15, 2)]
        public decimal W1_1_3_1
        {
            get { return _1_1_3_1; }
            set { _1_1_3_1 = value; }
        }

        [ExportAsNumericColumn("1_1_4", 15, 2)]
        public decimal W1_1_4
        {
            get { return _1_1_4; }
            set { _1_1_4 = value; }
        }

        [ExportAsNumericColumn("1_1_5", 15, 2)]
        public decimal W1_1_5
        {
            get { return _1_1_5; }
            set { _1_1_5 = value; }
        }

        /// <summary>
        /// 1_2 and its two children close the first group, which runs from 1 to 1_2_2 and has 11
        /// numeric columns.
        /// </summary>
        [ExportAsNumericColumn("1_2", 15, 2)]
        public decimal W1_2
        {
            get { return _1_2; }
            set { _1_2 = value; }
        }

        [ExportAsNumericColumn("1_2_1", 15, 2)]
        public decimal W1_2_1
        {
            get { return _1_2_1; }
            set { _1_2_1 = value; }
        }

        [ExportAsNumericColumn("1_2_2", 15, 2)]
        public decimal W1_2_2
        {
            get { return _1_2_2; }
            set { _1_2_2 = value; }
        }

        /// <summary>
        /// Group 2 has 10 columns, from 2 to 2_2. Only 2_1 is split further; 2_2 has no children.
        /// </summary>
        [ExportAsNumericColumn("2", 15, 2)]
        public decimal W2
        {
            get { return _2; }
            set { _2 = value; }
        }

        [ExportAsNumericColumn("2_1", 15, 2)]
        public decimal W2_1
        {
            get { return _2_1; }
            set { _2_1 = value; }
        }

        [ExportAsNumericColumn("2_1_1", 15, 2)]
        public decimal W2_1_1
        {
            get { return _2_1_1; }
            set { _2_1_1 = value; }
        }

        [ExportAsNumericColumn("2_1_1_1", 15, 2)]
        public decimal W2_1_1_1
        {
            get { return _2_1_1_1; }
            set { _2_1_1_1 = value; }
        }

        [ExportAsNumericColumn("2_1_2", 15, 2)]
        public decimal W2_1_2
        {
            get { return _2_1_2; }
            set { _2_1_2 = value; }
        }

        [ExportAsNumericColumn("2_1_3", 15, 2)]
        public decimal W2_1_3
        {
            get { return _2_1_3; }
            set { _2_1_3 = value; }
        }

        [ExportAsNumericColumn("2_1_3_1", 15, 2)]
        public decimal W2_1_3_1
        {
            get { return _2_1_3_1; }
            set { _2_1_3_1 = value; }
        }

        /// <summary>
        /// 2_1_3_1_1 and 2_1_3_1_2 are the deepest names in the class, at five levels. The column
        /// name 2_1_3_1_2 is nine characters long and the property W2_1_3_1_2 is ten, since the
        /// property always adds one leading W.
        /// </summary>
        [ExportAsNumericColumn("2_1_3_1_1", 15, 2)]
        public decimal W2_1_3_1_1
        {
            get { return _2_1_3_1_1; }
            set { _2_1_3_1_1 = value; }
        }

        [ExportAsNumericColumn("2_1_3_1_2", 15, 2)]
        public decimal W2_1_3_1_2
        {
            get { return _2_1_3_1_2; }
            set { _2_1_3_1_2 = value; }
        }

        [ExportAsNumericColumn("2_2", 15, 2)]
        public decimal W2_2
        {
            get { return _2_2; }
            set { _2_2 = value; }
        }

        /// <summary>
        /// Column 3 has no children and stands alone between groups 2 and 4, as 6 and 7 do further
        /// down.
        /// </summary>
        [ExportAsNumericColumn("3", 15, 2)]
        public decimal W3
        {
            get { return _3; }
            set { _3 = value; }
        }

        [ExportAsNumericColumn("4", 15, 2)]
        public decimal W4
        {
            get { return _4; }
            set { _4 = value; }
        }

        /// <summary>
        /// Group 4 has 9 columns. Each of its children 4_1 to 4_4 has exactly one sub-entry, and
        /// each sub-entry ends in _1.
        /// </summary>
        [ExportAsNumericColumn("4_1", 15, 2)]
        public decimal W4_1
        {
            get { return _4_1; }
            set { _4_1 = value; }
        }

        [ExportAsNumericColumn("4_1_1", 15, 2)]
        public decimal W4_1_1
        {
            get { return _4_1_1; }
            set { _4_1_1 = value; }
        }

        [ExportAsNumericColumn("4_2", 15, 2)]
        public decimal W4_2
        {
            get { return _4_2; }
            set { _4_2 = value; }
        }

        [ExportAsNumericColumn("4_2_1", 15, 2)]
        public decimal W4_2_1
        {
            get { return _4_2_1; }
            set { _4_2_1 = value; }
        }

        [ExportAsNumericColumn("4_3", 15, 2)]
        public decimal W4_3
        {
            get { return _4_3; }
            set { _4_3 = value; }
        }

        [ExportAsNumericColumn("4_3_1", 15, 2)]
        public decimal W4_3_1
        {
            get { return _4_3_1; }
            set { _4_3_1 = value; }
        }

        [ExportAsNumericColumn("4_4", 15, 2)]
        public decimal W4_4
        {
            get { return _4_4; }
            set { _4_4 = value; }
        }

        [ExportAsNumericColumn("4_4_1", 15, 2)]
        public decimal W4_4_1
        {
            get { return _4_4_1; }
            set { _4_4_1 = value; }
        }

        /// <summary>
        /// Group 5 has 7 columns. 5_1_1 has three children, 5_1_1_1 to 5_1_1_3, while 5_2 has none.
        /// </summary>
        [ExportAsNumericColumn("5", 15, 2)]
        public decimal W5
        {
            get { return _5; }
            set { _5 = value; }
        }

        [ExportAsNumericColumn("5_1", 15, 2)]
        public decimal W5_1
        {
            get { return _5_1; }
            set { _5_1 = value; }
        }

        [ExportAsNumericColumn("5_1_1", 15, 2)]
        public decimal W5_1_1
        {
            get { return _5_1_1; }
            set { _5_1_1 = value; }
        }

        [ExportAsNumericColumn("5_1_1_1", 15, 2)]
        public decimal W5_1_1_1
        {
            get { return _5_1_1_1; }
            set { _5_1_1_1 = value; }
        }

        [ExportAsNumericColumn("5_1_1_2", 15, 2)]
        public decimal W5_1_1_2
        {
            get { return _5_1_1_2; }
            set { _5_1_1_2 = value; }
        }

        [ExportAsNumericColumn("5_1_1_3", 15, 2)]
        public decimal W5_1_1_3
        {
            get { return _5_1_1_3; }
            set { _5_1_1_3 = value; }
        }

        [ExportAsNumericColumn("5_2", 15, 2)]
        public decimal W5_2
        {
            get { return _5_2; }
            set { _5_2 = value; }
        }

        /// <summary>
        /// 6 and 7 are single columns with no nested entries, declared in the same way as every
        /// other numeric column.
        /// </summary>
        [ExportAsNumericColumn("6", 15, 2)]
        public decimal W6
        {
            get { return _6; }
            set { _6 = value; }
        }

        [ExportAsNumericColumn("7", 15, 2)]
        public decimal W7
        {
            get { return _7; }
            set { _7 = value; }
        }

        [ExportAsNumericColumn("8", 15, 2)]
        public decimal W8
        {
            get { return _8; }
            set { _8 = value; }
        }

        /// <summary>
        /// Group 8 has 3 columns, 8 and its two flat children, 8_1 and 8_2.
        /// </summary>
        [ExportAsNumericColumn("8_1", 15, 2)]
        public decimal W8_1
        {
            get { return _8_1; }
            set { _8_1 = value; }
        }

        [ExportAsNumericColumn("8_2", 15, 2)]
        public decimal W8_2
        {
            get { return _8_2; }
            set { _8_2 = value; }
        }

        /// <summary>
        /// Group 9 has 10 columns. 9_1 through 9_5 are flat, and only 9_6 and 9_7 each carry one
        /// sub-entry.
        /// </summary>
        [ExportAsNumericColumn("9", 15, 2)]
        public decimal W9
        {
            get { return _9; }
            set { _9 = value; }
        }

        [ExportAsNumericColumn("9_1", 15, 2)]
        public decimal W9_1
        {
            get { return _9_1; }
            set { _9_1 = value; }
        }

        [ExportAsNumericColumn("9_2", 15, 2)]
        public decimal W9_2
        {
            get { return _9_2; }
            set { _9_2 = value; }
        }

        [ExportAsNumericColumn("9_3", 15, 2)]
        public decimal W9_3
        {
            get { return _9_3; }
            set { _9_3 = value; }
        }

        [ExportAsNumericColumn("9_4", 15, 2)]
        public decimal W9_4
        {
            get { return _9_4; }
            set { _9_4 = value; }
        }

        [ExportAsNumericColumn("9_5", 15, 2)]
        public decimal W9_5
        {
            get { return _9_5; }
            set { _9_5 = value; }
        }

        [ExportAsNumericColumn("9_6", 15, 2)]
        public decimal W9_6
        {
            get { return _9_6; }
            set { _9_6 = value; }
        }

        [ExportAsNumericColumn("9_6_1", 15, 2)]
        public decimal W9_6_1
        {
            get { return _9_6_1; }
            set { _9_6_1 = value; }
        }

        [ExportAsNumericColumn("9_7", 15, 2)]
        public decimal W9_7
        {
            get { return _9_7; }
            set { _9_7 = value; }
        }

        [ExportAsNumericColumn("9_7_1", 15, 2)]
        public decimal W9_7_1
        {
            get { return _9_7_1; }
            set { _9_7_1 = value; }
        }

        /// <summary>
        /// Group 10 has 2 columns, 10 and 10_1.
        /// </summary>
        [ExportAsNumericColumn("10", 15, 2)]
        public decimal W10
        {
            get { return _10; }
            set { _10 = value; }
        }

        [ExportAsNumericColumn("10_1", 15, 2)]
        public decimal W10_1
        {
            get { return _10_1; }
            set { _10_1 = value; }
        }

        /// <summary>
        /// Group 11 has 9 columns. Only 11_3 is split further, into 11_3_1 and 11_3_2; 11_4 to 11_6
        /// are flat.
        /// </summary>
        [ExportAsNumericColumn("11", 15, 2)]
        public decimal W11
        {
            get { return _11; }
            set { _11 = value; }
        }

        [ExportAsNumericColumn("11_1", 15, 2)]
        public decimal W11_1
        {
            get { return _11_1; }
            set { _11_1 = value; }
        }

        [ExportAsNumericColumn("11_2", 15, 2)]
        public decimal W11_2
        {
            get { return _11_2; }
            set { _11_2 = value; }
        }

        [ExportAsNumericColumn("11_3", 15, 2)]
        public decimal W11_3
        {
            get { return _11_3; }
            set { _11_3 = value; }
        }

        [ExportAsNumericColumn("11_3_1", 15, 2)]
        public decimal W11_3_1
        {
            get { return _11_3_1; }
            set { _11_3_1 = value; }
        }

        [ExportAsNumericColumn("11_3_2", 15, 2)]
        public decimal W11_3_2
        {
            get { return _11_3_2; }
            set { _11_3_2 = value; }
        }

        [ExportAsNumericColumn("11_4", 15, 2)]
        public decimal W11_4
        {
            get { return _11_4; }
            set { _11_4 = value; }
        }

        [ExportAsNumericColumn("11_5", 15, 2)]
        public decimal W11_5
        {
            get { return _11_5; }
            set { _11_5 = value; }
        }

        [ExportAsNumericColumn("11_6", 15, 2)]
        public decimal W11_6
        {
            get { return _11_6; }
            set { _11_6 = value; }
        }

        /// <summary>
        /// Group 12 is the largest, with 21 columns from 12 to 12_8_1. Each of 12_1 through 12_8
        /// has at least one child, and 12_1 and 12_2 go down to four levels.
        /// </summary>
        [ExportAsNumericColumn("12", 15, 2)]
        public decimal W12
        {
            get { return _12; }
            set { _12 = value; }
        }

        [ExportAsNumericColumn("12_1", 15, 2)]
        public decimal W12_1
        {
            get { return _12_1; }
            set { _12_1 = value; }
        }

        [ExportAsNumericColumn("12_1_1", 15, 2)]
        public decimal W12_1_1
        {
            get { return _12_1_1; }
            set { _12_1_1 = value; }
        }

        [ExportAsNumericColumn("12_1_1_1", 15, 2)]
        public decimal W12_1_1_1
        {
            get { return _12_1_1_1; }
            set { _12_1_1_1 = value; }
        }

        [ExportAsNumericColumn("12_2", 15, 2)]
        public decimal W12_2
        {
            get { return _12_2; }
            set { _12_2 = value; }
        }

        [ExportAsNumericColumn("12_2_1", 15, 2)]
        public decimal W12_2_1
        {
            get { return _12_2_1; }
            set { _12_2_1 = value; }
        }

        [ExportAsNumericColumn("12_2_1_1", 15, 2)]
        public decimal W12_2_1_1
        {
            get { return _12_2_1_1; }
            set { _12_2_1_1 = value; }
        }

        [ExportAsNumericColumn("12_3", 15, 2)]
        public decimal W12_3
        {
            get { return _12_3; }
            set { _12_3 = value; }
        }

        [ExportAsNumericColumn("12_3_1", 15, 2)]
        public decimal W12_3_1
        {
            get { return _12_3_1; }
            set { _12_3_1 = value; }
        }

        [ExportAsNumericColumn("12_3_2", 15, 2)]
        public decimal W12_3_2
        {
            get { return _12_3_2; }
            set { _12_3_2 = value; }
        }

        [ExportAsNumericColumn("12_4", 15, 2)]
        public decimal W12_4
        {
            get { return _12_4; }
            set { _12_4 = value; }
        }

        [ExportAsNumericColumn("12_4_1", 15, 2)]
        public decimal W12_4_1
        {
            get { return _12_4_1; }
            set { _12_4_1 = value; }
        }

        [ExportAsNumericColumn("12_4_2", 15, 2)]
        public decimal W12_4_2
        {
            get { return _12_4_2; }
            set { _12_4_2 = value; }
        }

        [ExportAsNumericColumn("12_5", 15, 2)]
        public decimal W12_5
        {
            get { return _12_5; }
            set { _12_5 = value; }
        }

        [ExportAsNumericColumn("12_5_1", 15, 2)]
        public decimal W12_5_1
        {
            get { return _12_5_1; }
            set { _12_5_1 = value; }
        }

        [ExportAsNumericColumn("12_6", 15, 2)]
        public decimal W12_6
        {
            get { return _12_6; }
            set { _12_6 = value; }
        }

        [ExportAsNumericColumn("12_6_1", 15, 2)]
        public decimal W12_6_1
        {
            get { return _12_6_1; }
            set { _12_6_1 = value; }
        }

        [ExportAsNumericColumn("12_7", 15, 2)]
        public decimal W12_7
        {
            get { return _12_7; }
            set { _12_7 = value; }
        }

        [ExportAsNumericColumn("12_7_1", 15, 2)]
        public decimal W12_7_1
        {
            get { return _12_7_1; }
            set { _12_7_1 = value; }
        }

        [ExportAsNumericColumn("12_8", 15, 2)]
        public decimal W12_8
        {
            get { return _12_8; }
            set { _12_8 = value; }
        }

        [ExportAsNumericColumn("12_8_1", 15, 2)]
        public decimal W12_8_1
        {
            get { return _12_8_1; }
            set { _12_8_1 = value; }
        }

        /// <summary>
        /// Group 13 has 8 columns: 13 and its flat children, 13_1 to 13_7.
        /// </summary>
        [ExportAsNumericColumn("13", 15, 2)]
        public decimal W13
        {
            get { return _13; }
            set { _13 = value; }
        }

        [ExportAsNumericColumn("13_1", 15, 2)]
        public decimal W13_1
        {
            get { return _13_1; }
            set { _13_1 = value; }
        }

        [ExportAsNumericColumn("13_2", 15, 2)]
        public decimal W13_2
        {
            get { return _13_2; }
            set { _13_2 = value; }
        }

        [ExportAsNumericColumn("13_3", 15, 2)]
        public decimal W13_3
        {
            get { return _13_3; }
            set { _13_3 = value; }
        }

        [ExportAsNumericColumn("13_4", 15, 2)]
        public decimal W13_4
        {
            get { return _13_4; }
            set { _13_4 = value; }
        }

        [ExportAsNumericColumn("13_5", 15, 2)]
        public decimal W13_5
        {
            get { return _13_5; }
            set { _13_5 = value; }
        }

        [ExportAsNumericColumn("13_6", 15, 2)]
        public decimal W13_6
        {
            get { return _13_6; }
            set { _13_6 = value; }
        }

        [ExportAsNumericColumn("13_7", 15, 2)]
        public decimal W13_7
        {
            get { return _13_7; }
            set { _13_7 = value; }
        }

        /// <summary>
        /// Group 14 has 8 columns. 14_3 is the only entry with children, namely 14_3_1 to 14_3_3.
        /// </summary>
        [ExportAsNumericColumn("14", 15, 2)]
        public decimal W14
        {
            get { return _14; }
            set { _14 = value; }
        }

        [ExportAsNumericColumn("14_1", 15, 2)]
        public decimal W14_1
        {
            get { return _14_1; }
            set { _14_1 = value; }
        }

        [ExportAsNumericColumn("14_2", 15, 2)]
        public decimal W14_2
        {
            get { return _14_2; }
            set { _14_2 = value; }
        }

        [ExportAsNumericColumn("14_3", 15, 2)]
        public decimal W14_3
        {
            get { return _14_3; }
            set { _14_3 = value; }
        }

        [ExportAsNumericColumn("14_3_1", 15, 2)]
        public decimal W14_3_1
        {
            get { return _14_3_1; }
            set { _14_3_1 = value; }
        }

        [ExportAsNumericColumn("14_3_2", 15, 2)]
        public decimal W14_3_2
        {
            get { return _14_3_2; }
            set { _14_3_2 = value; }
        }

        [ExportAsNumericColumn("14_3_3", 15, 2)]
        public decimal W14_3_3
        {
            get { return _14_3_3; }
            set { _14_3_3 = value; }
        }

        [ExportAsNumericColumn("14_4", 15, 2)]
        public decimal W14_4
        {
            get { return _14_4; }
            set { _14_4 = value; }
        }

        /// <summary>
        /// Group 15 has 4 columns, with one third-level entry, 15_1_1.
        /// </summary>
        [ExportAsNumericColumn("15", 15, 2)]
        public decimal W15
        {
            get { return _15; }
            set { _15 = value; }
        }

        [ExportAsNumericColumn("15_1", 15, 2)]
        public decimal W15_1
        {
            get { return _15_1; }
            set { _15_1 = value; }
        }

        [ExportAsNumericColumn("15_1_1", 15, 2)]
        public decimal W15_1_1
        {
            get { return _15_1_1; }
            set { _15_1_1 = value; }
        }

        [ExportAsNumericColumn("15_2", 15, 2)]
        public decimal W15_2
        {
            get { return _15_2; }
            set { _15_2 = value; }
        }

        /// <summary>
        /// Group 16 has 4 columns: 16 and its flat children, 16_1 to 16_3.
        /// </summary>
        [ExportAsNumericColumn("16", 15, 2)]
        public decimal W16
        {
            get { return _16; }
            set { _16 = value; }
        }

        [ExportAsNumericColumn("16_1", 15, 2)]
        public decimal W16_1
        {
            get { return _16_1; }
            set { _16_1 = value; }
        }

        [ExportAsNumericColumn("16_2", 15, 2)]
        public decimal W16_2
        {
            get { return _16_2; }
            set { _16_2 = value; }
        }

        /// <summary>
        /// W16_3 is the last of the 109 numeric properties. Adding a column takes a new property
        /// with its own attribute plus a matching backing field in the region below.
        /// </summary>
        [ExportAsNumericColumn("16_3", 15, 2)]
        public decimal W16_3
        {
            get { return _16_3; }
            set { _16_3 = value; }
        }

        #region pola DBF
        
        
        /// <summary>
        /// Backing fields for the nine text columns. Each is null until its setter runs, because
        /// nothing else in this class assigns them.
        /// </summary>
        string _regon;
        string _wk;
        string _pk;
        string _gk;
        string _gt; 
        string _pt;
        string _KODMSWIA;
        string _podsprawna;
        string _rok;
        /// <summary>
        /// Backing fields for the numeric columns, one per property. Each is named after its column
        /// with a leading underscore, which makes _1 a legal identifier. Each starts at 0 and can
        /// hold more than two decimal places. Nothing here rounds, so 10.005 set through W1 reads
        /// back as 10.005.
        /// </summary>
        decimal _1;
        decimal _1_1;
        decimal _1_1_1;
        decimal _1_1_2;
        decimal _1_1_3;
        decimal _1_1_3_1;
        decimal _1_1_4;
        decimal _1_1_5;
        decimal _1_2;
        decimal _1_2_1;
        decimal _1_2_2;
        decimal _2;
        decimal _2_1;
        decimal _2_1_1;
        decimal _2_1_1_1;
        decimal _2_1_2;
        decimal _2_1_3;
        decimal _2_1_3_1;
        decimal _2_1_3_1_1;
        /// <summary>
        /// _2_1_3_1_1 and _2_1_3_1_2 back the two deepest columns and sit directly after _2_1_3_1,
        /// matching the order of their properties.
        /// </summary>
        decimal _2_1_3_1_2;
        decimal _2_2;
        decimal _3;
        decimal _4;
        decimal _4_1;
        decimal _4_1_1;
        decimal _4_2;
        decimal _4_2_1;
        decimal _4_3;
        decimal _4_3_1;
        decimal _4_4;
        decimal _4_4_1;
        decimal _5;
        decimal _5_1;
        decimal _5_1_1;
        decimal _5_1_1_1;
        decimal _5_1_1_2;
        decimal _5_1_1_3;
        decimal _5_2;
        decimal _6;
        decimal _7;
        decimal _8;
        decimal _8_1;
        decimal _8_2;
        decimal _9;
        decimal _9_1;
        decimal _9_2;
        decimal _9_3;
        decimal _9_4;
        decimal _9_5;
        decimal _9_6;
        decimal _9_6_1;
        decimal _9_7;
        decimal _9_7_1;
        decimal _10;
        decimal _10_1;
        decimal _11;
        decimal _11_1;
        decimal _11_2;
        decimal _11_3;
        decimal _11_3_1;
        decimal _11_3_2;
        decimal _11_4;
        decimal _11_5;
        decimal _11_6;
        /// <summary>
        /// Fields for group 12 run from _12 to _12_8_1, 21 in all, in the same order as their
        /// properties above.
        /// </summary>
        decimal _12;
        decimal _12_1;
        decimal _12_1_1;
        decimal _12_1_1_1;
        decimal _12_2;
        decimal _12_2_1;
        decimal _12_2_1_1;
        decimal _12_3;
        decimal _12_3_1;
        decimal _12_3_2;
        decimal _12_4;
        decimal _12_4_1;
        decimal _12_4_2;
        decimal _12_5;
        decimal _12_5_1;
        decimal _12_6;
        decimal _12_6_1;
        decimal _12_7;
        decimal _12_7_1;
        decimal _12_8;
        decimal _12_8_1;
        decimal _13;
        decimal _13_1;
        decimal _13_2;
        decimal _13_3;
        decimal _13_4;
        decimal _13_5;
        decimal _13_6;
        decimal _13_7;
        decimal _14;
        decimal _14_1;
        decimal _14_2;
        decimal _14_3;
        decimal _14_3_1;
        decimal _14_3_2;
        decimal _14_3_3;
        decimal _14_4;
        decimal _15;
        decimal _15_1;
        decimal _15_1_1;
        decimal _15_2;
        decimal _16;
        decimal _16_1;
        decimal _16_2;
        /// <summary>
        /// _16_3 is the last field. Within this class, each field is read and written only by its
        /// own property's getter and setter.
        /// </summary>
        decimal _16_3;
        #endregion
    }
}
