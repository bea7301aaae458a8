namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb31f table, all with the "rb31f_" prefix.
    /// </summary>
    public class sb_Rb31f
    {
        private sb_Rb31f()
        {
        }

        public static string O
        {
            get { return "rb31f_O"; }
        }

        public static string P
        {
            get { return "rb31f_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb31f_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rb31f_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rb31f_sw_ID"; }
        }
    }
}
