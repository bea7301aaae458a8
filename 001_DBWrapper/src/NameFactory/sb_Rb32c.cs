namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb32c table, all with the "rb32c_" prefix.
    /// </summary>
    public class sb_Rb32c
    {
        private sb_Rb32c()
        {
        }

        public static string K
        {
            get { return "rb32c_K"; }
        }

        public static string P
        {
            get { return "rb32c_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb32c_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rb32c_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rb32c_sw_ID"; }
        }
    }
}
