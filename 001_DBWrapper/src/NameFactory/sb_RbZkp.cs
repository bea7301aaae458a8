/*
 * Yields six sb_RbZkp column names as "rbzkp_" plus the property name, so IZO gives "rbzkp_IZO".
 * BPD and BPO, and IZD and IZO, form two pairs that differ only in the last letter, and every one
 * of them compiles, so a slip picks a different existing column.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbZkp table, all with the "rbzkp_" prefix.
    /// </summary>
    public class sb_RbZkp
    {
        private sb_RbZkp()
        {
        }

        public static string BPD
        {
            get { return "rbzkp_BPD"; }
        }

        public static string BPO
        {
            get { return "rbzkp_BPO"; }
        }

        public static string IZD
        {
            get { return "rbzkp_IZD"; }
        }

        public static string IZO
        {
            get { return "rbzkp_IZO"; }
        }

        public static string UwagaJST
        {
            get { return "rbzkp_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rbzkp_spr_ID"; }
        }
    }
}
