/*
 * Holds one record for a DBF export. The same eleven identification columns as the other record
 * classes here are followed by seven groups of numeric columns. Each group is named F2 or F7 to
 * F12, and within a group a bare column is followed by columns with the suffixes F, R, P, S, U, G4
 * and PP. Every property passes its value straight to a private field, and a Flex.Export.Dbf
 * attribute on it gives the column name, type and width. All 56 numeric columns share the 15,2
 * shape, so the record layout depends only on the attribute strings and their widths.
 */
using System;
using Flex.Export.Dbf;
using Velletec;

namespace Model.Administracja
{
    /// <summary>
    /// Derives from Field_NAZWAJST, so any members declared there are inherited on top of the
    /// columns listed below.
    /// </summary>
    internal class DBFStruct_Rbzpg : Field_NAZWAJST
    {
        // identifikacja ZIP
        private string _regon;
        private string _wk;
        private string _pk;
        private string _gk;
        private string _gt;
        private string _pt;
        private string _KODMSWIA;
        private string _rok;
        private string _kwartal;
        private DateTime _dat_skw;
        /// <summary>
        /// Backs WERSJA, a two-character numeric column with no decimals, so values above 99 do not
        /// fit the dBase width.
        /// </summary>
        private Int32 _wersja;
        // 1 rubryka
        private decimal _f2;
        /// <summary>
        /// Each group keeps eight decimal fields in a fixed order: bare, F, R, P, S, U, G4, PP. The
        /// properties further down repeat that order one column at a time.
        /// </summary>
        private decimal _f2f;
        private decimal _f2r;
        private decimal _f2p;
        private decimal _f2s;
        private decimal _f2u;
        private decimal _f2g4;
        private decimal _f2pp;
        // 2 rubryka
        private decimal _f7;
        /// <summary>
        /// The group numbers jump from F2 to F7. Groups F3 to F6 are not declared in this class.
        /// </summary>
        private decimal _f7f;
        private decimal _f7r;
        private decimal _f7p;
        private decimal _f7s;
        private decimal _f7u;
        private decimal _f7g4;
        private decimal _f7pp;
        // 3 rubryka
        private decimal _f8;
        /// <summary>
        /// A decimal field starts at 0, so any column in a group that the caller leaves unset is
        /// exported as zero.
        /// </summary>
        private decimal _f8f;
        private decimal _f8r;
        private decimal _f8p;
        private decimal _f8s;
        private decimal _f8u;
        private decimal _f8g4;
        private decimal _f8pp;
        // 4 rubryka
        private decimal _f9;
        /// <summary>
        /// Like every other group, the F9 group uses the suffixes F, R, P, S, U, G4 and PP, so a
        /// new group must add all eight fields and properties to keep the pattern.
        /// </summary>
        private decimal _f9f;
        private decimal _f9r;
        private decimal _f9p;
        private decimal _f9s;
        private decimal _f9u;
        private decimal _f9g4;
        private decimal _f9pp;
        // 5 rubryka
        private decimal _f10;
        private decimal _f10f;
        private decimal _f10r;
        private decimal _f10p;
        private decimal _f10s;
        private decimal _f10u;
        private decimal _f10g4;
        private decimal _f10pp;
        // 6 rubryka
        private decimal _f11;
        private decimal _f11f;
        private decimal _f11r;
        private decimal _f11p;
        private decimal _f11s;
        private decimal _f11u;
        private decimal _f11g4;
        private decimal _f11pp;
        // 7 rubryka
        private decimal _f12;
        private decimal _f12f;
        private decimal _f12r;
        private decimal _f12p;
        private decimal _f12s;
        private decimal _f12u;
        private decimal _f12g4;
        private decimal _f12pp;

        /// <summary>
        /// Identification columns: REGON is 14 characters, the two-letter codes 2, KODMSWIA 4, ROK
        /// 2 and KWARTAL 5. Setters do no length checks, so a longer string still reaches the
        /// export unchanged.
        /// </summary>
        [ExportAsCharacterColumn("REGON", 14)]
        public string REGON { get => _regon; set => _regon = value; }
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
        [ExportAsCharacterColumn("KWARTAL", 5)]
        public string KWARTAL { get => _kwartal; set => _kwartal = value; }
        /// <summary>
        /// dBase date columns are fixed at eight characters (YYYYMMDD), so no width is given here.
        /// A DAT_SKW that is never set holds DateTime.MinValue.
        /// </summary>
        [ExportAsDateColumn("DAT_SKW")]
        public DateTime DAT_SKW { get => _dat_skw; set => _dat_skw = value; }
        [ExportAsNumericColumn("WERSJA", 2, 0)]
        public Int32 WERSJA { get => _wersja; set => _wersja = value; }
        /// <summary>
        /// Width 15 with 2 decimals counts the sign and the decimal point, which leaves 12
        /// characters before the point. For example, 98765.43 uses 8 of the 15 characters.
        /// </summary>
        [ExportAsNumericColumn("F2", 15, 2)]
        public decimal F2 { get => _f2; set => _f2 = value; }
        [ExportAsNumericColumn("F2F", 15, 2)]
        public decimal F2F { get => _f2f; set => _f2f = value; }
        [ExportAsNumericColumn("F2R", 15, 2)]
        public decimal F2R { get => _f2r; set => _f2r = value; }
        [ExportAsNumericColumn("F2P", 15, 2)]
        public decimal F2P { get => _f2p; set => _f2p = value; }
        [ExportAsNumericColumn("F2S", 15, 2)]
        public decimal F2S { get => _f2s; set => _f2s = value; }
        [ExportAsNumericColumn("F2U", 15, 2)]
        public decimal F2U { get => _f2u; set => _f2u = value; }
        /// <summary>
        /// Column names such as F2G4 mix letters and digits and stay within the ten-character dBase
        /// limit. The longest here, F10G4 and F10PP, use five characters.
        /// </summary>
        [ExportAsNumericColumn("F2G4", 15, 2)]
        public decimal F2G4 { get => _f2g4; set => _f2g4 = value; }
        [ExportAsNumericColumn("F2PP", 15, 2)]
        public decimal F2PP { get => _f2pp; set => _f2pp = value; }
        /// <summary>
        /// The F7 group repeats the F2 pattern exactly: eight columns in the same suffix order,
        /// each with its own backing field.
        /// </summary>
        [ExportAsNumericColumn("F7", 15, 2)]
        public decimal F7 { get => _f7; set => _f7 = value; }
        [ExportAsNumericColumn("F7F", 15, 2)]
        public decimal F7F { get => _f7f; set => _f7f = value; }
        [ExportAsNumericColumn("F7R", 15, 2)]
        public decimal F7R { get => _f7r; set => _f7r = value; }
        [ExportAsNumericColumn("F7P", 15, 2)]
        public decimal F7P { get => _f7p; set => _f7p = value; }
        [ExportAsNumericColumn("F7S", 15, 2)]
        public decimal F7S { get => _f7s; set => _f7s = value; }
        [ExportAsNumericColumn("F7U", 15, 2)]
        public decimal F7U { get => _f7u; set => _f7u = value; }
        [ExportAsNumericColumn("F7G4", 15, 2)]
        public decimal F7G4 { get => _f7g4; set => _f7g4 = value; }
        [ExportAsNumericColumn("F7PP", 15, 2)]
        public decimal F7PP { get => _f7pp; set => _f7pp = value; }
        /// <summary>
        /// The attribute string always matches the property name in this class. Editing only the
        /// string renames the file column, and editing only the property name renames nothing in
        /// the file.
        /// </summary>
        [ExportAsNumericColumn("F8", 15, 2)]
        public decimal F8 { get => _f8; set => _f8 = value; }
        [ExportAsNumericColumn("F8F", 15, 2)]
        public decimal F8F { get => _f8f; set => _f8f = value; }
        [ExportAsNumericColumn("F8R", 15, 2)]
        public decimal F8R { get => _f8r; set => _f8r = value; }
        [ExportAsNumericColumn("F8P", 15, 2)]
        public decimal F8P { get => _f8p; set => _f8p = value; }
        [ExportAsNumericColumn("F8S", 15, 2)]
        public decimal F8S { get => _f8s; set => _f8s = value; }
        [ExportAsNumericColumn("F8U", 15, 2)]
        public decimal F8U { get => _f8u; set => _f8u = value; }
        [ExportAsNumericColumn("F8G4", 15, 2)]
        public decimal F8G4 { get => _f8g4; set => _f8g4 = value; }
        [ExportAsNumericColumn("F8PP", 15, 2)]
        public decimal F8PP { get => _f8pp; set => _f8pp = value; }
        /// <summary>
        /// The F9 group again holds eight 15,2 columns in the fixed suffix order.
        /// </summary>
        [ExportAsNumericColumn("F9", 15, 2)]
        public decimal F9 { get => _f9; set => _f9 = value; }
        [ExportAsNumericColumn("F9F", 15, 2)]
        public decimal F9F { get => _f9f; set => _f9f = value; }
        [ExportAsNumericColumn("F9R", 15, 2)]
        public decimal F9R { get => _f9r; set => _f9r = value; }
        [ExportAsNumericColumn("F9P", 15, 2)]
        public decimal F9P { get => _f9p; set => _f9p = value; }
        [ExportAsNumericColumn("F9S", 15, 2)]
        public decimal F9S { get => _f9s; set => _f9s = value; }
        [ExportAsNumericColumn("F9U", 15, 2)]
        public decimal F9U { get => _f9u; set => _f9u = value; }
        [ExportAsNumericColumn("F9G4", 15, 2)]
        public decimal F9G4 { get => _f9g4; set => _f9g4 = value; }
        [ExportAsNumericColumn("F9PP", 15, 2)]
        public decimal F9PP { get => _f9pp; set => _f9pp = value; }
        /// <summary>
        /// From F10 on, each name gains one character, such as F10PP, but every name still fits the
        /// dBase limit.
        /// </summary>
        [ExportAsNumericColumn("F10", 15, 2)]
        public decimal F10 { get => _f10; set => _f10 = value; }
        [ExportAsNumericColumn("F10F", 15, 2)]
        public decimal F10F { get => _f10f; set => _f10f = value; }
        [ExportAsNumericColumn("F10R", 15, 2)]
        public decimal F10R { get => _f10r; set => _f10r = value; }
        [ExportAsNumericColumn("F10P", 15, 2)]
        public decimal F10P { get => _f10p; set => _f10p = value; }
        [ExportAsNumericColumn("F10S", 15, 2)]
        public decimal F10S { get => _f10s; set => _f10s = value; }
        [ExportAsNumericColumn("F10U", 15, 2)]
        public decimal F10U { get => _f10u; set => _f10u = value; }
        [ExportAsNumericColumn("F10G4", 15, 2)]
        public decimal F10G4 { get => _f10g4; set => _f10g4 = value; }
        [ExportAsNumericColumn("F10PP", 15, 2)]
        public decimal F10PP { get => _f10pp; set => _f10pp = value; }
        /// <summary>
        /// The F11 columns use the same bare, F, R, P, S, U, G4, PP layout. Each property only
        /// stores and returns its own field.
        /// </summary>
        [ExportAsNumericColumn("F11", 15, 2)]
        public decimal F11 { get => _f11; set => _f11 = value; }
        [ExportAsNumericColumn("F11F", 15, 2)]
        public decimal F11F { get => _f11f; set => _f11f = value; }
        [ExportAsNumericColumn("F11R", 15, 2)]
        public decimal F11R { get => _f11r; set => _f11r = value; }
        [ExportAsNumericColumn("F11P", 15, 2)]
        public decimal F11P { get => _f11p; set => _f11p = value; }
        [ExportAsNumericColumn("F11S", 15, 2)]
        public decimal F11S { get => _f11s; set => _f11s = value; }
        [ExportAsNumericColumn("F11U", 15, 2)]
        public decimal F11U { get => _f11u; set => _f11u = value; }
        [ExportAsNumericColumn("F11G4", 15, 2)]
        public decimal F11G4 { get => _f11g4; set => _f11g4 = value; }
        [ExportAsNumericColumn("F11PP", 15, 2)]
        public decimal F11PP { get => _f11pp; set => _f11pp = value; }
        /// <summary>
        /// F12 is the last group, and F12PP closes the record's column list.
        /// </summary>
        [ExportAsNumericColumn("F12", 15, 2)]
        public decimal F12 { get => _f12; set => _f12 = value; }
        [ExportAsNumericColumn("F12F", 15, 2)]
        public decimal F12F { get => _f12f; set => _f12f = value; }
        [ExportAsNumericColumn("F12R", 15, 2)]
        public decimal F12R { get => _f12r; set => _f12r = value; }
        [ExportAsNumericColumn("F12P", 15, 2)]
        public decimal F12P { get => _f12p; set => _f12p = value; }
        [ExportAsNumericColumn("F12S", 15, 2)]
        public decimal F12S { get => _f12s; set => _f12s = value; }
        [ExportAsNumericColumn("F12U", 15, 2)]
        public decimal F12U { get => _f12u; set => _f12u = value; }
        [ExportAsNumericColumn("F12G4", 15, 2)]
        public decimal F12G4 { get => _f12g4; set => _f12g4 = value; }
        /// <summary>
        /// Like every decimal column here, F12PP starts at 0 and is exported as zero unless a
        /// caller assigns it.
        /// </summary>
        [ExportAsNumericColumn("F12PP", 15, 2)]
        public decimal F12PP { get => _f12pp; set => _f12pp = value; }
    }
}
