/*
 * Supplies fixed column-name strings for the ad_Rozporzadzenie table. Each getter returns "rozp_"
 * followed by its own property name, so callers can build or read queries without typing the
 * literal.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ad_Rozporzadzenie table, all with the "rozp_" prefix.
    /// </summary>
    public class ad_Rozporzadzenie
    {
        /// <summary>
        /// The only constructor is private, so code outside the class can neither create nor derive
        /// from it; the names are reached through the type, as in ad_Rozporzadzenie.ID.
        /// </summary>
        private ad_Rozporzadzenie()
        {
        }

        public static string DataPodjecia
        {
            get { return "rozp_DataPodjecia"; }
        }

        public static string DataWejscia
        {
            get { return "rozp_DataWejscia"; }
        }

        public static string DziennikUstaw
        {
            get { return "rozp_DziennikUstaw"; }
        }

        public static string ID
        {
            get { return "rozp_ID"; }
        }

        public static string OrganPodejmujacy
        {
            get { return "rozp_OrganPodejmujacy"; }
        }

        /// <summary>
        /// After its prefix, the text ends in "slo_ID", the same string that ad_Slownik.ID returns.
        /// </summary>
        public static string Status_slo_ID
        {
            get { return "rozp_Status_slo_ID"; }
        }

        public static string WSprawie
        {
            get { return "rozp_WSprawie"; }
        }
    }
}
