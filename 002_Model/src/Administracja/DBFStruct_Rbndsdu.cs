/*
 * Holds one record for a DBF export. Each public property is tied by a Flex.Export.Dbf attribute
 * to a column name, a type and a width, and keeps its value in a private field with no checks. The
 * record starts with eleven identification columns. Nine pairs of numeric columns follow, each
 * pair ending in P and W, and every one of them is fifteen characters wide with two decimals.
 */
using System;
using Flex.Export.Dbf;
using Velletec;

namespace Model.Administracja
{
    /// <summary>
    /// Derives from Field_NAZWAJST, so members declared there come with every record as well as the
    /// columns listed below.
    /// </summary>
    internal class DBFStruct_Rbndsdu : Field_NAZWAJST
    {
        //# identyfikacja ZIP
        private string _regon;
        /// <summary>
        /// Every string field here starts as null until a caller sets it, so an identification
        /// column that is never filled reaches the export as null.
        /// </summary>
        private string _wk;
        private string _pk;
        private string _gk;
        private string _gt;
        private string _pt;
        private string _KODMSWIA;
        private string _rok;
        private string _kwartal;
        /// <summary>
        /// A DateTime that is never set holds DateTime.MinValue, and DAT_SKW then hands that value
        /// to the export.
        /// </summary>
        private DateTime _dat_skw;
        /// <summary>
        /// Backs WERSJA. The column is two characters wide with no decimals, so under the dBase
        /// layout only values up to 99 fit.
        /// </summary>
        private Int32 _wersja;
        //# 1 rubryka
        private decimal _f1p;
        private decimal _f1w;

        //# 2 rubryka
        private decimal _f11p;
        private decimal _f11w;

        //# 3 rubryka
        private decimal _f12p;
        private decimal _f12w;

        //# 4 rubryka
        private decimal _f13p;
        private decimal _f13w;

        //# 4 rubryka
        private decimal _f14p;
        private decimal _f14w;

        //# 5 rubryka
        private decimal _f2p;
        private decimal _f2w;

        //# 6 rubryka
        private decimal _f3p;
        private decimal _f3w;

        //# 7 rubryka
        private decimal _f4p;
        private decimal _f4w;

        //# 8 rubryka
        private decimal _f5p;
        private decimal _f5w;

        /// <summary>
        /// The column name comes from the attribute string, not from the property name. Renaming
        /// REGON in C# leaves the file unchanged, while editing "REGON" or 14 changes the layout.
        /// dBase column names are limited to ten characters.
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
        /// <summary>
        /// KODMSWIA is the only four-character code column. The other codes before it are two
        /// characters wide.
        /// </summary>
        [ExportAsCharacterColumn("KODMSWIA", 4)]
        public string KODMSWIA { get => _KODMSWIA; set => _KODMSWIA = value; }
        [ExportAsCharacterColumn("ROK", 2)]
        public string ROK { get => _rok; set => _rok = value; }
        [ExportAsCharacterColumn("KWARTAL", 5)]
        public string KWARTAL { get => _kwartal; set => _kwartal = value; }
        /// <summary>
        /// dBase date columns have a fixed width of eight characters in YYYYMMDD form, which is why
        /// this attribute takes only a name.
        /// </summary>
        [ExportAsDateColumn("DAT_SKW")]
        public DateTime DAT_SKW { get => _dat_skw; set => _dat_skw = value; }
        [ExportAsNumericColumn("WERSJA", 2, 0)]
        public Int32 WERSJA { get => _wersja; set => _wersja = value; }
        //# 1 rubryka
        [ExportAsNumericColumn("F1P", 15, 2)]
        public decimal F1P { get => _f1p; set => _f1p = value; }
        /// <summary>
        /// In dBase the width of 15 counts the sign and the decimal point. With 2 decimals that
        /// leaves 12 characters in front of the point. For example, 1234.50 takes 7 of the 15.
        /// </summary>
        [ExportAsNumericColumn("F1W", 15, 2)]
        public decimal F1W { get => _f1w; set => _f1w = value; }

        //# 2 rubryka
        [ExportAsNumericColumn("F11P", 15, 2)]
        public decimal F11P { get => _f11p; set => _f11p = value; }
        [ExportAsNumericColumn("F11W", 15, 2)]
        public decimal F11W { get => _f11w; set => _f11w = value; }

        //# 3 rubryka
        [ExportAsNumericColumn("F12P", 15, 2)]
        public decimal F12P { get => _f12p; set => _f12p = value; }
        [ExportAsNumericColumn("F12W", 15, 2)]
        public decimal F12W { get => _f12w; set => _f12w = value; }

        //# 4 rubryka
        [ExportAsNumericColumn("F13P", 15, 2)]
        public decimal F13P { get => _f13p; set => _f13p = value; }
        [ExportAsNumericColumn("F13W", 15, 2)]
        public decimal F13W { get => _f13w; set => _f13w = value; }
        //# 5 rubryka
        [ExportAsNumericColumn("F14P", 15, 2)]
        public decimal F14P { get => _f14p; set => _f14p = value; }
        /// <summary>
        /// F14P and F14W sit between F13 and F2, so the columns are not in numeric order of their
        /// names.
        /// </summary>
        [ExportAsNumericColumn("F14W", 15, 2)]
        public decimal F14W { get => _f14w; set => _f14w = value; }

        //# 5 rubryka
        [ExportAsNumericColumn("F2P", 15, 2)]
        public decimal F2P { get => _f2p; set => _f2p = value; }
        [ExportAsNumericColumn("F2W", 15, 2)]
        public decimal F2W { get => _f2w; set => _f2w = value; }

        //# 6 rubryka
        [ExportAsNumericColumn("F3P", 15, 2)]
        public decimal F3P { get => _f3p; set => _f3p = value; }
        [ExportAsNumericColumn("F3W", 15, 2)]
        public decimal F3W { get => _f3w; set => _f3w = value; }

        //# 7 rubryka
        [ExportAsNumericColumn("F4P", 15, 2)]
        public decimal F4P { get => _f4p; set => _f4p = value; }
        [ExportAsNumericColumn("F4W", 15, 2)]
        public decimal F4W { get => _f4w; set => _f4w = value; }

        //# 8 rubryka
        [ExportAsNumericColumn("F5P", 15, 2)]
        public decimal F5P { get => _f5p; set => _f5p = value; }
        /// <summary>
        /// Decimal fields start at 0, so any P/W pair that is never assigned is handed to the
        /// export as zero, not as an empty value.
        /// </summary>
        [ExportAsNumericColumn("F5W", 15, 2)]
        public decimal F5W { get => _f5w; set => _f5w = value; }
    }
}
