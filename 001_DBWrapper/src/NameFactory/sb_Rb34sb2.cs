/*
 * Serves one table's column names from static read-only getters, each a literal such as
 * "rb34sb2_sw_ID" for sw_ID; there are no fields and no call order.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb34sb2 table, all with the "rb34sb2_" prefix.
    /// </summary>
    public class sb_Rb34sb2
    {
        /// <summary>
        /// Private constructor prevents instantiation of this holder.
        /// </summary>
        private sb_Rb34sb2()
        {
        }

        public static string P
        {
            get { return "rb34sb2_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb34sb2_UwagaJST"; }
        }

        public static string W
        {
            get { return "rb34sb2_W"; }
        }

        public static string spr_ID
        {
            get { return "rb34sb2_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rb34sb2_sw_ID"; }
        }
    }
}
