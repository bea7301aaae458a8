namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbZdu table, all with the "rbzdu_" prefix.
    /// </summary>
    public class sb_RbZdu
    {
        private sb_RbZdu()
        {
        }

        public static string P
        {
            get { return "rbzdu_P"; }
        }

        public static string UwagaJST
        {
            get { return "rbzdu_UwagaJST"; }
        }

        public static string W
        {
            get { return "rbzdu_W"; }
        }

        public static string spr_ID
        {
            get { return "rbzdu_spr_ID"; }
        }
    }
}
