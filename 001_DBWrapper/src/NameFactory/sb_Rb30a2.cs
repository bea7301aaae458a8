/*
 * Returns six column names of one table as constants behind static getters, each being "rb30a2_"
 * followed by the property name, for example N giving "rb30a2_N".
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb30a2 table, all with the "rb30a2_" prefix.
    /// </summary>
    public class sb_Rb30a2
    {
        /// <summary>
        /// The only constructor is private, which blocks instantiation and leaves the class as a
        /// static name holder.
        /// </summary>
        private sb_Rb30a2()
        {
        }

        public static string N
        {
            get { return "rb30a2_N"; }
        }

        public static string P
        {
            get { return "rb30a2_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb30a2_UwagaJST"; }
        }

        public static string W
        {
            get { return "rb30a2_W"; }
        }

        public static string spr_ID
        {
            get { return "rb30a2_spr_ID"; }
        }

        /// <summary>
        /// Because the value is not a const, a change here reaches callers without rebuilding them.
        /// </summary>
        public static string sw_ID
        {
            get { return "rb30a2_sw_ID"; }
        }
    }
}
