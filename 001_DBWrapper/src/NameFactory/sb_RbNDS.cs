namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbNDS table, all with the "rbnds_" prefix.
    /// </summary>
    public class sb_RbNDS
    {
        private sb_RbNDS()
        {
        }

        public static string P
        {
            get { return "rbnds_P"; }
        }

        public static string UwagaJST
        {
            get { return "rbnds_UwagaJST"; }
        }

        public static string W
        {
            get { return "rbnds_W"; }
        }

        public static string spr_ID
        {
            get { return "rbnds_spr_ID"; }
        }
    }
}
