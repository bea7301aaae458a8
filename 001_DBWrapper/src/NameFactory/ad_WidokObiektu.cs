/*
 * Gives the ad_WidokObiektu column names, each built as "wo_" plus the property name. ID is
 * declared first, but that order has no effect, since each getter stands alone.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ad_WidokObiektu table, all with the "wo_" prefix.
    /// </summary>
    public class ad_WidokObiektu
    {
        /// <summary>
        /// The private constructor stops instances; every caller uses the static getters.
        /// </summary>
        private ad_WidokObiektu()
        {
        }

        public static string ID
        {
            get { return "wo_ID"; }
        }

        /// <summary>
        /// Both this and Obiekt_slo_ID end in "slo_ID", the same string that ad_Slownik.ID returns.
        /// </summary>
        public static string Czynnosc_slo_ID
        {
            get { return "wo_Czynnosc_slo_ID"; }
        }

        public static string DataDo
        {
            get { return "wo_DataDo"; }
        }

        public static string DataOd
        {
            get { return "wo_DataOd"; }
        }

        public static string Kolejnosc
        {
            get { return "wo_Kolejnosc"; }
        }

        /// <summary>
        /// NazwaKlasyWidoku and NazwaWidoku share the prefix and the "Widoku" ending, so a mistaken
        /// pick still compiles.
        /// </summary>
        public static string NazwaKlasyWidoku
        {
            get { return "wo_NazwaKlasyWidoku"; }
        }

        public static string NazwaWidoku
        {
            get { return "wo_NazwaWidoku"; }
        }

        public static string Obiekt_slo_ID
        {
            get { return "wo_Obiekt_slo_ID"; }
        }

        /// <summary>
        /// After its "wo_" prefix, the text is "rp_ID", exactly what rt_report.ID returns.
        /// </summary>
        public static string rp_ID
        {
            get { return "wo_rp_ID"; }
        }

        public static string rzp_ID
        {
            get { return "wo_rzp_ID"; }
        }
    }
}
