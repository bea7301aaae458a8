/*
 * Gives one table's column names as static read-only strings, each built as the prefix plus the
 * exact property name, so K yields "rb33d12_K"; nothing is stored between calls.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb33d12 table, all with the "rb33d12_" prefix.
    /// </summary>
    public class sb_Rb33d12
    {
        /// <summary>
        /// Private constructor blocks instances of this holder.
        /// </summary>
        private sb_Rb33d12()
        {
        }

        public static string K
        {
            get { return "rb33d12_K"; }
        }

        public static string P
        {
            get { return "rb33d12_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb33d12_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rb33d12_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rb33d12_sw_ID"; }
        }
    }
}
