namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb34c table, all with the "rb34c_" prefix.
    /// </summary>
    public class sb_Rb34c
    {
        private sb_Rb34c()
        {
        }

        public static string K
        {
            get { return "rb34c_K"; }
        }

        public static string P
        {
            get { return "rb34c_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb34c_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rb34c_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rb34c_sw_ID"; }
        }
    }
}
