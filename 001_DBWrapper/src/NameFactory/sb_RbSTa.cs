namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbSTa table, all with the "rbsta_" prefix.
    /// </summary>
    public class sb_RbSTa
    {
        private sb_RbSTa()
        {
        }

        public static string K
        {
            get { return "rbsta_K"; }
        }

        public static string UwagaJST
        {
            get { return "rbsta_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rbsta_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rbsta_sw_ID"; }
        }
    }
}
