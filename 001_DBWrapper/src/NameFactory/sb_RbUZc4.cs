/*
 * Supplies six fixed names, each "rbuzc4_" plus the property name, so UwagaJST gives
 * "rbuzc4_UwagaJST". The class is static-only and stateless.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbUZc4 table, all with the "rbuzc4_" prefix.
    /// </summary>
    public class sb_RbUZc4
    {
        private sb_RbUZc4()
        {
        }

        public static string K01
        {
            get { return "rbuzc4_K01"; }
        }

        public static string K15
        {
            get { return "rbuzc4_K15"; }
        }

        public static string KP5
        {
            get { return "rbuzc4_KP5"; }
        }

        public static string KWL
        {
            get { return "rbuzc4_KWL"; }
        }

        public static string UwagaJST
        {
            get { return "rbuzc4_UwagaJST"; }
        }

        /// <summary>
        /// The text after the prefix, "spr_ID", equals the full value that sb_Sprawozdanie.ID
        /// returns.
        /// </summary>
        public static string spr_ID
        {
            get { return "rbuzc4_spr_ID"; }
        }
    }
}
