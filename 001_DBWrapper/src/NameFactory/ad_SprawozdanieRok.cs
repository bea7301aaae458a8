/*
 * Provides the ad_SprawozdanieRok column names, each being "sr_" plus the property name.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ad_SprawozdanieRok table, all with the "sr_" prefix.
    /// </summary>
    public class ad_SprawozdanieRok
    {
        /// <summary>
        /// No outside code can construct the class, because this is its only constructor.
        /// </summary>
        private ad_SprawozdanieRok()
        {
        }

        /// <summary>
        /// RokDo and RokOd differ only in their last two letters, so swapping them compiles and
        /// names the other column.
        /// </summary>
        public static string RokDo
        {
            get { return "sr_RokDo"; }
        }

        public static string RokOd
        {
            get { return "sr_RokOd"; }
        }

        public static string TypSprawozdania_slo_ID
        {
            get { return "sr_TypSprawozdania_slo_ID"; }
        }

        /// <summary>
        /// ad_SprawozdanieAgregacja also has WylacznieAgregacja, returning
        /// "sag_WylacznieAgregacja". Only the prefix tells the two apart.
        /// </summary>
        public static string WylacznieAgregacja
        {
            get { return "sr_WylacznieAgregacja"; }
        }

        public static string WysylkaDoGus
        {
            get { return "sr_WysylkaDoGus"; }
        }
    }
}
