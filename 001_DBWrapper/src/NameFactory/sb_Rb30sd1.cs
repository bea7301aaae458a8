/*
 * Supplies five column names of one table, each the prefix "rb30sd1_" plus the property name, for
 * example sw_ID giving "rb30sd1_sw_ID".
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb30sd1 table, all with the "rb30sd1_" prefix.
    /// </summary>
    public class sb_Rb30sd1
    {
        /// <summary>
        /// No instance can be created because the only constructor is private.
        /// </summary>
        private sb_Rb30sd1()
        {
        }

        public static string P
        {
            get { return "rb30sd1_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb30sd1_UwagaJST"; }
        }

        public static string W
        {
            get { return "rb30sd1_W"; }
        }

        public static string spr_ID
        {
            get { return "rb30sd1_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rb30sd1_sw_ID"; }
        }
    }
}
