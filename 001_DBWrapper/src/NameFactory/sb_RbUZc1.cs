/*
 * Each property returns a fixed string made of the "rbuzc1_" prefix followed by the property's own
 * name, so K15 gives "rbuzc1_K15". Nothing is computed or stored, so the properties can be read in
 * any order.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbUZc1 table, all with the "rbuzc1_" prefix.
    /// </summary>
    public class sb_RbUZc1
    {
        /// <summary>
        /// This is the only constructor and it is private, so the class, which has only static
        /// members, cannot be instantiated.
        /// </summary>
        private sb_RbUZc1()
        {
        }

        public static string K01
        {
            get { return "rbuzc1_K01"; }
        }

        public static string K15
        {
            get { return "rbuzc1_K15"; }
        }

        public static string KP5
        {
            get { return "rbuzc1_KP5"; }
        }

        public static string KWL
        {
            get { return "rbuzc1_KWL"; }
        }

        public static string UwagaJST
        {
            get { return "rbuzc1_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rbuzc1_spr_ID"; }
        }
    }
}
