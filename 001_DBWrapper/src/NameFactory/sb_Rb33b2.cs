/*
 * Exposes each column name of one table as a static read-only string, so code can cite a column
 * through a member; the class keeps no state and its getters need no call order.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb33b2 table, all with the "rb33b2_" prefix.
    /// </summary>
    public class sb_Rb33b2
    {
        /// <summary>
        /// Private constructor blocks instances, so only the static getters are reachable.
        /// </summary>
        private sb_Rb33b2()
        {
        }

        public static string P
        {
            get { return "rb33b2_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb33b2_UwagaJST"; }
        }

        public static string W
        {
            get { return "rb33b2_W"; }
        }

        public static string Z
        {
            get { return "rb33b2_Z"; }
        }

        public static string spr_ID
        {
            get { return "rb33b2_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rb33b2_sw_ID"; }
        }
    }
}
