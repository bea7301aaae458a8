/*
 * Gives five column names of one table as static strings, each "rb30d2_" plus the property name,
 * so O returns "rb30d2_O".
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb30d2 table, all with the "rb30d2_" prefix.
    /// </summary>
    public class sb_Rb30d2
    {
        /// <summary>
        /// Private and the only constructor, so no object of this type can be made.
        /// </summary>
        private sb_Rb30d2()
        {
        }

        public static string O
        {
            get { return "rb30d2_O"; }
        }

        public static string P
        {
            get { return "rb30d2_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb30d2_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rb30d2_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rb30d2_sw_ID"; }
        }
    }
}
