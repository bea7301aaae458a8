/*
 * Provides eight sb_RbZpw column names as "rbzpw_" plus the property name, so DW gives "rbzpw_DW".
 * Its ID, LP, WN, Waluta_slo_ID and spr_ID names match those of sb_RbZkz apart from the prefix.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbZpw table, all with the "rbzpw_" prefix.
    /// </summary>
    public class sb_RbZpw
    {
        /// <summary>
        /// The private sole constructor keeps this static-only class from being instantiated.
        /// </summary>
        private sb_RbZpw()
        {
        }

        public static string DE
        {
            get { return "rbzpw_DE"; }
        }

        public static string DW
        {
            get { return "rbzpw_DW"; }
        }

        public static string ID
        {
            get { return "rbzpw_ID"; }
        }

        public static string LP
        {
            get { return "rbzpw_LP"; }
        }

        public static string RodzajInstrumentu_slo_ID
        {
            get { return "rbzpw_RodzajInstrumentu_slo_ID"; }
        }

        public static string WN
        {
            get { return "rbzpw_WN"; }
        }

        public static string Waluta_slo_ID
        {
            get { return "rbzpw_Waluta_slo_ID"; }
        }

        public static string spr_ID
        {
            get { return "rbzpw_spr_ID"; }
        }
    }
}
