namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_InformacjaDodatkowa table, all with the "ida_" prefix.
    /// </summary>
    public class sb_InformacjaDodatkowa
    {
        private sb_InformacjaDodatkowa()
        {
        }

        public static string ID
        {
            get { return "ida_ID"; }
        }

        public static string UwagaJST
        {
            get { return "ida_UwagaJST"; }
        }

        public static string Z
        {
            get { return "ida_Z"; }
        }

        public static string spr_ID
        {
            get { return "ida_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "ida_sw_ID"; }
        }
    }
}
