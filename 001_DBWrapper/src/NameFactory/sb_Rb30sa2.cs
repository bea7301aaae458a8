/*
 * Provides five column names of one table, each formed as "Rb30sa2_" plus the property name; this
 * prefix starts with an upper-case R, unlike the other tables here.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb30sa2 table, all with the "Rb30sa2_" prefix.
    /// </summary>
    public class sb_Rb30sa2
    {
        /// <summary>
        /// Private, so the class is never instantiated.
        /// </summary>
        private sb_Rb30sa2()
        {
        }

        public static string P
        {
            // Code that compares names case-sensitively must use this exact upper-case R form.
            get { return "Rb30sa2_P"; }
        }

        public static string UwagaJST
        {
            get { return "Rb30sa2_UwagaJST"; }
        }

        public static string W
        {
            get { return "Rb30sa2_W"; }
        }

        public static string spr_ID
        {
            get { return "Rb30sa2_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "Rb30sa2_sw_ID"; }
        }
    }
}
