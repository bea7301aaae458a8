/*
 * Holds five column names for one table as static strings, each being "rb28sd_" followed by the
 * property name, for example sw_ID giving "rb28sd_sw_ID".
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb28sd table, all with the "rb28sd_" prefix.
    /// </summary>
    public class sb_Rb28sd
    {
        /// <summary>
        /// This private constructor is the only one, so the class cannot be instantiated and works
        /// purely as a holder of names.
        /// </summary>
        private sb_Rb28sd()
        {
        }

        public static string P
        {
            get { return "rb28sd_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb28sd_UwagaJST"; }
        }

        public static string W
        {
            get { return "rb28sd_W"; }
        }

        public static string spr_ID
        {
            get { return "rb28sd_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rb28sd_sw_ID"; }
        }
    }
}
