/*
 * Holds the sb_OkresSprawozdawczy column names, each "oks_" followed by its property name.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_OkresSprawozdawczy table, all with the "oks_" prefix.
    /// </summary>
    public class sb_OkresSprawozdawczy
    {
        /// <summary>
        /// Only this private constructor exists, so callers use the static getters.
        /// </summary>
        private sb_OkresSprawozdawczy()
        {
        }

        public static string DataZamkniecia
        {
            get { return "oks_DataZamkniecia"; }
        }

        public static string ID
        {
            get { return "oks_ID"; }
        }

        /// <summary>
        /// Okres_slo_ID and TypOkresu_slo_ID both end in "slo_ID", the string ad_Slownik.ID
        /// returns. They differ only by "Typ" and a "u" in the middle.
        /// </summary>
        public static string Okres_slo_ID
        {
            get { return "oks_Okres_slo_ID"; }
        }

        public static string Rok
        {
            get { return "oks_Rok"; }
        }

        public static string TypOkresu_slo_ID
        {
            get { return "oks_TypOkresu_slo_ID"; }
        }
    }
}
