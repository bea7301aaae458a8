namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb31d table, all with the "rb31d_" prefix.
    /// </summary>
    public class sb_Rb31d
    {
        private sb_Rb31d()
        {
        }

        public static string P
        {
            get { return "rb31d_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb31d_UwagaJST"; }
        }

        public static string W
        {
            get { return "rb31d_W"; }
        }

        public static string spr_ID
        {
            get { return "rb31d_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rb31d_sw_ID"; }
        }
    }
}
