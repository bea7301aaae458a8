/*
 * Exposes one table's column names as static getters returning literals such as "rbpdp_D" for D;
 * the class holds no state and its getters need no call order.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbPDP table, all with the "rbpdp_" prefix.
    /// </summary>
    public class sb_RbPDP
    {
        /// <summary>
        /// Private constructor prevents instantiation.
        /// </summary>
        private sb_RbPDP()
        {
        }

        public static string D
        {
            get { return "rbpdp_D"; }
        }

        public static string O
        {
            get { return "rbpdp_O"; }
        }

        public static string P
        {
            get { return "rbpdp_P"; }
        }

        public static string R
        {
            get { return "rbpdp_R"; }
        }

        public static string U
        {
            get { return "rbpdp_U"; }
        }

        public static string UwagaJST
        {
            get { return "rbpdp_UwagaJST"; }
        }

        public static string W
        {
            get { return "rbpdp_W"; }
        }

        /// <summary>
        /// WR yields "rbpdp_WR". A prefix match on "rbpdp_W" would catch it as well, so telling W
        /// from WR needs a whole-string comparison.
        /// </summary>
        public static string WR
        {
            get { return "rbpdp_WR"; }
        }

        public static string spr_ID
        {
            get { return "rbpdp_spr_ID"; }
        }
    }
}
