/*
 * Holds the same six member names as sb_RbUZc1, and the two classes differ only in the prefix, so
 * KWL gives "rbuzc2_KWL" here.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbUZc2 table, all with the "rbuzc2_" prefix.
    /// </summary>
    public class sb_RbUZc2
    {
        private sb_RbUZc2()
        {
        }

        /// <summary>
        /// These are properties rather than const fields, so callers read the literal at run time
        /// instead of having it copied into them when they are compiled.
        /// </summary>
        public static string K01
        {
            get { return "rbuzc2_K01"; }
        }

        public static string K15
        {
            get { return "rbuzc2_K15"; }
        }

        public static string KP5
        {
            get { return "rbuzc2_KP5"; }
        }

        public static string KWL
        {
            get { return "rbuzc2_KWL"; }
        }

        public static string UwagaJST
        {
            get { return "rbuzc2_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rbuzc2_spr_ID"; }
        }
    }
}
