/*
 * Describes one record shape for a DBF export as a flat set of typed properties, each tagged with
 * an attribute from Flex.Export.Dbf that gives a column name and sizing arguments. String
 * properties are tagged as character columns and carry identifiers and short codes. Decimal
 * properties are tagged as numeric columns whose names follow a nested numbering such as 1, 1_1
 * and 1_1_5_1. The attributes do nothing by themselves; they are metadata for whatever export code
 * reflects over this type. Every property passes straight through to a private backing field, so
 * the type holds values but computes nothing.
 */
namespace Model.Administracja
{
    using Flex.Export.Dbf;

    /// <summary>
    /// Internal, so only code in the same assembly can create or export it; everything declared
    /// here adds to the members inherited from Field_NAZWAJST.
    /// </summary>
    internal class DBFStruct_WPF2020 : Field_NAZWAJST
    {
        /// <summary>
        /// Backing fields for the character columns; as reference-type fields they start out null
        /// until a caller assigns them.
        /// </summary>
        private string _regon;
        private string _wk;
        private string _pk;
        private string _gk;
        private string _gt;
        private string _pt;
        private string _KODMSWIA;
        private string _podsprawna;
        private string _sr_7;
        private string _rok;
        /// <summary>
        /// Backing fields for the numeric columns; decimal fields default to 0, so any column a
        /// caller never sets still holds 0 rather than being absent.
        /// </summary>
        private decimal _1;
        private decimal _1_1;
        private decimal _1_1_1;
        private decimal _1_1_2;
        private decimal _1_1_3;
        private decimal _1_1_4;
        private decimal _1_1_5;
        private decimal _1_1_5_1;
        private decimal _1_2;
        private decimal _1_2_1;
        private decimal _1_2_2;
        private decimal _2;
        private decimal _2_1;
        private decimal _2_1_1;
        private decimal _2_1_2;
        private decimal _2_1_2_1;
        private decimal _2_1_3;
        private decimal _2_1_3_1;
        private decimal _2_1_3_2;
        private decimal _2_1_3_3;
        private decimal _2_2;
        private decimal _2_2_1;
        private decimal _2_2_1_1;
        private decimal _3;
        private decimal _3_1;
        private decimal _4;
        private decimal _4_1;
        private decimal _4_1_1;
        private decimal _4_2;
        private decimal _4_2_1;
        private decimal _4_3;
        private decimal _4_3_1;
        private decimal _4_4;
        private decimal _4_4_1;
        private decimal _4_5;
        private decimal _4_5_1;
        private decimal _5;
        private decimal _5_1;
        private decimal _5_1_1;
        private decimal _5_1_1_1;
        private decimal _5_1_1_2;
        private decimal _5_1_1_3;
        private decimal _5_1_1_3_1;
        private decimal _5_1_1_3_2;
        private decimal _5_1_1_3_3;
        private decimal _5_1_1_4;
        private decimal _5_2;
        private decimal _6;
        private decimal _6_1;
        private decimal _7;
        private decimal _7_1;
        private decimal _7_2;
        private decimal _8;
        private decimal _8_1;
        /// <summary>
        /// Three separate variants of 8_1, declared in the order 2020, 2026, 2023; nothing in this
        /// type derives one from another or from _8_1, so each must be set on its own.
        /// </summary>
        private decimal _8_1_vROD_2020;
        private decimal _8_1_vROD_2026;
        private decimal _8_1_vROD_2023;
        private decimal _8_2;
        /// <summary>
        /// Two variants of 8_2 that sit beside _8_2 with no link between them in code.
        /// </summary>
        private decimal _8_2_v2020;
        private decimal _8_2_v2026;
        private decimal _8_3;
        private decimal _8_3_1;
        private decimal _8_4;
        private decimal _8_4_1;
        /// <summary>
        /// Fields outside the plain numeric scheme; their properties use the column prefixes a15z
        /// and a7 instead of a bare number.
        /// </summary>
        private decimal _art15zoc_ZD;
        private decimal _art15zoc_8_1_ROD;
        private decimal _art15zoc_8_4;
        private decimal _art15zoc_8_4_1;
        private decimal _art7_1;
        private decimal _9;
        private decimal _9_1;
        private decimal _9_1_1;
        private decimal _9_1_1_1;
        private decimal _9_2;
        private decimal _9_2_1;
        private decimal _9_2_1_1;
        private decimal _9_3;
        private decimal _9_3_1;
        private decimal _9_3_1_1;
        private decimal _9_4;
        private decimal _9_4_1;
        private decimal _9_4_1_1;
        private decimal _10;
        private decimal _10_1;
        private decimal _10_1_1;
        private decimal _10_1_2;
        private decimal _10_2;
        private decimal _10_3;
        private decimal _10_4;
        private decimal _10_5;
        private decimal _10_6;
        private decimal _10_7;
        private decimal _10_7_1;
        private decimal _10_7_2;
        private decimal _10_7_2_1;
        private decimal _10_7_2_1_1;
        private decimal _10_7_3;
        private decimal _10_8;
        private decimal _10_9;
        private decimal _10_10;
        private decimal _10_11;
        private decimal _11;
        private decimal _11_1;
        private decimal _11_1_1;
        private decimal _11_2;
        private decimal _12;
        private decimal _12_1;
        private decimal _12_2;
        private decimal _12_3;

        /// <summary>
        /// The attribute supplies the column name explicitly, so renaming this property or its
        /// field would not change the exported column name "REGON".
        /// </summary>
        [ExportAsCharacterColumn("REGON", 14)]
        public string REGON { get => _regon; set => _regon = value; }

        /// <summary>
        /// WK, PK, GK, GT and PT are all two-wide character columns; the setters accept strings of
        /// any length, because nothing here trims, pads or checks them against the width given in
        /// the attribute.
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

        /// <summary>
        /// Column name and property name match here, while the backing field keeps the uppercase
        /// spelling _KODMSWIA, unlike its lowercase neighbours.
        /// </summary>
        [ExportAsCharacterColumn("KODMSWIA", 4)]
        public string KODMSWIA { get => _KODMSWIA; set => _KODMSWIA = value; }

        /// <summary>
        /// The backing field is spelled _podsprawna while the property and column are PODST_PRAWNA;
        /// only the attribute string decides the column name, so the field spelling has no effect
        /// on the export.
        /// </summary>
        [ExportAsCharacterColumn("PODST_PRAWNA", 5)]
        public string PODST_PRAWNA { get => _podsprawna; set => _podsprawna = value; }

        /// <summary>
        /// A one-wide character column; a caller passing a longer string gets no error from this
        /// setter.
        /// </summary>
        [ExportAsCharacterColumn("SR_7", 1)]
        public string SR_7 { get => _sr_7; set => _sr_7 = value; }

        /// <summary>
        /// ROK is a character column, not a numeric one, so a year or period is carried as text and
        /// is not range-checked here.
        /// </summary>
        [ExportAsCharacterColumn("ROK", 50)]
        public string ROK { get => _rok; set => _rok = value; }

        /// <summary>
        /// Numeric columns are named with a leading digit, which a C# identifier cannot have, so
        /// the properties add a W prefix while the attribute keeps the bare number, e.g. property
        /// W1 maps to column "1". Every numeric column in this type repeats the same arguments 15,
        /// 2.
        /// </summary>
        [ExportAsNumericColumn("1", 15, 2)]
        public decimal W1 { get => _1; set => _1 = value; }

        [ExportAsNumericColumn("1_1", 15, 2)]
        public decimal W1_1 { get => _1_1; set => _1_1 = value; }

        [ExportAsNumericColumn("1_1_1", 15, 2)]
        public decimal W1_1_1 { get => _1_1_1; set => _1_1_1 = value; }

        [ExportAsNumericColumn("1_1_2", 15, 2)]
        public decimal W1_1_2 { get => _1_1_2; set => _1_1_2 = value; }

        [ExportAsNumericColumn("1_1_3", 15, 2)]
        public decimal W1_1_3 { get => _1_1_3; set => _1_1_3 = value; }

        [ExportAsNumericColumn("1_1_4", 15, 2)]
        public decimal W1_1_4 { get => _1_1_4; set => _1_1_4 = value; }

        [ExportAsNumericColumn("1_1_5", 15, 2)]
        public decimal W1_1_5 { get => _1_1_5; set => _1_1_5 = value; }

        [ExportAsNumericColumn("1_1_5_1", 15, 2)]
        public decimal W1_1_5_1 { get => _1_1_5_1; set => _1_1_5_1 = value; }

        [ExportAsNumericColumn("1_2", 15, 2)]
        public decimal W1_2 { get => _1_2; set => _1_2 = value; }

        [ExportAsNumericColumn("1_2_1", 15, 2)]
        public decimal W1_2_1 { get => _1_2_1; set => _1_2_1 = value; }

        [ExportAsNumericColumn("1_2_2", 15, 2)]
        public decimal W1_2_2 { get => _1_2_2; set => _1_2_2 = value; }

        /// <summary>
        /// Section 2 nests to a fourth level with 2_1_2_1 and 2_1_3_1 to 2_1_3_3; like section 1, a
        /// parent such as W2 is stored independently and is never recomputed from its children.
        /// </summary>
        [ExportAsNumericColumn("2", 15, 2)]
        public decimal W2 { get => _2; set => _2 = value; }

        [ExportAsNumericColumn("2_1", 15, 2)]
        public decimal W2_1 { get => _2_1; set => _2_1 = value; }

        [ExportAsNumericColumn("2_1_1", 15, 2)]
        public decimal W2_1_1 { get => _2_1_1; set => _2_1_1 = value; }

        [ExportAsNumericColumn("2_1_2", 15, 2)]
        public decimal W2_1_2 { get => _2_1_2; set => _2_1_2 = value; }

        [ExportAsNumericColumn("2_1_2_1", 15, 2)]
        public decimal W2_1_2_1 { get => _2_1_2_1; set => _2_1_2_1 = value; }

        [ExportAsNumericColumn("2_1_3", 15, 2)]
        public decimal W2_1_3 { get => _2_1_3; set => _2_1_3 = value; }

        [ExportAsNumericColumn("2_1_3_1", 15, 2)]
        public decimal W2_1_3_1 { get => _2_1_3_1; set => _2_1_3_1 = value; }

        [ExportAsNumericColumn("2_1_3_2", 15, 2)]
        public decimal W2_1_3_2 { get => _2_1_3_2; set => _2_1_3_2 = value; }

        [ExportAsNumericColumn("2_1_3_3", 15, 2)]
        public decimal W2_1_3_3 { get => _2_1_3_3; set => _2_1_3_3 = value; }

        [ExportAsNumericColumn("2_2", 15, 2)]
        public decimal W2_2 { get => _2_2; set => _2_2 = value; }

        [ExportAsNumericColumn("2_2_1", 15, 2)]
        public decimal W2_2_1 { get => _2_2_1; set => _2_2_1 = value; }

        [ExportAsNumericColumn("2_2_1_1", 15, 2)]
        public decimal W2_2_1_1 { get => _2_2_1_1; set => _2_2_1_1 = value; }

        /// <summary>
        /// Section 3 has only a total and one child, W3 and W3_1.
        /// </summary>
        [ExportAsNumericColumn("3", 15, 2)]
        public decimal W3 { get => _3; set => _3 = value; }

        [ExportAsNumericColumn("3_1", 15, 2)]
        public decimal W3_1 { get => _3_1; set => _3_1 = value; }

        /// <summary>
        /// Section 4 pairs each second-level value with one child, 4_1/4_1_1 through 4_5/4_5_1.
        /// </summary>
        [ExportAsNumericColumn("4", 15, 2)]
        public decimal W4 { get => _4; set => _4 = value; }

        [ExportAsNumericColumn("4_1", 15, 2)]
        public decimal W4_1 { get => _4_1; set => _4_1 = value; }

        [ExportAsNumericColumn("4_1_1", 15, 2)]
        public decimal W4_1_1 { get => _4_1_1; set => _4_1_1 = value; }

        [ExportAsNumericColumn("4_2", 15, 2)]
        public decimal W4_2 { get => _4_2; set => _4_2 = value; }

        [ExportAsNumericColumn("4_2_1", 15, 2)]
        public decimal W4_2_1 { get => _4_2_1; set => _4_2_1 = value; }

        [ExportAsNumericColumn("4_3", 15, 2)]
        public decimal W4_3 { get => _4_3; set => _4_3 = value; }

        [ExportAsNumericColumn("4_3_1", 15, 2)]
        public decimal W4_3_1 { get => _4_3_1; set => _4_3_1 = value; }

        [ExportAsNumericColumn("4_4", 15, 2)]
        public decimal W4_4 { get => _4_4; set => _4_4 = value; }

        [ExportAsNumericColumn("4_4_1", 15, 2)]
        public decimal W4_4_1 { get => _4_4_1; set => _4_4_1 = value; }

        [ExportAsNumericColumn("4_5", 15, 2)]
        public decimal W4_5 { get => _4_5; set => _4_5 = value; }

        [ExportAsNumericColumn("4_5_1", 15, 2)]
        public decimal W4_5_1 { get => _4_5_1; set => _4_5_1 = value; }

        /// <summary>
        /// Section 5 goes deepest at 5_1_1_3_1 to 5_1_1_3_3; setting those does not change W5_1_1_3
        /// or anything above it.
        /// </summary>
        [ExportAsNumericColumn("5", 15, 2)]
        public decimal W5 { get => _5; set => _5 = value; }

        [ExportAsNumericColumn("5_1", 15, 2)]
        public decimal W5_1 { get => _5_1; set => _5_1 = value; }

        [ExportAsNumericColumn("5_1_1", 15, 2)]
        public decimal W5_1_1 { get => _5_1_1; set => _5_1_1 = value; }

        [ExportAsNumericColumn("5_1_1_1", 15, 2)]
        public decimal W5_1_1_1 { get => _5_1_1_1; set => _5_1_1_1 = value; }

        [ExportAsNumericColumn("5_1_1_2", 15, 2)]
        public decimal W5_1_1_2 { get => _5_1_1_2; set => _5_1_1_2 = value; }

        [ExportAsNumericColumn("5_1_1_3", 15, 2)]
        public decimal W5_1_1_3 { get => _5_1_1_3; set => _5_1_1_3 = value; }

        [ExportAsNumericColumn("5_1_1_3_1", 15, 2)]
        public decimal W5_1_1_3_1 { get => _5_1_1_3_1; set => _5_1_1_3_1 = value; }

        [ExportAsNumericColumn("5_1_1_3_2", 15, 2)]
        public decimal W5_1_1_3_2 { get => _5_1_1_3_2; set => _5_1_1_3_2 = value; }

        [ExportAsNumericColumn("5_1_1_3_3", 15, 2)]
        public decimal W5_1_1_3_3 { get => _5_1_1_3_3; set => _5_1_1_3_3 = value; }

        [ExportAsNumericColumn("5_1_1_4", 15, 2)]
        public decimal W5_1_1_4 { get => _5_1_1_4; set => _5_1_1_4 = value; }

        [ExportAsNumericColumn("5_2", 15, 2)]
        public decimal W5_2 { get => _5_2; set => _5_2 = value; }

        /// <summary>
        /// Sections 6 and 7 are short: a total with one or two children each.
        /// </summary>
        [ExportAsNumericColumn("6", 15, 2)]
        public decimal W6 { get => _6; set => _6 = value; }

        [ExportAsNumericColumn("6_1", 15, 2)]
        public decimal W6_1 { get => _6_1; set => _6_1 = value; }

        [ExportAsNumericColumn("7", 15, 2)]
        public decimal W7 { get => _7; set => _7 = value; }

        [ExportAsNumericColumn("7_1", 15, 2)]
        public decimal W7_1 { get => _7_1; set => _7_1 = value; }

        [ExportAsNumericColumn("7_2", 15, 2)]
        public decimal W7_2 { get => _7_2; set => _7_2 = value; }

        /// <summary>
        /// From here the 8_x columns mix plain numbered values with variant columns whose names are
        /// shortened in the attribute, so they no longer mirror the property names.
        /// </summary>
        [ExportAsNumericColumn("8", 15, 2)]
        public decimal W8 { get => _8; set => _8 = value; }

        [ExportAsNumericColumn("8_1", 15, 2)]
        public decimal W8_1 { get => _8_1; set => _8_1 = value; }

        /// <summary>
        /// Property W8_1_vROD_2020 maps to column "8_1_vR_20"; searching exported data by the
        /// property name will not find it, because only the attribute string is the column name.
        /// </summary>
        [ExportAsNumericColumn("8_1_vR_20", 15, 2)]
        public decimal W8_1_vROD_2020 { get => _8_1_vROD_2020; set => _8_1_vROD_2020 = value; }

        /// <summary>
        /// Column "8_1_vR_26" is a separate value from "8_1_vR_20" and "8_1_vR_23"; the three
        /// variants share no code.
        /// </summary>
        [ExportAsNumericColumn("8_1_vR_26", 15, 2)]
        public decimal W8_1_vROD_2026 { get => _8_1_vROD_2026; set => _8_1_vROD_2026 = value; }

        [ExportAsNumericColumn("8_1_vR_23", 15, 2)]
        public decimal W8_1_vROD_2023 { get => _8_1_vROD_2023; set => _8_1_vROD_2023 = value; }

        [ExportAsNumericColumn("8_2", 15, 2)]
        public decimal W8_2 { get => _8_2; set => _8_2 = value; }

        /// <summary>
        /// Here the attribute keeps the full "8_2_v2020", unlike the shortened 8_1 variants, so the
        /// two families follow different naming patterns.
        /// </summary>
        [ExportAsNumericColumn("8_2_v2020", 15, 2)]
        public decimal W8_2_v2020 { get => _8_2_v2020; set => _8_2_v2020 = value; }

        [ExportAsNumericColumn("8_2_v2026", 15, 2)]
        public decimal W8_2_v2026 { get => _8_2_v2026; set => _8_2_v2026 = value; }

        [ExportAsNumericColumn("8_3", 15, 2)]
        public decimal W8_3 { get => _8_3; set => _8_3 = value; }

        [ExportAsNumericColumn("8_3_1", 15, 2)]
        public decimal W8_3_1 { get => _8_3_1; set => _8_3_1 = value; }

        [ExportAsNumericColumn("8_4", 15, 2)]
        public decimal W8_4 { get => _8_4; set => _8_4 = value; }

        [ExportAsNumericColumn("8_4_1", 15, 2)]
        public decimal W8_4_1 { get => _8_4_1; set => _8_4_1 = value; }

        /// <summary>
        /// The a15z columns shorten the property names further, e.g. Wart15zoc_8_1_ROD becomes
        /// "a15z_8_1_R"; they are stored apart from W8_1 and W8_4 and never read from them.
        /// </summary>
        [ExportAsNumericColumn("a15z_ZD", 15, 2)]
        public decimal Wart15zoc_ZD { get => _art15zoc_ZD; set => _art15zoc_ZD = value; }

        [ExportAsNumericColumn("a15z_8_1_R", 15, 2)]
        public decimal Wart15zoc_8_1_ROD { get => _art15zoc_8_1_ROD; set => _art15zoc_8_1_ROD = value; }

        [ExportAsNumericColumn("a15z_8_4", 15, 2)]
        public decimal Wart15zoc_8_4 { get => _art15zoc_8_4; set => _art15zoc_8_4 = value; }

        [ExportAsNumericColumn("a15z_8_4_1", 15, 2)]
        public decimal Wart15zoc_8_4_1 { get => _art15zoc_8_4_1; set => _art15zoc_8_4_1 = value; }

        /// <summary>
        /// Column "a7_1" comes from property Wart7_1, again prefixed with W so it is a valid
        /// identifier.
        /// </summary>
        [ExportAsNumericColumn("a7_1", 15, 2)]
        public decimal Wart7_1 { get => _art7_1; set => _art7_1 = value; }

        /// <summary>
        /// Section 9 repeats one pattern four times: 9_n, 9_n_1 and 9_n_1_1 for n from 1 to 4, each
        /// a separate stored value.
        /// </summary>
        [ExportAsNumericColumn("9", 15, 2)]
        public decimal W9 { get => _9; set => _9 = value; }

        [ExportAsNumericColumn("9_1", 15, 2)]
        public decimal W9_1 { get => _9_1; set => _9_1 = value; }

        [ExportAsNumericColumn("9_1_1", 15, 2)]
        public decimal W9_1_1 { get => _9_1_1; set => _9_1_1 = value; }

        [ExportAsNumericColumn("9_1_1_1", 15, 2)]
        public decimal W9_1_1_1 { get => _9_1_1_1; set => _9_1_1_1 = value; }

        [ExportAsNumericColumn("9_2", 15, 2)]
        public decimal W9_2 { get => _9_2; set => _9_2 = value; }

        [ExportAsNumericColumn("9_2_1", 15, 2)]
        public decimal W9_2_1 { get => _9_2_1; set => _9_2_1 = value; }

        [ExportAsNumericColumn("9_2_1_1", 15, 2)]
        public decimal W9_2_1_1 { get => _9_2_1_1; set => _9_2_1_1 = value; }

        [ExportAsNumericColumn("9_3", 15, 2)]
        public decimal W9_3 { get => _9_3; set => _9_3 = value; }

        [ExportAsNumericColumn("9_3_1", 15, 2)]
        public decimal W9_3_1 { get => _9_3_1; set => _9_3_1 = value; }

        [ExportAsNumericColumn("9_3_1_1", 15, 2)]
        public decimal W9_3_1_1 { get => _9_3_1_1; set => _9_3_1_1 = value; }

        [ExportAsNumericColumn("9_4", 15, 2)]
        public decimal W9_4 { get => _9_4; set => _9_4 = value; }

        [ExportAsNumericColumn("9_4_1", 15, 2)]
        public decimal W9_4_1 { get => _9_4_1; set => _9_4_1 = value; }

        [ExportAsNumericColumn("9_4_1_1", 15, 2)]
        public decimal W9_4_1_1 { get => _9_4_1_1; set => _9_4_1_1 = value; }

        /// <summary>
        /// Section 10 is the widest, with second-level items up to 10_11 and a branch under 10_7
        /// that nests five levels deep.
        /// </summary>
        [ExportAsNumericColumn("10", 15, 2)]
        public decimal W10 { get => _10; set => _10 = value; }

        [ExportAsNumericColumn("10_1", 15, 2)]
        public decimal W10_1 { get => _10_1; set => _10_1 = value; }

        [ExportAsNumericColumn("10_1_1", 15, 2)]
        public decimal W10_1_1 { get => _10_1_1; set => _10_1_1 = value; }

        [ExportAsNumericColumn("10_1_2", 15, 2)]
        public decimal W10_1_2 { get => _10_1_2; set => _10_1_2 = value; }

        [ExportAsNumericColumn("10_2", 15, 2)]
        public decimal W10_2 { get => _10_2; set => _10_2 = value; }

        [ExportAsNumericColumn("10_3", 15, 2)]
        public decimal W10_3 { get => _10_3; set => _10_3 = value; }

        [ExportAsNumericColumn("10_4", 15, 2)]
        public decimal W10_4 { get => _10_4; set => _10_4 = value; }

        [ExportAsNumericColumn("10_5", 15, 2)]
        public decimal W10_5 { get => _10_5; set => _10_5 = value; }

        [ExportAsNumericColumn("10_6", 15, 2)]
        public decimal W10_6 { get => _10_6; set => _10_6 = value; }

        [ExportAsNumericColumn("10_7", 15, 2)]
        public decimal W10_7 { get => _10_7; set => _10_7 = value; }

        [ExportAsNumericColumn("10_7_1", 15, 2)]
        public decimal W10_7_1 { get => _10_7_1; set => _10_7_1 = value; }

        [ExportAsNumericColumn("10_7_2", 15, 2)]
        public decimal W10_7_2 { get => _10_7_2; set => _10_7_2 = value; }

        [ExportAsNumericColumn("10_7_2_1", 15, 2)]
        public decimal W10_7_2_1 { get => _10_7_2_1; set => _10_7_2_1 = value; }

        /// <summary>
        /// "10_7_2_1_1" is the longest purely numeric column name in the type; it is held
        /// independently of W10_7_2_1 above it.
        /// </summary>
        [ExportAsNumericColumn("10_7_2_1_1", 15, 2)]
        public decimal W10_7_2_1_1 { get => _10_7_2_1_1; set => _10_7_2_1_1 = value; }

        [ExportAsNumericColumn("10_7_3", 15, 2)]
        public decimal W10_7_3 { get => _10_7_3; set => _10_7_3 = value; }

        [ExportAsNumericColumn("10_8", 15, 2)]
        public decimal W10_8 { get => _10_8; set => _10_8 = value; }

        [ExportAsNumericColumn("10_9", 15, 2)]
        public decimal W10_9 { get => _10_9; set => _10_9 = value; }

        /// <summary>
        /// Column names sort as text, not numbers, so "10_10" and "10_11" come after "10_1"
        /// alphabetically; any code that orders columns by name would not keep this numeric order.
        /// </summary>
        [ExportAsNumericColumn("10_10", 15, 2)]
        public decimal W10_10 { get => _10_10; set => _10_10 = value; }

        [ExportAsNumericColumn("10_11", 15, 2)]
        public decimal W10_11 { get => _10_11; set => _10_11 = value; }

        /// <summary>
        /// Section 11 has a three-level branch, 11_1_1, next to a two-level 11_2.
        /// </summary>
        [ExportAsNumericColumn("11", 15, 2)]
        public decimal W11 { get => _11; set => _11 = value; }

        [ExportAsNumericColumn("11_1", 15, 2)]
        public decimal W11_1 { get => _11_1; set => _11_1 = value; }

        [ExportAsNumericColumn("11_1_1", 15, 2)]
        public decimal W11_1_1 { get => _11_1_1; set => _11_1_1 = value; }

        [ExportAsNumericColumn("11_2", 15, 2)]
        public decimal W11_2 { get => _11_2; set => _11_2 = value; }

        /// <summary>
        /// Section 12 holds a total and three children, all at the same 15, 2 arguments as every
        /// other numeric column.
        /// </summary>
        [ExportAsNumericColumn("12", 15, 2)]
        public decimal W12 { get => _12; set => _12 = value; }

        [ExportAsNumericColumn("12_1", 15, 2)]
        public decimal W12_1 { get => _12_1; set => _12_1 = value; }

        [ExportAsNumericColumn("12_2", 15, 2)]
        public decimal W12_2 { get => _12_2; set => _12_2 = value; }

        /// <summary>
        /// Last column of the record; adding a new column means adding a field, a property and its
        /// attribute, since the attribute alone carries the column name and sizing.
        /// </summary>
        [ExportAsNumericColumn("12_3", 15, 2)]
        public decimal W12_3 { get => _12_3; set => _12_3 = value; }
    }
}
