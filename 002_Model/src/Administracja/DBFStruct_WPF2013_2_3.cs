/*
 * Holds one record of values to be exported to a DBF file. There are eight text columns and a tree
 * of numeric columns whose labels are numbers joined by underscores, such as 1_1_3_1. Each column
 * is a plain get/set property over its own private field, with an attribute from Flex.Export.Dbf
 * carrying the column label and size numbers. No property reads, checks or changes any other
 * field, so callers fill the record one setter at a time, in any order, and the export code reads
 * the attributes and values back.
 */
using Flex.Export.Dbf;

namespace Model.Administracja
{
    /// <summary>
    /// The class has no access modifier, so it is internal to its assembly. It declares no
    /// constructor, so a new instance starts with every text column null and every numeric column
    /// 0m until the setters run.
    /// </summary>
    class DBFStruct_WPF2013_2_3 : Field_NAZWAJST
    {
        /// <summary>
        /// The eight text fields have no initializers and start as null, not as empty strings.
        /// Nothing in this class trims or pads them to the numbers given in their attributes.
        /// </summary>
        private string _regon;
        private string _wk;
        private string _pk;
        private string _gk;
        private string _gt;
        private string _pt;
        private string _KODMSWIA;
        private string _rok;
        
        /// <summary>
        /// The numeric fields start at 0m, so a column that was never set cannot be told apart from
        /// one that was set to zero. The field names follow the column labels with a leading
        /// underscore. The property names add a W prefix because a C# identifier cannot begin with
        /// a digit.
        /// </summary>
        private decimal _1;
        private decimal _1_1;
        private decimal _1_1_1;
        private decimal _1_1_2;
        private decimal _1_1_3;
        private decimal _1_1_3_1;
        private decimal _1_1_4;
        private decimal _1_1_5;
        private decimal _1_2;
        private decimal _1_2_1;
        private decimal _1_2_2;
        private decimal _2;
        private decimal _2_1;
        private decimal _2_1_1;
        private decimal _2_1_1_1;
        private decimal _2_1_2;
        private decimal _2_1_3;
        private decimal _2_1_3_1;
        private decimal _2_2;
        private decimal _3;
        private decimal _4;
        private decimal _4_1;
        private decimal _4_1_1;
        private decimal _4_2;
        private decimal _4_2_1;
        private decimal _4_3;
        private decimal _4_3_1;
        private decimal _4_4;
        private decimal _4_4_1;
        private decimal _5;
        private decimal _5_1;
        private decimal _5_1_1;
        private decimal _5_1_1_1;
        private decimal _5_2;
        private decimal _6;
        private decimal _6_1;
        private decimal _6_1_1;
        private decimal _6_2;
        private decimal _6_3;
        private decimal _7;
        private decimal _8;
        private decimal _8_1;
        private decimal _8_2;
        private decimal _9;
        private decimal _9_1;
        private decimal _9_2;
        private decimal _9_3;
        private decimal _9_4;
        private decimal _9_5;
        private decimal _9_6;
        private decimal _9_7;
        private decimal _9_7_1;
        private decimal _9_8;
        private decimal _9_8_1;
        private decimal _10;
        private decimal _10_1;
        private decimal _11;
        private decimal _11_1;
        private decimal _11_2;
        private decimal _11_3;
        private decimal _11_3_1;
        private decimal _11_3_2;
        private decimal _11_4;
        private decimal _11_5;
        private decimal _11_6;
        private decimal _12;
        private decimal _12_1;
        private decimal _12_1_1;
        private decimal _12_1_1_1;
        private decimal _12_2;
        private decimal _12_2_1;
        private decimal _12_2_1_1;
        private decimal _12_3;
        private decimal _12_3_1;
        private decimal _12_3_2;
        private decimal _12_4;
        private decimal _12_4_1;
        private decimal _12_4_2;
        private decimal _13;
        private decimal _13_1;
        private decimal _13_2;
        private decimal _13_3;
        private decimal _13_4;
        private decimal _13_5;
        private decimal _13_6;
        private decimal _13_7;
        private decimal _14;
        private decimal _14_1;
        private decimal _14_2;
        private decimal _14_3;
        private decimal _14_3_1;
        private decimal _14_3_2;
        private decimal _14_3_3;
        private decimal _14_4;



        /// <summary>
        /// The attribute gives REGON the number 14. The setter stores whatever string it is given,
        /// so a 15-character value stays 15 characters long in this object. Any cut or check
        /// against 14 can only happen where the attribute is read.
        /// </summary>
        [Flex.Export.Dbf.ExportAsCharacterColumn("REGON", 14)]
        public string REGON
        {
            get
            {
                return this._regon;
            }
            set
            {
                this._regon = value;
            }
        }

        /// <summary>
        /// WK is the first of five text columns (WK, PK, GK, GT and PT) that all have the number 2
        /// in their attributes. All five use the same shape: one field, a getter that returns it
        /// and a setter that overwrites it.
        /// </summary>
        [Flex.Export.Dbf.ExportAsCharacterColumn("WK", 2)]
        public string WK
        {
            get
            {
                return this._wk;
            }
            set
            {
                this._wk = value;
            }
        }

        [Flex.Export.Dbf.ExportAsCharacterColumn("PK", 2)]
        public string PK
        {
            get
            {
                return this._pk;
            }
            set
            {
                this._pk = value;
            }
        }

        [Flex.Export.Dbf.ExportAsCharacterColumn("GK", 2)]
        public string GK
        {
            get
            {
                return this._gk;
            }
            set
            {
                this._gk = value;
            }
        }

        [Flex.Export.Dbf.ExportAsCharacterColumn("GT", 2)]
        public string GT
        {
            get
            {
                return this._gt;
            }
            set
            {
                this._gt = value;
            }
        }

        [Flex.Export.Dbf.ExportAsCharacterColumn("PT", 2)]
        public string PT
        {
            get
            {
                return this._pt;
            }
            set
            {
                this._pt = value;
            }
        }

        /// <summary>
        /// KODMSWIA has the number 4 in its attribute, which sits between the two-digit codes and
        /// the larger REGON and ROK columns. Its backing field is spelled _KODMSWIA, while the
        /// other text fields use lower-case names.
        /// </summary>
        [Flex.Export.Dbf.ExportAsCharacterColumn("KODMSWIA", 4)]
        public string KODMSWIA
        {
            get
            {
                return this._KODMSWIA;
            }
            set
            {
                this._KODMSWIA = value;
            }
        }

        /// <summary>
        /// ROK is declared as a character column with the number 50, not as a numeric column.
        /// Callers therefore assign it as text, and the class does no parsing or conversion.
        /// </summary>
        [Flex.Export.Dbf.ExportAsCharacterColumn("ROK", 50)]
        public string ROK
        {
            get
            {
                return this._rok;
            }
            set
            {
                this._rok = value;
            }
        }

        /// <summary>
        /// Every numeric column in the class uses the same pair of numbers, 15 and 2, in its
        /// attribute. The getter returns the stored decimal without rounding, so setting 10.125m
        /// reads back as 10.125m, and any rounding to two places happens outside this class. W1 is
        /// stored on its own: setting W1_1 or W1_2 does not change it.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("1", 15, 2)]
        public decimal W1
        {
            get
            {
                return this._1;
            }
            set
            {
                this._1 = value;
            }
        }

        /// <summary>
        /// W1_1 heads the labels 1_1_1 through 1_1_5. The properties are declared in depth-first
        /// label order, so W1_1_3_1 comes between W1_1_3 and W1_1_4 rather than after W1_1_5.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("1_1", 15, 2)]
        public decimal W1_1
        {
            get
            {
                return this._1_1;
            }
            set
            {
                this._1_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("1_1_1", 15, 2)]
        public decimal W1_1_1
        {
            get
            {
                return this._1_1_1;
            }
            set
            {
                this._1_1_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("1_1_2", 15, 2)]
        public decimal W1_1_2
        {
            get
            {
                return this._1_1_2;
            }
            set
            {
                this._1_1_2 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("1_1_3", 15, 2)]
        public decimal W1_1_3
        {
            get
            {
                return this._1_1_3;
            }
            set
            {
                this._1_1_3 = value;
            }
        }

        /// <summary>
        /// 1_1_3_1 is one of the four-level labels, the deepest in the class. The other four-level
        /// labels are 2_1_1_1, 2_1_3_1, 5_1_1_1, 12_1_1_1 and 12_2_1_1.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("1_1_3_1", 15, 2)]
        public decimal W1_1_3_1
        {
            get
            {
                return this._1_1_3_1;
            }
            set
            {
                this._1_1_3_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("1_1_4", 15, 2)]
        public decimal W1_1_4
        {
            get
            {
                return this._1_1_4;
            }
            set
            {
                this._1_1_4 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("1_1_5", 15, 2)]
        public decimal W1_1_5
        {
            get
            {
                return this._1_1_5;
            }
            set
            {
                this._1_1_5 = value;
            }
        }

        /// <summary>
        /// W1_2 and its two children, 1_2_1 and 1_2_2, close section 1. The next property starts
        /// section 2.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("1_2", 15, 2)]
        public decimal W1_2
        {
            get
            {
                return this._1_2;
            }
            set
            {
                this._1_2 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("1_2_1", 15, 2)]
        public decimal W1_2_1
        {
            get
            {
                return this._1_2_1;
            }
            set
            {
                this._1_2_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("1_2_2", 15, 2)]
        public decimal W1_2_2
        {
            get
            {
                return this._1_2_2;
            }
            set
            {
                this._1_2_2 = value;
            }
        }

        /// <summary>
        /// Section 2 has two branches. The first, 2_1, has 2_1_1 (with 2_1_1_1), 2_1_2, and 2_1_3
        /// (with 2_1_3_1) beneath it; the second, 2_2, has no children.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("2", 15, 2)]
        public decimal W2
        {
            get
            {
                return this._2;
            }
            set
            {
                this._2 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("2_1", 15, 2)]
        public decimal W2_1
        {
            get
            {
                return this._2_1;
            }
            set
            {
                this._2_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("2_1_1", 15, 2)]
        public decimal W2_1_1
        {
            get
            {
                return this._2_1_1;
            }
            set
            {
                this._2_1_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("2_1_1_1", 15, 2)]
        public decimal W2_1_1_1
        {
            get
            {
                return this._2_1_1_1;
            }
            set
            {
                this._2_1_1_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("2_1_2", 15, 2)]
        public decimal W2_1_2
        {
            get
            {
                return this._2_1_2;
            }
            set
            {
                this._2_1_2 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("2_1_3", 15, 2)]
        public decimal W2_1_3
        {
            get
            {
                return this._2_1_3;
            }
            set
            {
                this._2_1_3 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("2_1_3_1", 15, 2)]
        public decimal W2_1_3_1
        {
            get
            {
                return this._2_1_3_1;
            }
            set
            {
                this._2_1_3_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("2_2", 15, 2)]
        public decimal W2_2
        {
            get
            {
                return this._2_2;
            }
            set
            {
                this._2_2 = value;
            }
        }

        /// <summary>
        /// W3 has no sub-columns, and its property name is simply W plus the label 3. An unset W3
        /// exports as whatever 0m becomes.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("3", 15, 2)]
        public decimal W3
        {
            get
            {
                return this._3;
            }
            set
            {
                this._3 = value;
            }
        }

        /// <summary>
        /// Section 4 has four branches, 4_1 through 4_4, and each one has a single child ending in
        /// _1. The pattern runs 4_1, 4_1_1, 4_2, 4_2_1, and so on.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("4", 15, 2)]
        public decimal W4
        {
            get
            {
                return this._4;
            }
            set
            {
                this._4 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("4_1", 15, 2)]
        public decimal W4_1
        {
            get
            {
                return this._4_1;
            }
            set
            {
                this._4_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("4_1_1", 15, 2)]
        public decimal W4_1_1
        {
            get
            {
                return this._4_1_1;
            }
            set
            {
                this._4_1_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("4_2", 15, 2)]
        public decimal W4_2
        {
            get
            {
                return this._4_2;
            }
            set
            {
                this._4_2 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("4_2_1", 15, 2)]
        public decimal W4_2_1
        {
            get
            {
                return this._4_2_1;
            }
            set
            {
                this._4_2_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("4_3", 15, 2)]
        public decimal W4_3
        {
            get
            {
                return this._4_3;
            }
            set
            {
                this._4_3 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("4_3_1", 15, 2)]
        public decimal W4_3_1
        {
            get
            {
                return this._4_3_1;
            }
            set
            {
                this._4_3_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("4_4", 15, 2)]
        public decimal W4_4
        {
            get
            {
                return this._4_4;
            }
            set
            {
                this._4_4 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("4_4_1", 15, 2)]
        public decimal W4_4_1
        {
            get
            {
                return this._4_4_1;
            }
            set
            {
                this._4_4_1 = value;
            }
        }

        /// <summary>
        /// Section 5 nests three deep under 5_1: 5_1, then 5_1_1, then 5_1_1_1. It ends with 5_2.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("5", 15, 2)]
        public decimal W5
        {
            get
            {
                return this._5;
            }
            set
            {
                this._5 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("5_1", 15, 2)]
        public decimal W5_1
        {
            get
            {
                return this._5_1;
            }
            set
            {
                this._5_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("5_1_1", 15, 2)]
        public decimal W5_1_1
        {
            get
            {
                return this._5_1_1;
            }
            set
            {
                this._5_1_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("5_1_1_1", 15, 2)]
        public decimal W5_1_1_1
        {
            get
            {
                return this._5_1_1_1;
            }
            set
            {
                this._5_1_1_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("5_2", 15, 2)]
        public decimal W5_2
        {
            get
            {
                return this._5_2;
            }
            set
            {
                this._5_2 = value;
            }
        }

        /// <summary>
        /// Section 6 holds 6_1 (with child 6_1_1), 6_2 and 6_3.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("6", 15, 2)]
        public decimal W6
        {
            get
            {
                return this._6;
            }
            set
            {
                this._6 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("6_1", 15, 2)]
        public decimal W6_1
        {
            get
            {
                return this._6_1;
            }
            set
            {
                this._6_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("6_1_1", 15, 2)]
        public decimal W6_1_1
        {
            get
            {
                return this._6_1_1;
            }
            set
            {
                this._6_1_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("6_2", 15, 2)]
        public decimal W6_2
        {
            get
            {
                return this._6_2;
            }
            set
            {
                this._6_2 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("6_3", 15, 2)]
        public decimal W6_3
        {
            get
            {
                return this._6_3;
            }
            set
            {
                this._6_3 = value;
            }
        }

        /// <summary>
        /// Like W3, W7 stands alone with no children.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("7", 15, 2)]
        public decimal W7
        {
            get
            {
                return this._7;
            }
            set
            {
                this._7 = value;
            }
        }

        /// <summary>
        /// Section 8 has two leaf children, 8_1 and 8_2.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("8", 15, 2)]
        public decimal W8
        {
            get
            {
                return this._8;
            }
            set
            {
                this._8 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("8_1", 15, 2)]
        public decimal W8_1
        {
            get
            {
                return this._8_1;
            }
            set
            {
                this._8_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("8_2", 15, 2)]
        public decimal W8_2
        {
            get
            {
                return this._8_2;
            }
            set
            {
                this._8_2 = value;
            }
        }

        /// <summary>
        /// Section 9 is the widest single-level run, with 9_1 through 9_8. Only 9_7 and 9_8 have
        /// children, 9_7_1 and 9_8_1.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("9", 15, 2)]
        public decimal W9
        {
            get
            {
                return this._9;
            }
            set
            {
                this._9 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("9_1", 15, 2)]
        public decimal W9_1
        {
            get
            {
                return this._9_1;
            }
            set
            {
                this._9_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("9_2", 15, 2)]
        public decimal W9_2
        {
            get
            {
                return this._9_2;
            }
            set
            {
                this._9_2 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("9_3", 15, 2)]
        public decimal W9_3
        {
            get
            {
                return this._9_3;
            }
            set
            {
                this._9_3 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("9_4", 15, 2)]
        public decimal W9_4
        {
            get
            {
                return this._9_4;
            }
            set
            {
                this._9_4 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("9_5", 15, 2)]
        public decimal W9_5
        {
            get
            {
                return this._9_5;
            }
            set
            {
                this._9_5 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("9_6", 15, 2)]
        public decimal W9_6
        {
            get
            {
                return this._9_6;
            }
            set
            {
                this._9_6 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("9_7", 15, 2)]
        public decimal W9_7
        {
            get
            {
                return this._9_7;
            }
            set
            {
                this._9_7 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("9_7_1", 15, 2)]
        public decimal W9_7_1
        {
            get
            {
                return this._9_7_1;
            }
            set
            {
                this._9_7_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("9_8", 15, 2)]
        public decimal W9_8
        {
            get
            {
                return this._9_8;
            }
            set
            {
                this._9_8 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("9_8_1", 15, 2)]
        public decimal W9_8_1
        {
            get
            {
                return this._9_8_1;
            }
            set
            {
                this._9_8_1 = value;
            }
        }

        /// <summary>
        /// Section 10 has one child, 10_1.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("10", 15, 2)]
        public decimal W10
        {
            get
            {
                return this._10;
            }
            set
            {
                this._10 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("10_1", 15, 2)]
        public decimal W10_1
        {
            get
            {
                return this._10_1;
            }
            set
            {
                this._10_1 = value;
            }
        }

        /// <summary>
        /// Section 11 runs from 11_1 to 11_6, and 11_3 has two children, 11_3_1 and 11_3_2.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("11", 15, 2)]
        public decimal W11
        {
            get
            {
                return this._11;
            }
            set
            {
                this._11 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("11_1", 15, 2)]
        public decimal W11_1
        {
            get
            {
                return this._11_1;
            }
            set
            {
                this._11_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("11_2", 15, 2)]
        public decimal W11_2
        {
            get
            {
                return this._11_2;
            }
            set
            {
                this._11_2 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("11_3", 15, 2)]
        public decimal W11_3
        {
            get
            {
                return this._11_3;
            }
            set
            {
                this._11_3 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("11_3_1", 15, 2)]
        public decimal W11_3_1
        {
            get
            {
                return this._11_3_1;
            }
            set
            {
                this._11_3_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("11_3_2", 15, 2)]
        public decimal W11_3_2
        {
            get
            {
                return this._11_3_2;
            }
            set
            {
                this._11_3_2 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("11_4", 15, 2)]
        public decimal W11_4
        {
            get
            {
                return this._11_4;
            }
            set
            {
                this._11_4 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("11_5", 15, 2)]
        public decimal W11_5
        {
            get
            {
                return this._11_5;
            }
            set
            {
                this._11_5 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("11_6", 15, 2)]
        public decimal W11_6
        {
            get
            {
                return this._11_6;
            }
            set
            {
                this._11_6 = value;
            }
        }

        /// <summary>
        /// Section 12 has four branches. 12_1 and 12_2 each go down to a four-level label (12_1_1_1
        /// and 12_2_1_1), while 12_3 and 12_4 each have two leaves.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("12", 15, 2)]
        public decimal W12
        {
            get
            {
                return this._12;
            }
            set
            {
                this._12 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("12_1", 15, 2)]
        public decimal W12_1
        {
            get
            {
                return this._12_1;
            }
            set
            {
                this._12_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("12_1_1", 15, 2)]
        public decimal W12_1_1
        {
            get
            {
                return this._12_1_1;
            }
            set
            {
                this._12_1_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("12_1_1_1", 15, 2)]
        public decimal W12_1_1_1
        {
            get
            {
                return this._12_1_1_1;
            }
            set
            {
                this._12_1_1_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("12_2", 15, 2)]
        public decimal W12_2
        {
            get
            {
                return this._12_2;
            }
            set
            {
                this._12_2 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("12_2_1", 15, 2)]
        public decimal W12_2_1
        {
            get
            {
                return this._12_2_1;
            }
            set
            {
                this._12_2_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("12_2_1_1", 15, 2)]
        public decimal W12_2_1_1
        {
            get
            {
                return this._12_2_1_1;
            }
            set
            {
                this._12_2_1_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("12_3", 15, 2)]
        public decimal W12_3
        {
            get
            {
                return this._12_3;
            }
            set
            {
                this._12_3 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("12_3_1", 15, 2)]
        public decimal W12_3_1
        {
            get
            {
                return this._12_3_1;
            }
            set
            {
                this._12_3_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("12_3_2", 15, 2)]
        public decimal W12_3_2
        {
            get
            {
                return this._12_3_2;
            }
            set
            {
                this._12_3_2 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("12_4", 15, 2)]
        public decimal W12_4
        {
            get
            {
                return this._12_4;
            }
            set
            {
                this._12_4 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("12_4_1", 15, 2)]
        public decimal W12_4_1
        {
            get
            {
                return this._12_4_1;
            }
            set
            {
                this._12_4_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("12_4_2", 15, 2)]
        public decimal W12_4_2
        {
            get
            {
                return this._12_4_2;
            }
            set
            {
                this._12_4_2 = value;
            }
        }

        /// <summary>
        /// Section 13 is flat: 13_1 through 13_7, with no deeper labels.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("13", 15, 2)]
        public decimal W13
        {
            get
            {
                return this._13;
            }
            set
            {
                this._13 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("13_1", 15, 2)]
        public decimal W13_1
        {
            get
            {
                return this._13_1;
            }
            set
            {
                this._13_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("13_2", 15, 2)]
        public decimal W13_2
        {
            get
            {
                return this._13_2;
            }
            set
            {
                this._13_2 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("13_3", 15, 2)]
        public decimal W13_3
        {
            get
            {
                return this._13_3;
            }
            set
            {
                this._13_3 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("13_4", 15, 2)]
        public decimal W13_4
        {
            get
            {
                return this._13_4;
            }
            set
            {
                this._13_4 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("13_5", 15, 2)]
        public decimal W13_5
        {
            get
            {
                return this._13_5;
            }
            set
            {
                this._13_5 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("13_6", 15, 2)]
        public decimal W13_6
        {
            get
            {
                return this._13_6;
            }
            set
            {
                this._13_6 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("13_7", 15, 2)]
        public decimal W13_7
        {
            get
            {
                return this._13_7;
            }
            set
            {
                this._13_7 = value;
            }
        }

        /// <summary>
        /// Section 14 is the last section. It holds 14_1, 14_2, 14_3 with three children, and 14_4.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("14", 15, 2)]
        public decimal W14
        {
            get
            {
                return this._14;
            }
            set
            {
                this._14 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("14_1", 15, 2)]
        public decimal W14_1
        {
            get
            {
                return this._14_1;
            }
            set
            {
                this._14_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("14_2", 15, 2)]
        public decimal W14_2
        {
            get
            {
                return this._14_2;
            }
            set
            {
                this._14_2 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("14_3", 15, 2)]
        public decimal W14_3
        {
            get
            {
                return this._14_3;
            }
            set
            {
                this._14_3 = value;
            }
        }

        /// <summary>
        /// 14_3_1, 14_3_2 and 14_3_3 are the only three-child group beneath a second-level label in
        /// section 14.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("14_3_1", 15, 2)]
        public decimal W14_3_1
        {
            get
            {
                return this._14_3_1;
            }
            set
            {
                this._14_3_1 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("14_3_2", 15, 2)]
        public decimal W14_3_2
        {
            get
            {
                return this._14_3_2;
            }
            set
            {
                this._14_3_2 = value;
            }
        }

        [Flex.Export.Dbf.ExportAsNumericColumn("14_3_3", 15, 2)]
        public decimal W14_3_3
        {
            get
            {
                return this._14_3_3;
            }
            set
            {
                this._14_3_3 = value;
            }
        }

        /// <summary>
        /// W14_4 is the last column declared. Adding a column means adding three things that agree
        /// with each other: a private field, a W-prefixed property, and an attribute whose string
        /// holds the label.
        /// </summary>
        [Flex.Export.Dbf.ExportAsNumericColumn("14_4", 15, 2)]
        public decimal W14_4
        {
            get
            {
                return this._14_4;
            }
            set
            {
                this._14_4 = value;
            }
        }
    }
}
