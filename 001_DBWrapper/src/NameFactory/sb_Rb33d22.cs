/*
 * Returns one table's column names as fixed strings from static getters; the text after the prefix
 * matches the property name, so P gives "rb33d22_P".
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb33d22 table, all with the "rb33d22_" prefix.
    /// </summary>
    public class sb_Rb33d22
    {
        /// <summary>
        /// Private constructor blocks creating instances, so only the static getters are used.
        /// </summary>
        private sb_Rb33d22()
        {
        }

        public static string K
        {
            get { return "rb33d22_K"; }
        }

        public static string P
        {
            get { return "rb33d22_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb33d22_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rb33d22_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rb33d22_sw_ID"; }
        }
    }
}
