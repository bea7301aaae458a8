/*
 * Returns each column name of one table as a fixed literal from a static getter, such as W giving
 * "rb34sa2_W"; the class holds no state.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb34sa2 table, all with the "rb34sa2_" prefix.
    /// </summary>
    public class sb_Rb34sa2
    {
        /// <summary>
        /// Private constructor blocks instances, so access is static only.
        /// </summary>
        private sb_Rb34sa2()
        {
        }

        public static string P
        {
            get { return "rb34sa2_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb34sa2_UwagaJST"; }
        }

        public static string W
        {
            get { return "rb34sa2_W"; }
        }

        public static string spr_ID
        {
            get { return "rb34sa2_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rb34sa2_sw_ID"; }
        }
    }
}
