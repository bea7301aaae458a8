namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbNDSdu table, all with the "rbndsdu_" prefix.
    /// </summary>
    public class sb_RbNDSdu
    {
        private sb_RbNDSdu()
        {
        }

        public static string P
        {
            get { return "rbndsdu_P"; }
        }

        public static string W
        {
            get { return "rbndsdu_W"; }
        }

        public static string spr_ID
        {
            get { return "rbndsdu_spr_ID"; }
        }
    }
}
