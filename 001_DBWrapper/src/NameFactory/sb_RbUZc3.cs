/*
 * Maps six properties to fixed names of the form "rbuzc3_" plus the property name, so KP5 gives
 * "rbuzc3_KP5". The class has no state and cannot be instantiated.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbUZc3 table, all with the "rbuzc3_" prefix.
    /// </summary>
    public class sb_RbUZc3
    {
        private sb_RbUZc3()
        {
        }

        /// <summary>
        /// Each call returns the same interned literal, and it is never null or empty.
        /// </summary>
        public static string K01
        {
            get { return "rbuzc3_K01"; }
        }

        public static string K15
        {
            get { return "rbuzc3_K15"; }
        }

        public static string KP5
        {
            get { return "rbuzc3_KP5"; }
        }

        public static string KWL
        {
            get { return "rbuzc3_KWL"; }
        }

        public static string UwagaJST
        {
            get { return "rbuzc3_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rbuzc3_spr_ID"; }
        }
    }
}
