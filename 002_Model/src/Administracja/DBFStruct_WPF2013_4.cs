/*
 * Holds one record for a DBF export: eight text values and a long run of decimal values, each
 * exposed as a property tagged with an attribute from Flex.Export.Dbf that gives a column name and
 * its sizes. The class does no work of its own, since every property is a plain get and set over
 * one private field. Whatever fills an instance decides the values, and whatever reads the
 * attributes through reflection decides how they are laid out. Text columns carry individual
 * widths, while every numeric column passes the same pair of numbers, 15 and 2. No member links
 * one value to another, so figures numbered as sub-items are stored apart from their parent.
 */
using Flex.Export.Dbf;

namespace Model.Administracja
{
    /// <summary>
    /// A top-level class with no access modifier is internal, so only code in the same assembly can
    /// name or create it. Deriving from Field_NAZWAJST lets an instance be passed wherever that
    /// base type is expected.
    /// </summary>
    class DBFStruct_WPF2013_4:Field_NAZWAJST
    {
		    /// <summary>
		    /// These are the backing fields for the text columns. Strings are reference types, so
		    /// any of REGON, WK, PK, GK, GT, PT, KODMSWIA or ROK whose setter is never called holds
		    /// null rather than an empty string.
		    /// </summary>
		    private string _regon;
        private string _wk;
        private string _pk;
        private string _gk;
        private string _gt;
        private string _pt;
        /// <summary>
        /// This field is spelled in upper case, unlike its neighbours. Only the KODMSWIA property
        /// reads or writes it, so renaming it touches just that getter and setter.
        /// </summary>
        private string _KODMSWIA;
        private string _rok;
        /// <summary>
        /// Decimal fields start at 0m, so a numeric column whose setter is never called still holds
        /// zero rather than being absent. Each name starts with an underscore because a C#
        /// identifier cannot begin with a digit. The digits that follow match the column name of
        /// the wrapping property, so _2_1_3_1 sits behind W2_1_3_1 and column "2_1_3_1".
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
        /// <summary>
        /// The fields follow the same numbering as the columns: top-level numbers 1 to 15, with
        /// sub-numbers joined by underscores. Depth reaches five parts only in _2_1_3_1_1 and
        /// _2_1_3_1_2.
        /// </summary>
        private decimal _2;
        private decimal _2_1;
        private decimal _2_1_1;
        private decimal _2_1_1_1;
        private decimal _2_1_2;
        private decimal _2_1_3;
        private decimal _2_1_3_1;
        private decimal _2_1_3_1_1;
        private decimal _2_1_3_1_2;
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
        private decimal _5_1_1_2;
        private decimal _5_1_1_3;
        private decimal _5_2;
        private decimal _6;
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
        private decimal _9_6_1;
        private decimal _9_7;
        private decimal _9_7_1;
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
        private decimal _12_5;
        private decimal _12_5_1;
        private decimal _12_6;
        private decimal _12_6_1;
        private decimal _12_7;
        private decimal _12_7_1;
        private decimal _12_8;
        private decimal _12_8_1;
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
        private decimal _15;
        private decimal _15_1;
        private decimal _15_1_1;
        private decimal _15_2;
        
      
      /// <summary>
      /// REGON declares width 14, but the setter stores whatever string arrives. A 20-character
      /// value is kept whole in the field, and nothing in this class compares a length with that
      /// width.
      /// </summary>
      [ExportAsCharacterColumn("REGON", 14)]
        public string REGON
        {
            get { return this._regon; }
            set { this._regon = value; }
        }
      /// <summary>
      /// WK, PK, GK, GT and PT each declare width 2. As with REGON, the setters neither pad nor
      /// cut, so a one-character value such as "5" stays "5" in the object.
      /// </summary>
      [ExportAsCharacterColumn("WK", 2)]
        public string WK
        {
            get { return this._wk; }
            set { this._wk = value; }
        }
      [ExportAsCharacterColumn("PK", 2)]
        public string PK
        {
            get { return this._pk; }
            set { this._pk = value; }
        }
      [ExportAsCharacterColumn("GK", 2)]
        public string GK
        {
            get { return this._gk; }
            set { this._gk = value; }
        }
      [ExportAsCharacterColumn("GT", 2)]
        public string GT
        {
            get { return this._gt; }
            set { this._gt = value; }
        }
      [ExportAsCharacterColumn("PT", 2)]
        public string PT
        {
            get { return this._pt; }
            set { this._pt = value; }
        }
      /// <summary>
      /// KODMSWIA declares width 4 and, like the other text properties, accepts any string,
      /// including null.
      /// </summary>
      [ExportAsCharacterColumn("KODMSWIA", 4)]
        public string KODMSWIA
        {
            get { return this._KODMSWIA; }
            set { this._KODMSWIA = value; }
        }
      /// <summary>
      /// ROK is held as text, not as a number, and at width 50 it is the widest text column here.
      /// Any string, or null, passes through the setter unchanged.
      /// </summary>
      [ExportAsCharacterColumn("ROK", 50)]
        public string ROK
        {
            get { return this._rok; }
            set { this._rok = value; }
        }
      /// <summary>
      /// A C# property name cannot start with a digit, so each numeric property puts W before its
      /// column name: W1 maps to "1" and W1_1 to "1_1". The attribute arguments are constants
      /// stored in metadata, so reading them takes reflection over the property rather than a call
      /// on an instance.
      /// </summary>
      [ExportAsNumericColumn("1", 15, 2)]
        public decimal W1
        {
            get { return this._1; }
            set { this._1 = value; }
        }
      /// <summary>
      /// "1_1" and "1" only share a prefix. No getter or setter sums or checks child values, so
      /// after setting W1_1 to 5 and W1_2 to 3, W1 still holds whatever was assigned to it, or 0 if
      /// nothing was.
      /// </summary>
      [ExportAsNumericColumn("1_1", 15, 2)]
        public decimal W1_1
        {
            get { return this._1_1; }
            set { this._1_1 = value; }
        }
      [ExportAsNumericColumn("1_1_1", 15, 2)]
        public decimal W1_1_1
        {
            get { return this._1_1_1; }
            set { this._1_1_1 = value; }
        }
      [ExportAsNumericColumn("1_1_2", 15, 2)]
        public decimal W1_1_2
        {
            get { return this._1_1_2; }
            set { this._1_1_2 = value; }
        }
      /// <summary>
      /// W1_1_3 and W1_1_3_1 are separate columns with separate fields. Assigning one leaves the
      /// other as it was.
      /// </summary>
      [ExportAsNumericColumn("1_1_3", 15, 2)]
        public decimal W1_1_3
        {
            get { return this._1_1_3; }
            set { this._1_1_3 = value; }
        }
      [ExportAsNumericColumn("1_1_3_1", 15, 2)]
        public decimal W1_1_3_1
        {
            get { return this._1_1_3_1; }
            set { this._1_1_3_1 = value; }
        }
      [ExportAsNumericColumn("1_1_4", 15, 2)]
        public decimal W1_1_4
        {
            get { return this._1_1_4; }
            set { this._1_1_4 = value; }
        }
      /// <summary>
      /// The setters do not round. Assigning 12.345m keeps 12.345m in the field, so the 2 in the
      /// attribute has no effect on what this object stores.
      /// </summary>
      [ExportAsNumericColumn("1_1_5", 15, 2)]
        public decimal W1_1_5
        {
            get { return this._1_1_5; }
            set { this._1_1_5 = value; }
        }
      
      
      /// <summary>
      /// The "1_2" branch follows the whole "1_1" branch, so the declaration order tracks the
      /// numbering rather than grouping properties by depth.
      /// </summary>
      [ExportAsNumericColumn("1_2", 15, 2)]
        public decimal W1_2
        {
            get { return this._1_2; }
            set { this._1_2 = value; }
        }
      [ExportAsNumericColumn("1_2_1", 15, 2)]
        public decimal W1_2_1
        {
            get { return this._1_2_1; }
            set { this._1_2_1 = value; }
        }
      [ExportAsNumericColumn("1_2_2", 15, 2)]
        public decimal W1_2_2
        {
            get { return this._1_2_2; }
            set { this._1_2_2 = value; }
        }
     
     
     
      /// <summary>
      /// Column "2" opens the deepest branch in the class. Its sub-columns run down to five-part
      /// names under "2_1_3_1".
      /// </summary>
      [ExportAsNumericColumn("2", 15, 2)]
        public decimal W2
        {
            get { return this._2; }
            set { this._2 = value; }
        }
      [ExportAsNumericColumn("2_1", 15, 2)]
        public decimal W2_1
        {
            get { return this._2_1; }
            set { this._2_1 = value; }
        }
      [ExportAsNumericColumn("2_1_1", 15, 2)]
        public decimal W2_1_1
        {
            get { return this._2_1_1; }
            set { this._2_1_1 = value; }
        }
      /// <summary>
      /// "2_1_1_1" is the only child of "2_1_1". Like every numeric column here, it is stored on
      /// its own and not derived from its parent.
      /// </summary>
      [ExportAsNumericColumn("2_1_1_1", 15, 2)]
        public decimal W2_1_1_1
        {
            get { return this._2_1_1_1; }
            set { this._2_1_1_1 = value; }
        }
     
      [ExportAsNumericColumn("2_1_2", 15, 2)]
        public decimal W2_1_2
        {
            get { return this._2_1_2; }
            set { this._2_1_2 = value; }
        }
      [ExportAsNumericColumn("2_1_3", 15, 2)]
        public decimal W2_1_3
        {
            get { return this._2_1_3; }
            set { this._2_1_3 = value; }
        }
      [ExportAsNumericColumn("2_1_3_1", 15, 2)]
        public decimal W2_1_3_1
        {
            get { return this._2_1_3_1; }
            set { this._2_1_3_1 = value; }
        }
      /// <summary>
      /// "2_1_3_1_1" and "2_1_3_1_2" are nine characters long, the longest column names in the
      /// class. Every other name is shorter, with the text column KODMSWIA at eight.
      /// </summary>
      [ExportAsNumericColumn("2_1_3_1_1", 15, 2)]
        public decimal W2_1_3_1_1
        {
            get { return this._2_1_3_1_1; }
            set { this._2_1_3_1_1 = value; }
        }
      [ExportAsNumericColumn("2_1_3_1_2", 15, 2)]
        public decimal W2_1_3_1_2
        {
            get { return this._2_1_3_1_2; }
            set { this._2_1_3_1_2 = value; }
        }
      /// <summary>
      /// "2_2" comes after the five-part names, closing the "2" branch before "3" starts.
      /// </summary>
      [ExportAsNumericColumn("2_2", 15, 2)]
        public decimal W2_2
        {
            get { return this._2_2; }
            set { this._2_2 = value; }
        }
     
     
     /// <summary>
     /// W3 has no sub-columns. It is a single value with the same 15 and 2 sizes as the rest.
     /// </summary>
     [ExportAsNumericColumn("3", 15, 2)]
        public decimal W3
        {
            get { return this._3; }
            set { this._3 = value; }
        }
      /// <summary>
      /// The "4" branch has four children, "4_1" to "4_4", and each of them has exactly one child
      /// of its own, "4_n_1".
      /// </summary>
      [ExportAsNumericColumn("4", 15, 2)]
        public decimal W4
        {
            get { return this._4; }
            set { this._4 = value; }
        }
      [ExportAsNumericColumn("4_1", 15, 2)]
        public decimal W4_1
        {
            get { return this._4_1; }
            set { this._4_1 = value; }
        }
      [ExportAsNumericColumn("4_1_1", 15, 2)]
        public decimal W4_1_1
        {
            get { return this._4_1_1; }
            set { this._4_1_1 = value; }
        }
     
      /// <summary>
      /// Each "4_n" and "4_n_1" pair is held in two unrelated fields. Setting W4_2 to 10 leaves
      /// W4_2_1 at its previous value.
      /// </summary>
      [ExportAsNumericColumn("4_2", 15, 2)]
        public decimal W4_2
        {
            get { return this._4_2; }
            set { this._4_2 = value; }
        }
      [ExportAsNumericColumn("4_2_1", 15, 2)]
        public decimal W4_2_1
        {
            get { return this._4_2_1; }
            set { this._4_2_1 = value; }
        }
      [ExportAsNumericColumn("4_3", 15, 2)]
        public decimal W4_3
        {
            get { return this._4_3; }
            set { this._4_3 = value; }
        }
      [ExportAsNumericColumn("4_3_1", 15, 2)]
        public decimal W4_3_1
        {
            get { return this._4_3_1; }
            set { this._4_3_1 = value; }
        }
     
      [ExportAsNumericColumn("4_4", 15, 2)]
        public decimal W4_4
        {
            get { return this._4_4; }
            set { this._4_4 = value; }
        }
      [ExportAsNumericColumn("4_4_1", 15, 2)]
        public decimal W4_4_1
        {
            get { return this._4_4_1; }
            set { this._4_4_1 = value; }
        }
      /// <summary>
      /// The "5" branch goes three parts deep under "5_1_1", then returns to "5_2".
      /// </summary>
      [ExportAsNumericColumn("5", 15, 2)]
        public decimal W5
        {
            get { return this._5; }
            set { this._5 = value; }
        }
      [ExportAsNumericColumn("5_1", 15, 2)]
        public decimal W5_1
        {
            get { return this._5_1; }
            set { this._5_1 = value; }
        }
      [ExportAsNumericColumn("5_1_1", 15, 2)]
        public decimal W5_1_1
        {
            get { return this._5_1_1; }
            set { this._5_1_1 = value; }
        }
     
      /// <summary>
      /// W5_1_1_1 to W5_1_1_3 are three siblings under "5_1_1". Nothing here requires them to add
      /// up to W5_1_1.
      /// </summary>
      [ExportAsNumericColumn("5_1_1_1", 15, 2)]
        public decimal W5_1_1_1
        {
            get { return this._5_1_1_1; }
            set { this._5_1_1_1 = value; }
        }
     
      [ExportAsNumericColumn("5_1_1_2", 15, 2)]
        public decimal W5_1_1_2
        {
            get { return this._5_1_1_2; }
            set { this._5_1_1_2 = value; }
        }
      [ExportAsNumericColumn("5_1_1_3", 15, 2)]
        public decimal W5_1_1_3
        {
            get { return this._5_1_1_3; }
            set { this._5_1_1_3 = value; }
        }
      /// <summary>
      /// "5_2" is declared after "5_1_1_3", matching the numbering order rather than depth.
      /// </summary>
      [ExportAsNumericColumn("5_2", 15, 2)]
        public decimal W5_2
        {
            get { return this._5_2; }
            set { this._5_2 = value; }
        }
      /// <summary>
      /// W6 and W7 stand alone, with no numbered children.
      /// </summary>
      [ExportAsNumericColumn("6", 15, 2)]
        public decimal W6
        {
            get { return this._6; }
            set { this._6 = value; }
        }
     
     
     [ExportAsNumericColumn("7", 15, 2)]
        public decimal W7
        {
            get { return this._7; }
            set { this._7 = value; }
        }
      /// <summary>
      /// The "8" branch has two flat children, "8_1" and "8_2".
      /// </summary>
      [ExportAsNumericColumn("8", 15, 2)]
        public decimal W8
        {
            get { return this._8; }
            set { this._8 = value; }
        }
      [ExportAsNumericColumn("8_1", 15, 2)]
        public decimal W8_1
        {
            get { return this._8_1; }
            set { this._8_1 = value; }
        }
      [ExportAsNumericColumn("8_2", 15, 2)]
        public decimal W8_2
        {
            get { return this._8_2; }
            set { this._8_2 = value; }
        }
      /// <summary>
      /// The "9" branch has seven children, "9_1" to "9_7". Of these, only "9_6" and "9_7" carry a
      /// further level.
      /// </summary>
      [ExportAsNumericColumn("9", 15, 2)]
        public decimal W9
        {
            get { return this._9; }
            set { this._9 = value; }
        }
      [ExportAsNumericColumn("9_1", 15, 2)]
        public decimal W9_1
        {
            get { return this._9_1; }
            set { this._9_1 = value; }
        }
     
      [ExportAsNumericColumn("9_2", 15, 2)]
        public decimal W9_2
        {
            get { return this._9_2; }
            set { this._9_2 = value; }
        }
      [ExportAsNumericColumn("9_3", 15, 2)]
        public decimal W9_3
        {
            get { return this._9_3; }
            set { this._9_3 = value; }
        }
      [ExportAsNumericColumn("9_4", 15, 2)]
        public decimal W9_4
        {
            get { return this._9_4; }
            set { this._9_4 = value; }
        }
      [ExportAsNumericColumn("9_5", 15, 2)]
        public decimal W9_5
        {
            get { return this._9_5; }
            set { this._9_5 = value; }
        }
      
      /// <summary>
      /// "9_6_1" and "9_7_1" are one-level children. As elsewhere, each property reads and writes
      /// only the field with its own suffix.
      /// </summary>
      [ExportAsNumericColumn("9_6", 15, 2)]
        public decimal W9_6
        {
            get { return this._9_6; }
            set { this._9_6 = value; }
        }
     
      [ExportAsNumericColumn("9_6_1", 15, 2)]
        public decimal W9_6_1
        {
            get { return this._9_6_1; }
            set { this._9_6_1 = value; }
        }
     
      [ExportAsNumericColumn("9_7", 15, 2)]
        public decimal W9_7
        {
            get { return this._9_7; }
            set { this._9_7 = value; }
        }
     
      [ExportAsNumericColumn("9_7_1", 15, 2)]
        public decimal W9_7_1
        {
            get { return this._9_7_1; }
            set { this._9_7_1 = value; }
        }
      /// <summary>
      /// The "10" branch holds a single child, "10_1".
      /// </summary>
      [ExportAsNumericColumn("10", 15, 2)]
        public decimal W10
        {
            get { return this._10; }
            set { this._10 = value; }
        }
      [ExportAsNumericColumn("10_1", 15, 2)]
        public decimal W10_1
        {
            get { return this._10_1; }
            set { this._10_1 = value; }
        }
      /// <summary>
      /// The "11" branch has six children. Only "11_3" is split further, into "11_3_1" and
      /// "11_3_2".
      /// </summary>
      [ExportAsNumericColumn("11", 15, 2)]
        public decimal W11
        {
            get { return this._11; }
            set { this._11 = value; }
        }
      [ExportAsNumericColumn("11_1", 15, 2)]
        public decimal W11_1
        {
            get { return this._11_1; }
            set { this._11_1 = value; }
        }
     
      [ExportAsNumericColumn("11_2", 15, 2)]
        public decimal W11_2
        {
            get { return this._11_2; }
            set { this._11_2 = value; }
        }
      /// <summary>
      /// The decimal setters accept any decimal, including negative values and numbers far longer
      /// than 15 digits. No sign or range check is made in this class.
      /// </summary>
      [ExportAsNumericColumn("11_3", 15, 2)]
        public decimal W11_3
        {
            get { return this._11_3; }
            set { this._11_3 = value; }
        }
      [ExportAsNumericColumn("11_3_1", 15, 2)]
        public decimal W11_3_1
        {
            get { return this._11_3_1; }
            set { this._11_3_1 = value; }
        }
      [ExportAsNumericColumn("11_3_2", 15, 2)]
        public decimal W11_3_2
        {
            get { return this._11_3_2; }
            set { this._11_3_2 = value; }
        }
      [ExportAsNumericColumn("11_4", 15, 2)]
        public decimal W11_4
        {
            get { return this._11_4; }
            set { this._11_4 = value; }
        }
      [ExportAsNumericColumn("11_5", 15, 2)]
        public decimal W11_5
        {
            get { return this._11_5; }
            set { this._11_5 = value; }
        }
      [ExportAsNumericColumn("11_6", 15, 2)]
        public decimal W11_6
        {
            get { return this._11_6; }
            set { this._11_6 = value; }
        }
      /// <summary>
      /// The "12" branch is the largest, with eight children "12_1" to "12_8", most of them having
      /// sub-columns.
      /// </summary>
      [ExportAsNumericColumn("12", 15, 2)]
        public decimal W12
        {
            get { return this._12; }
            set { this._12 = value; }
        }
      [ExportAsNumericColumn("12_1", 15, 2)]
        public decimal W12_1
        {
            get { return this._12_1; }
            set { this._12_1 = value; }
        }
     
      [ExportAsNumericColumn("12_1_1", 15, 2)]
        public decimal W12_1_1
        {
            get { return this._12_1_1; }
            set { this._12_1_1 = value; }
        }
     
      /// <summary>
      /// "12_1_1_1" and "12_2_1_1" are four-part names, one level deeper than their "12_n_1"
      /// parents. They are stored separately, like all the others.
      /// </summary>
      [ExportAsNumericColumn("12_1_1_1", 15, 2)]
        public decimal W12_1_1_1
        {
            get { return this._12_1_1_1; }
            set { this._12_1_1_1 = value; }
        }
     
      [ExportAsNumericColumn("12_2", 15, 2)]
        public decimal W12_2
        {
            get { return this._12_2; }
            set { this._12_2 = value; }
        }
     
      [ExportAsNumericColumn("12_2_1", 15, 2)]
        public decimal W12_2_1
        {
            get { return this._12_2_1; }
            set { this._12_2_1 = value; }
        }
     
      [ExportAsNumericColumn("12_2_1_1", 15, 2)]
        public decimal W12_2_1_1
        {
            get { return this._12_2_1_1; }
            set { this._12_2_1_1 = value; }
        }
     
      [ExportAsNumericColumn("12_3", 15, 2)]
        public decimal W12_3
        {
            get { return this._12_3; }
            set { this._12_3 = value; }
        }
      /// <summary>
      /// "12_3" and "12_4" each have two children, while "12_5" to "12_8" each have one.
      /// </summary>
      [ExportAsNumericColumn("12_3_1", 15, 2)]
        public decimal W12_3_1
        {
            get { return this._12_3_1; }
            set { this._12_3_1 = value; }
        }
      [ExportAsNumericColumn("12_3_2", 15, 2)]
        public decimal W12_3_2
        {
            get { return this._12_3_2; }
            set { this._12_3_2 = value; }
        }
      [ExportAsNumericColumn("12_4", 15, 2)]
        public decimal W12_4
        {
            get { return this._12_4; }
            set { this._12_4 = value; }
        }
      [ExportAsNumericColumn("12_4_1", 15, 2)]
        public decimal W12_4_1
        {
            get { return this._12_4_1; }
            set { this._12_4_1 = value; }
        }
      [ExportAsNumericColumn("12_4_2", 15, 2)]
        public decimal W12_4_2
        {
            get { return this._12_4_2; }
            set { this._12_4_2 = value; }
        }
      [ExportAsNumericColumn("12_5", 15, 2)]
        public decimal W12_5
        {
            get { return this._12_5; }
            set { this._12_5 = value; }
        }
      [ExportAsNumericColumn("12_5_1", 15, 2)]
        public decimal W12_5_1
        {
            get { return this._12_5_1; }
            set { this._12_5_1 = value; }
        }
     
      [ExportAsNumericColumn("12_6", 15, 2)]
        public decimal W12_6
        {
            get { return this._12_6; }
            set { this._12_6 = value; }
        }
      [ExportAsNumericColumn("12_6_1", 15, 2)]
        public decimal W12_6_1
        {
            get { return this._12_6_1; }
            set { this._12_6_1 = value; }
        }
      [ExportAsNumericColumn("12_7", 15, 2)]
        public decimal W12_7
        {
            get { return this._12_7; }
            set { this._12_7 = value; }
        }
      [ExportAsNumericColumn("12_7_1", 15, 2)]
        public decimal W12_7_1
        {
            get { return this._12_7_1; }
            set { this._12_7_1 = value; }
        }
      [ExportAsNumericColumn("12_8", 15, 2)]
        public decimal W12_8
        {
            get { return this._12_8; }
            set { this._12_8 = value; }
        }
      [ExportAsNumericColumn("12_8_1", 15, 2)]
        public decimal W12_8_1
        {
            get { return this._12_8_1; }
            set { this._12_8_1 = value; }
        }
      /// <summary>
      /// The "13" branch is flat: seven children, "13_1" to "13_7", with no deeper levels.
      /// </summary>
      [ExportAsNumericColumn("13", 15, 2)]
        public decimal W13
        {
            get { return this._13; }
            set { this._13 = value; }
        }
      [ExportAsNumericColumn("13_1", 15, 2)]
        public decimal W13_1
        {
            get { return this._13_1; }
            set { this._13_1 = value; }
        }
      [ExportAsNumericColumn("13_2", 15, 2)]
        public decimal W13_2
        {
            get { return this._13_2; }
            set { this._13_2 = value; }
        }
      [ExportAsNumericColumn("13_3", 15, 2)]
        public decimal W13_3
        {
            get { return this._13_3; }
            set { this._13_3 = value; }
        }
     
      [ExportAsNumericColumn("13_4", 15, 2)]
        public decimal W13_4
        {
            get { return this._13_4; }
            set { this._13_4 = value; }
        }
      [ExportAsNumericColumn("13_5", 15, 2)]
        public decimal W13_5
        {
            get { return this._13_5; }
            set { this._13_5 = value; }
        }
      [ExportAsNumericColumn("13_6", 15, 2)]
        public decimal W13_6
        {
            get { return this._13_6; }
            set { this._13_6 = value; }
        }
      [ExportAsNumericColumn("13_7", 15, 2)]
        public decimal W13_7
        {
            get { return this._13_7; }
            set { this._13_7 = value; }
        }
      /// <summary>
      /// The "14" branch has four children, and only "14_3" is split further, into three.
      /// </summary>
      [ExportAsNumericColumn("14", 15, 2)]
        public decimal W14
        {
            get { return this._14; }
            set { this._14 = value; }
        }
      [ExportAsNumericColumn("14_1", 15, 2)]
        public decimal W14_1
        {
            get { return this._14_1; }
            set { this._14_1 = value; }
        }
     
      [ExportAsNumericColumn("14_2", 15, 2)]
        public decimal W14_2
        {
            get { return this._14_2; }
            set { this._14_2 = value; }
        }
     
      [ExportAsNumericColumn("14_3", 15, 2)]
        public decimal W14_3
        {
            get { return this._14_3; }
            set { this._14_3 = value; }
        }
     
      /// <summary>
      /// Assigning W14_3_1, W14_3_2 and W14_3_3 leaves W14_3 unchanged. Any total the export needs
      /// must be set on W14_3 directly.
      /// </summary>
      [ExportAsNumericColumn("14_3_1", 15, 2)]
        public decimal W14_3_1
        {
            get { return this._14_3_1; }
            set { this._14_3_1 = value; }
        }
     
      [ExportAsNumericColumn("14_3_2", 15, 2)]
        public decimal W14_3_2
        {
            get { return this._14_3_2; }
            set { this._14_3_2 = value; }
        }
     
      [ExportAsNumericColumn("14_3_3", 15, 2)]
        public decimal W14_3_3
        {
            get { return this._14_3_3; }
            set { this._14_3_3 = value; }
        }
     
     
      [ExportAsNumericColumn("14_4", 15, 2)]
        public decimal W14_4
        {
            get { return this._14_4; }
            set { this._14_4 = value; }
        }
     
     /// <summary>
     /// The "15" branch closes the class, with "15_1", its child "15_1_1", and "15_2". Adding a
     /// column means declaring a field, a property and an attribute together, with the names kept
     /// in step as they are throughout.
     /// </summary>
     [ExportAsNumericColumn("15", 15, 2)]
        public decimal W15
        {
            get { return this._15; }
            set { this._15 = value; }
        }
      [ExportAsNumericColumn("15_1", 15, 2)]
        public decimal W15_1
        {
            get { return this._15_1; }
            set { this._15_1 = value; }
        }
      [ExportAsNumericColumn("15_1_1", 15, 2)]
        public decimal W15_1_1
        {
            get { return this._15_1_1; }
            set { this._15_1_1 = value; }
        }
      [ExportAsNumericColumn("15_2", 15, 2)]
        public decimal W15_2
        {
            get { return this._15_2; }
            set { this._15_2 = value; }
        }
    }

  
}
