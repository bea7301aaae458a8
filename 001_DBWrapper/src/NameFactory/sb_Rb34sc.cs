/*
 * Hands out one table's column names as static literal strings, each the prefix plus the exact
 * property name, such as K giving "rb34sc_K"; nothing is stored.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb34sc table, all with the "rb34sc_" prefix.
    /// </summary>
    public class sb_Rb34sc
    {
        /// <summary>
        /// Private constructor blocks instances, so only the getters are used.
        /// </summary>
        private sb_Rb34sc()
        {
        }

        public static string K
        {
            get { return "rb34sc_K"; }
        }

        public static string P
        {
            get { return "rb34sc_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb34sc_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rb34sc_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rb34sc_sw_ID"; }
        }
    }
}
