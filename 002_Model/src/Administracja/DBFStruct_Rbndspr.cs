/*
 * Holds one record for a DBF export of the same shape as the other record classes here. It has
 * identical identification columns, followed by a G block and then an F block of numeric P/W
 * pairs. Each property is bound by a Flex.Export.Dbf attribute to its column name, type and width,
 * and stores its value in a private field without any checks. The attribute strings, not the C#
 * names, fix the column names.
 */
using System;
using Flex.Export.Dbf;
using Velletec;

namespace Model.Administracja
{
    /// <summary>
    /// Derives from Field_NAZWAJST, so anything declared there is added to the members listed
    /// below.
    /// </summary>
    internal class DBFStruct_Rbndspr : Field_NAZWAJST
    {
        //# identyfikacja ZIP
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
        /// Backs WERSJA, a numeric column two characters wide with no decimals, so only values up
        /// to 99 fit.
        /// </summary>
        private Int32 _wersja;
        //# 1 rubryka
        private decimal _g1p;
        private decimal _g1w;

        //# 2 rubryka
        private decimal _g11p;
        private decimal _g11w;

        //# 3 rubryka
        private decimal _g2p;
        private decimal _g2w;

        //# 4 rubryka
        private decimal _g21p;
        private decimal _g21w;

        /// <summary>
        /// The F fields start a second block after the four G pairs. They use the same P/W naming
        /// and the same 15,2 numeric shape.
        /// </summary>
        private decimal _f1p;
        private decimal _f1w;

        //# 2 rubryka
        private decimal _f11p;
        private decimal _f11w;

        //# 3 rubryka
        private decimal _f2p;
        private decimal _f2w;

        //# 4 rubryka
        private decimal _f21p;
        private decimal _f21w;

        /// <summary>
        /// Column names and widths match the other record classes in this folder: REGON 14, the
        /// two-letter codes 2, KODMSWIA 4, ROK 2 and KWARTAL 5.
        /// </summary>
        [ExportAsCharacterColumn("REGON",14)]
        public string REGON { get => _regon; set => _regon = value; }
        [ExportAsCharacterColumn("WK",2)]
        public string WK { get => _wk; set => _wk = value; }
        [ExportAsCharacterColumn("PK",2)]
        public string PK { get => _pk; set => _pk = value; }
        [ExportAsCharacterColumn("GK",2)]
        public string GK { get => _gk; set => _gk = value; }
        [ExportAsCharacterColumn("GT",2)]
        public string GT { get => _gt; set => _gt = value; }
        [ExportAsCharacterColumn("PT",2)]
        public string PT { get => _pt; set => _pt = value; }
        [ExportAsCharacterColumn("KODMSWIA",4)]
        public string KODMSWIA { get => _KODMSWIA; set => _KODMSWIA = value; }
        [ExportAsCharacterColumn("ROK",2)]
        public string ROK { get => _rok; set => _rok = value; }
        [ExportAsCharacterColumn("KWARTAL",5)]
        public string KWARTAL { get => _kwartal; set => _kwartal = value; }
        /// <summary>
        /// A date column takes no width because dBase stores dates as a fixed eight characters. If
        /// the property is never set, it carries DateTime.MinValue.
        /// </summary>
        [ExportAsDateColumn("DAT_SKW")]
        public DateTime DAT_SKW { get => _dat_skw; set => _dat_skw = value; }
        [ExportAsNumericColumn("WERSJA",2,0)]
        public Int32 WERSJA { get => _wersja; set => _wersja = value; }
        //# 1 rubryka
        [ExportAsNumericColumn("G1P",15,2)]
        public decimal G1P { get => _g1p; set => _g1p = value; }
        /// <summary>
        /// Each numeric column is 15 wide with 2 decimals, which leaves 12 characters for the sign
        /// and the integer part under the dBase layout.
        /// </summary>
        [ExportAsNumericColumn("G1W",15,2)]
        public decimal G1W { get => _g1w; set => _g1w = value; }

        //# 2 rubryka
        [ExportAsNumericColumn("G11P",15,2)]
        public decimal G11P { get => _g11p; set => _g11p = value; }
        [ExportAsNumericColumn("G11W",15,2)]
        public decimal G11W { get => _g11w; set => _g11w = value; }

        //# 3 rubryka
        [ExportAsNumericColumn("G2P",15,2)]
        public decimal G2P { get => _g2p; set => _g2p = value; }
        [ExportAsNumericColumn("G2W",15,2)]
        public decimal G2W { get => _g2w; set => _g2w = value; }

        //# 4 rubryka
        [ExportAsNumericColumn("G21P",15,2)]
        public decimal G21P { get => _g21p; set => _g21p = value; }
        [ExportAsNumericColumn("G21W",15,2)]
        public decimal G21W { get => _g21w; set => _g21w = value; }
        /// <summary>
        /// F1P and F1W follow G21W directly, so this class writes eight P/W pairs: four G and then
        /// four F.
        /// </summary>
        [ExportAsNumericColumn("F1P",15,2)]
        public decimal F1P { get => _f1p; set => _f1p = value; }
        [ExportAsNumericColumn("F1W",15,2)]
        public decimal F1W { get => _f1w; set => _f1w = value; }

        //# 2 rubryka
        [ExportAsNumericColumn("F11P",15,2)]
        public decimal F11P { get => _f11p; set => _f11p = value; }
        [ExportAsNumericColumn("F11W",15,2)]
        public decimal F11W { get => _f11w; set => _f11w = value; }

        //# 3 rubryka
        [ExportAsNumericColumn("F2P",15,2)]
        public decimal F2P { get => _f2p; set => _f2p = value; }
        [ExportAsNumericColumn("F2W",15,2)]
        public decimal F2W { get => _f2w; set => _f2w = value; }

        //# 4 rubryka
        [ExportAsNumericColumn("F21P",15,2)]
        public decimal F21P { get => _f21p; set => _f21p = value; }
        /// <summary>
        /// Both F21 columns default to 0 like every decimal here, so an unfilled value is exported
        /// as zero.
        /// </summary>
        [ExportAsNumericColumn("F21W",15,2)]
        public decimal F21W { get => _f21w; set => _f21w = value; }
    }
}
