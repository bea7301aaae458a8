namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb31e table, all with the "rb31e_" prefix.
    /// </summary>
    public class sb_Rb31e
    {
        private sb_Rb31e()
        {
        }

        public static string O
        {
            get { return "rb31e_O"; }
        }

        public static string P
        {
            get { return "rb31e_P"; }
        }

        public static string UwagaJST
        {
            get { return "rb31e_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rb31e_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "rb31e_sw_ID"; }
        }
    }
}
