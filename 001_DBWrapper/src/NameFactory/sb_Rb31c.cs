namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb31c table, all with the "rb31c_" prefix.
    /// </summary>
    public class sb_Rb31c
    {
        private sb_Rb31c()
        {
        }

        public static string P
        {
            get { return "rb31c_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb31c_UwagaJST"; }
        }

        public static string W
        {
            get { return "rb31c_W"; }
        }

        public static string spr_ID
        {
            get { return "rb31c_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rb31c_sw_ID"; }
        }
    }
}
