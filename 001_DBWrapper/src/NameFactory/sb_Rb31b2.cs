/*
 * Provides six column names of one table, each being "rb31b2_" plus the property name, for example
 * Z giving "rb31b2_Z".
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb31b2 table, all with the "rb31b2_" prefix.
    /// </summary>
    public class sb_Rb31b2
    {
        /// <summary>
        /// Private and the only constructor, so there are no instances.
        /// </summary>
        private sb_Rb31b2()
        {
        }

        public static string P
        {
            get { return "rb31b2_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb31b2_UwagaJST"; }
        }

        public static string W
        {
            get { return "rb31b2_W"; }
        }

        public static string Z
        {
            get { return "rb31b2_Z"; }
        }

        public static string spr_ID
        {
            get { return "rb31b2_spr_ID"; }
        }

        /// <summary>
        /// Referencing this property rather than a typed literal turns a typo in the column name
        /// into a compile error.
        /// </summary>
        public static string sw_ID
        {
            get { return "rb31b2_sw_ID"; }
        }
    }
}
