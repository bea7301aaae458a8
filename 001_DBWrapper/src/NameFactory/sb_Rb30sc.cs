/*
 * Returns five column names of one table, each being "rb30sc_" followed by the property name, so K
 * gives "rb30sc_K".
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb30sc table, all with the "rb30sc_" prefix.
    /// </summary>
    public class sb_Rb30sc
    {
        /// <summary>
        /// Private and the only constructor, so the class serves only as a static holder.
        /// </summary>
        private sb_Rb30sc()
        {
        }

        public static string K
        {
            get { return "rb30sc_K"; }
        }

        public static string P
        {
            get { return "rb30sc_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb30sc_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rb30sc_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rb30sc_sw_ID"; }
        }
    }
}
