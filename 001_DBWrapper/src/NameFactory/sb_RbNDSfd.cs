namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbNDSfd table, all with the "rbndsfd_" prefix.
    /// </summary>
    public class sb_RbNDSfd
    {
        private sb_RbNDSfd()
        {
        }

        public static string P
        {
            get { return "rbndsfd_P"; }
        }

        public static string UwagaJST
        {
            get { return "rbndsfd_UwagaJST"; }
        }

        public static string W
        {
            get { return "rbndsfd_W"; }
        }

        public static string spr_ID
        {
            get { return "rbndsfd_spr_ID"; }
        }
    }
}
