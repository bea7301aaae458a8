namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbSTb table, all with the "rbstb_" prefix.
    /// </summary>
    public class sb_RbSTb
    {
        private sb_RbSTb()
        {
        }

        public static string K
        {
            get { return "rbstb_K"; }
        }

        public static string UwagaJST
        {
            get { return "rbstb_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rbstb_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rbstb_sw_ID"; }
        }
    }
}
