/*
 * Gives five column names of one table, each the prefix "rb30d1_" followed by the property name,
 * as in W returning "rb30d1_W".
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb30d1 table, all with the "rb30d1_" prefix.
    /// </summary>
    public class sb_Rb30d1
    {
        /// <summary>
        /// The private constructor prevents instances; only the static getters are meant to be
        /// used.
        /// </summary>
        private sb_Rb30d1()
        {
        }

        public static string P
        {
            get { return "rb30d1_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb30d1_UwagaJST"; }
        }

        public static string W
        {
            get { return "rb30d1_W"; }
        }

        public static string spr_ID
        {
            get { return "rb30d1_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rb30d1_sw_ID"; }
        }
    }
}
