/*
 * Static getters hand out fixed column names, so filters and SQL text can be built from properties
 * instead of repeated literals. The private constructor leaves no instances.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ad_Rozdzial table, all with the "roz_" prefix.
    /// </summary>
    public class ad_Rozdzial
    {
        private ad_Rozdzial()
        {
        }

        public static string Atrybut
        {
            get { return "roz_Atrybut"; }
        }

        public static string ConstID
        {
            get { return "roz_ConstID"; }
        }

        public static string DataDo
        {
            get { return "roz_DataDo"; }
        }

        public static string DataOd
        {
            get { return "roz_DataOd"; }
        }

        public static string ID
        {
            get { return "roz_ID"; }
        }

        public static string Symbol
        {
            get { return "roz_Symbol"; }
        }

        /// <summary>
        /// SymbolDzialu has no counterpart in ad_Paragraf, which in turn has Kategoria and
        /// Typ_slo_ID that this class lacks. The other names match apart from the prefix.
        /// </summary>
        public static string SymbolDzialu
        {
            get { return "roz_SymbolDzialu"; }
        }

        public static string Tekst
        {
            get { return "roz_Tekst"; }
        }

        public static string Uwagi
        {
            get { return "roz_Uwagi"; }
        }

        public static string Wersja
        {
            get { return "roz_Wersja"; }
        }

        public static string WystepujeWTypieJednostki
        {
            get { return "roz_WystepujeWTypieJednostki"; }
        }

        /// <summary>
        /// As in ad_Paragraf, the property keeps the lower-case rozp_ of its column name.
        /// </summary>
        public static string rozp_ID
        {
            get { return "roz_rozp_ID"; }
        }
    }
}
