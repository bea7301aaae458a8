namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbNDSpr table, all with the "rbndspr_" prefix.
    /// </summary>
    public class sb_RbNDSpr
    {
        private sb_RbNDSpr()
        {
        }

        public static string P
        {
            get { return "rbndspr_P"; }
        }

        public static string UwagaJST
        {
            get { return "rbndspr_UwagaJST"; }
        }

        public static string W
        {
            get { return "rbndspr_W"; }
        }

        public static string spr_ID
        {
            get { return "rbndspr_spr_ID"; }
        }
    }
}
