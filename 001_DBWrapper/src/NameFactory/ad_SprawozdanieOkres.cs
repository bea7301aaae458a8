/*
 * Maps each ad_SprawozdanieOkres property to the column string "so_" plus the property name. The
 * getters are independent, so the order in which they are called does not matter.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ad_SprawozdanieOkres table, all with the "so_" prefix.
    /// </summary>
    public class ad_SprawozdanieOkres
    {
        /// <summary>
        /// The private constructor means these names are read only through static access.
        /// </summary>
        private ad_SprawozdanieOkres()
        {
        }

        public static string DataDo
        {
            get { return "so_DataDo"; }
        }

        public static string DataOd
        {
            get { return "so_DataOd"; }
        }

        public static string JednostkiPodlegajaceLikwidacji
        {
            get { return "so_JednostkiPodlegajaceLikwidacji"; }
        }

        /// <summary>
        /// The text after the prefix contains "slo_ID", the string ad_Slownik.ID returns.
        /// TypSprawozdania_slo_ID below has the same ending.
        /// </summary>
        public static string Okres_slo_ID
        {
            get { return "so_Okres_slo_ID"; }
        }

        public static string Paczka
        {
            get { return "so_Paczka"; }
        }

        /// <summary>
        /// ad_SprawozdanieWiersz has a TypJednostki member too; that one returns "sw_TypJednostki"
        /// rather than this "so_" form.
        /// </summary>
        public static string TypJednostki
        {
            get { return "so_TypJednostki"; }
        }

        public static string TypSprawozdania_slo_ID
        {
            get { return "so_TypSprawozdania_slo_ID"; }
        }
    }
}
