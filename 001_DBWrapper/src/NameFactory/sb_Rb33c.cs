namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb33c table, all with the "rb33c_" prefix.
    /// </summary>
    public class sb_Rb33c
    {
        private sb_Rb33c()
        {
        }

        public static string K
        {
            get { return "rb33c_K"; }
        }

        public static string P
        {
            get { return "rb33c_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb33c_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rb33c_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rb33c_sw_ID"; }
        }
    }
}
