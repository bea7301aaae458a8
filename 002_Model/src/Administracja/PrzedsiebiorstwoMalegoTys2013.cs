/*
 * Declares two DBF record layouts, DBFStruct_PrzedsWPF2013_1 and DBFStruct_PrzedsWPF2013_2, which
 * share the same eight leading text columns and then differ in their amount columns. Both derive
 * from Field_NAZWAJST and consist only of auto-properties tagged with Flex.Export.Dbf column
 * attributes, so an instance is one row and the attributes give the column names and sizes. Every
 * amount column in both classes is numeric 15 with 2 decimals.
 */
using Model;
using Flex.Export.Dbf;
using ROW = Model.WnioskiRow;
using DB_ = Model.PrzedsiebiorstwoMalegoTysRow;

namespace Model.Administracja
{
    /// <summary>
    /// After the identifiers, the columns come in groups of three: a base name, then the same name
    /// with b appended, then with m appended (o, ob, om; 1a, 1ab, 1am). The list ends with 3 and 3b
    /// and has no 3m.
    /// </summary>
    class DBFStruct_PrzedsWPF2013_1 : Field_NAZWAJST
    {
        /// <summary>
        /// REGON is 14 characters, as in DBFStruct_Bskon_Aktywa, while the WK to PT codes below
        /// shrink to 2 characters.
        /// </summary>
        [ExportAsCharacterColumn("REGON", 14)]
        public string REGON
        {
            set;
            get;
        }

        [ExportAsCharacterColumn("WK", 2)]
        public string WK
        {
            set;
            get;
        }

        [ExportAsCharacterColumn("PK", 2)]
        public string PK
        {
            set;
            get;
        }

        [ExportAsCharacterColumn("GK", 2)]
        public string GK
        {
            set;
            get;
        }

        [ExportAsCharacterColumn("GT", 2)]
        public string GT
        {
            set;
            get;
        }

        [ExportAsCharacterColumn("PT", 2)]
        public string PT
        {
            set;
            get;
        }

        /// <summary>
        /// KODMSWIA is only 4 characters wide in this layout, so any code longer than that exceeds
        /// the column.
        /// </summary>
        [ExportAsCharacterColumn("KODMSWIA", 4)]
        public string KODMSWIA
        {
            set;
            get;
        }

        /// <summary>
        /// ROK gets 50 characters here, against 10 in DBFStruct_Bskon_Aktywa.
        /// </summary>
        [ExportAsCharacterColumn("ROK", 50)]
        public string ROK
        {
            set;
            get;
        }

        /// <summary>
        /// Each property name is its column name with W in front, because a C# identifier can't
        /// start with a digit as columns like 1a do; the attribute string keeps the real column
        /// name.
        /// </summary>
        [ExportAsNumericColumn("o", 15, 2)]
        public decimal Wo
        {
            set;
            get;
        }

        [ExportAsNumericColumn("ob", 15, 2)]
        public decimal Wob
        {
            set;
            get;
        }

        [ExportAsNumericColumn("om", 15, 2)]
        public decimal Wom
        {
            set;
            get;
        }

        [ExportAsNumericColumn("o1", 15, 2)]
        public decimal Wo1
        {
            set;
            get;
        }

        [ExportAsNumericColumn("o1b", 15, 2)]
        public decimal Wo1b
        {
            set;
            get;
        }

        [ExportAsNumericColumn("o1m", 15, 2)]
        public decimal Wo1m
        {
            set;
            get;
        }

        /// <summary>
        /// Width 15 with 2 decimals leaves 12 places before the point, so 999999999999.99 is the
        /// largest positive value that fits.
        /// </summary>
        [ExportAsNumericColumn("1a", 15, 2)]
        public decimal W1a
        {
            set;
            get;
        }

        [ExportAsNumericColumn("1ab", 15, 2)]
        public decimal W1ab
        {
            set;
            get;
        }

        [ExportAsNumericColumn("1am", 15, 2)]
        public decimal W1am
        {
            set;
            get;
        }

        [ExportAsNumericColumn("1b", 15, 2)]
        public decimal W1b
        {
            set;
            get;
        }

        [ExportAsNumericColumn("1bb", 15, 2)]
        public decimal W1bb
        {
            set;
            get;
        }

        [ExportAsNumericColumn("1bm", 15, 2)]
        public decimal W1bm
        {
            set;
            get;
        }

        [ExportAsNumericColumn("1c", 15, 2)]
        public decimal W1c
        {
            set;
            get;
        }

        [ExportAsNumericColumn("1cb", 15, 2)]
        public decimal W1cb
        {
            set;
            get;
        }

        [ExportAsNumericColumn("1cm", 15, 2)]
        public decimal W1cm
        {
            set;
            get;
        }

        /// <summary>
        /// W2, W2b and W2m follow the same base, b and m triple as the 1a to 1c groups.
        /// </summary>
        [ExportAsNumericColumn("2", 15, 2)]
        public decimal W2
        {
            set;
            get;
        }

        [ExportAsNumericColumn("2b", 15, 2)]
        public decimal W2b
        {
            set;
            get;
        }

        [ExportAsNumericColumn("2m", 15, 2)]
        public decimal W2m
        {
            set;
            get;
        }

        [ExportAsNumericColumn("3", 15, 2)]
        public decimal W3
        {
            set;
            get;
        }

        /// <summary>
        /// W3b is the last column of this layout, and no 3m column follows it.
        /// </summary>
        [ExportAsNumericColumn("3b", 15, 2)]
        public decimal W3b
        {
            set;
            get;
        }
    }

    /// <summary>
    /// Same identifier columns as DBFStruct_PrzedsWPF2013_1, but the amounts form a numbered
    /// hierarchy with underscores between levels: 1 with 1a and 1b, then 1_1, 1_2 and 1_3, each
    /// followed by its _1 and _2 children.
    /// </summary>
    class DBFStruct_PrzedsWPF2013_2 : Field_NAZWAJST
    {
        [ExportAsCharacterColumn("REGON", 14)]
        public string REGON
        {
            set;
            get;
        }

        [ExportAsCharacterColumn("WK", 2)]
        public string WK
        {
            set;
            get;
        }

        [ExportAsCharacterColumn("PK", 2)]
        public string PK
        {
            set;
            get;
        }

        [ExportAsCharacterColumn("GK", 2)]
        public string GK
        {
            set;
            get;
        }

        [ExportAsCharacterColumn("GT", 2)]
        public string GT
        {
            set;
            get;
        }

        [ExportAsCharacterColumn("PT", 2)]
        public string PT
        {
            set;
            get;
        }

        [ExportAsCharacterColumn("KODMSWIA", 4)]
        public string KODMSWIA
        {
            set;
            get;
        }

        [ExportAsCharacterColumn("ROK", 50)]
        public string ROK
        {
            set;
            get;
        }

        /// <summary>
        /// DBF field names and C# identifiers both allow underscores, so only the leading digit
        /// forces the W prefix on names like W1_1_1.
        /// </summary>
        [ExportAsNumericColumn("1", 15, 2)]
        public decimal W1
        {
            set;
            get;
        }

        [ExportAsNumericColumn("1a", 15, 2)]
        public decimal W1a
        {
            set;
            get;
        }

        [ExportAsNumericColumn("1b", 15, 2)]
        public decimal W1b
        {
            set;
            get;
        }

        /// <summary>
        /// Each of 1_1, 1_2 and 1_3 is followed by exactly two sub-columns, ending in _1 and _2.
        /// </summary>
        [ExportAsNumericColumn("1_1", 15, 2)]
        public decimal W1_1
        {
            set;
            get;
        }

        [ExportAsNumericColumn("1_1_1", 15, 2)]
        public decimal W1_1_1
        {
            set;
            get;
        }

        [ExportAsNumericColumn("1_1_2", 15, 2)]
        public decimal W1_1_2
        {
            set;
            get;
        }

        [ExportAsNumericColumn("1_2", 15, 2)]
        public decimal W1_2
        {
            set;
            get;
        }

        [ExportAsNumericColumn("1_2_1", 15, 2)]
        public decimal W1_2_1
        {
            set;
            get;
        }

        [ExportAsNumericColumn("1_2_2", 15, 2)]
        public decimal W1_2_2
        {
            set;
            get;
        }

        [ExportAsNumericColumn("1_3", 15, 2)]
        public decimal W1_3
        {
            set;
            get;
        }

        [ExportAsNumericColumn("1_3_1", 15, 2)]
        public decimal W1_3_1
        {
            set;
            get;
        }

        /// <summary>
        /// W1_3_2 is the last column; its five-character name is among the longest here and stays
        /// within the ten-character DBF field name limit.
        /// </summary>
        [ExportAsNumericColumn("1_3_2", 15, 2)]
        public decimal W1_3_2
        {
            set;
            get;
        }
    }
}
