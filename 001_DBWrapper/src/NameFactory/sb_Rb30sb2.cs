/*
 * Returns five column names of one table, each the prefix "rb30sb2_" plus the property name, so P
 * gives "rb30sb2_P".
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb30sb2 table, all with the "rb30sb2_" prefix.
    /// </summary>
    public class sb_Rb30sb2
    {
        /// <summary>
        /// The only constructor is private, which blocks instantiation.
        /// </summary>
        private sb_Rb30sb2()
        {
        }

        public static string P
        {
            get { return "rb30sb2_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb30sb2_UwagaJST"; }
        }

        public static string W
        {
            get { return "rb30sb2_W"; }
        }

        public static string spr_ID
        {
            get { return "rb30sb2_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rb30sb2_sw_ID"; }
        }
    }
}
