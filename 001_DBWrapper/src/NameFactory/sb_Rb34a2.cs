/*
 * Exposes one table's column names as static strings, one getter per column; with no fields there
 * is no state and no ordering between calls.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb34a2 table, all with the "rb34a2_" prefix.
    /// </summary>
    public class sb_Rb34a2
    {
        /// <summary>
        /// Private constructor stops instances, so only the static members are used.
        /// </summary>
        private sb_Rb34a2()
        {
        }

        public static string P
        {
            get { return "rb34a2_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb34a2_UwagaJST"; }
        }

        public static string W
        {
            get { return "rb34a2_W"; }
        }

        public static string spr_ID
        {
            get { return "rb34a2_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rb34a2_sw_ID"; }
        }
    }
}
