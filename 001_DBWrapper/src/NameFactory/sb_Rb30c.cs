namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb30c table, all with the "rb30c_" prefix.
    /// </summary>
    public class sb_Rb30c
    {
        private sb_Rb30c()
        {
        }

        public static string K
        {
            get { return "rb30c_K"; }
        }

        public static string P
        {
            get { return "rb30c_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb30c_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rb30c_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rb30c_sw_ID"; }
        }
    }
}
