/*
 * Returns each column name of one table from a static read-only property; because C# interns
 * string literals, repeated reads yield the same string instance.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb34b2 table, all with the "rb34b2_" prefix.
    /// </summary>
    public class sb_Rb34b2
    {
        /// <summary>
        /// Private constructor makes the type uninstantiable, so it is used only through its static
        /// members.
        /// </summary>
        private sb_Rb34b2()
        {
        }

        public static string P
        {
            get { return "rb34b2_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb34b2_UwagaJST"; }
        }

        public static string W
        {
            get { return "rb34b2_W"; }
        }

        public static string spr_ID
        {
            get { return "rb34b2_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rb34b2_sw_ID"; }
        }
    }
}
