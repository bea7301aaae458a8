/*
 * Lists six column names of one table, each formed as "rb31a2_" followed by the property name, for
 * example N giving "rb31a2_N".
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb31a2 table, all with the "rb31a2_" prefix.
    /// </summary>
    public class sb_Rb31a2
    {
        /// <summary>
        /// The only constructor is private, which prevents instances from being made.
        /// </summary>
        private sb_Rb31a2()
        {
        }

        public static string N
        {
            get { return "rb31a2_N"; }
        }

        public static string P
        {
            get { return "rb31a2_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb31a2_UwagaJST"; }
        }

        public static string W
        {
            get { return "rb31a2_W"; }
        }

        public static string spr_ID
        {
            get { return "rb31a2_spr_ID"; }
        }

        /// <summary>
        /// This is a getter, not a const, so callers read the current literal from this assembly
        /// rather than holding their own copy.
        /// </summary>
        public static string sw_ID
        {
            get { return "rb31a2_sw_ID"; }
        }
    }
}
