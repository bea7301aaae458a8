/*
 * Holds the sub_AlgorytmDefinicja column names as static getters that return literals; nothing is
 * computed or cached.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sub_AlgorytmDefinicja table, all with the "alg_" prefix.
    /// </summary>
    public class sub_AlgorytmDefinicja
    {
        private sub_AlgorytmDefinicja()
        {
        }

        public static string Grupa_slo_ID
        {
            get { return "alg_Grupa_slo_ID"; }
        }

        public static string ID
        {
            get { return "alg_ID"; }
        }

        public static string Identyfikator_ID
        {
            get { return "alg_Identyfikator_ID"; }
        }

        public static string KolejnoscKorekty
        {
            get { return "alg_KolejnoscKorekty"; }
        }

        /// <summary>
        /// The value "alg_Korekta_alg_ID" contains "alg_ID", so a text replace of the ID column
        /// name would change this column name too.
        /// </summary>
        public static string Korekta_alg_ID
        {
            get { return "alg_Korekta_alg_ID"; }
        }
    }
}
