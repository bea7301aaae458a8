/*
 * Lists six column names of one table as static strings, each formed by "rb30b2_" plus the
 * property name, for example Z giving "rb30b2_Z".
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb30b2 table, all with the "rb30b2_" prefix.
    /// </summary>
    public class sb_Rb30b2
    {
        /// <summary>
        /// Making the only constructor private stops instances from being created, so the names are
        /// reached only statically.
        /// </summary>
        private sb_Rb30b2()
        {
        }

        public static string P
        {
            get { return "rb30b2_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb30b2_UwagaJST"; }
        }

        public static string W
        {
            get { return "rb30b2_W"; }
        }

        public static string Z
        {
            get { return "rb30b2_Z"; }
        }

        public static string spr_ID
        {
            get { return "rb30b2_spr_ID"; }
        }

        /// <summary>
        /// A getter instead of a const keeps the literal out of calling assemblies.
        /// </summary>
        public static string sw_ID
        {
            get { return "rb30b2_sw_ID"; }
        }
    }
}
