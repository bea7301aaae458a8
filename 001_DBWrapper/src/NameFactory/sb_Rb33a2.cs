/*
 * Lists six column names of one table, each formed as "rb33a2_" followed by the property name, for
 * example N giving "rb33a2_N".
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb33a2 table, all with the "rb33a2_" prefix.
    /// </summary>
    public class sb_Rb33a2
    {
        /// <summary>
        /// Private and the only constructor, so no instances can be created.
        /// </summary>
        private sb_Rb33a2()
        {
        }

        public static string N
        {
            get { return "rb33a2_N"; }
        }

        public static string P
        {
            get { return "rb33a2_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb33a2_UwagaJST"; }
        }

        public static string W
        {
            get { return "rb33a2_W"; }
        }

        public static string spr_ID
        {
            get { return "rb33a2_spr_ID"; }
        }

        /// <summary>
        /// Because this is a getter rather than a const, editing the literal reaches callers
        /// without recompiling them.
        /// </summary>
        public static string sw_ID
        {
            get { return "rb33a2_sw_ID"; }
        }
    }
}
