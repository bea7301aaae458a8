/*
 * Gives out the column names of the uch_WPF table through static read-only properties, so queries
 * use a property in place of a literal column name.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the uch_WPF table, all with the "wpf_" prefix.
    /// </summary>
    public class uch_WPF
    {
        private uch_WPF()
        {
        }

        public static string Opis
        {
            get { return "wpf_Opis"; }
        }

        public static string OstRokLimituWydatkow
        {
            get { return "wpf_OstRokLimituWydatkow"; }
        }

        public static string OstRokPrognozyDlugu
        {
            get { return "wpf_OstRokPrognozyDlugu"; }
        }

        public static string Typ_wpf_slo_ID
        {
            get { return "wpf_Typ_wpf_slo_ID"; }
        }

        public static string plan_ID
        {
            get { return "wpf_plan_ID"; }
        }

        /// <summary>
        /// The value is the wpf_ prefix followed by the key column name of uch_WPFWzorzec, wpfw_ID.
        /// </summary>
        public static string wpfw_ID
        {
            get { return "wpf_wpfw_ID"; }
        }
    }
}
