namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbZod table, all with the "rbzod_" prefix.
    /// </summary>
    public class sb_RbZod
    {
        private sb_RbZod()
        {
        }

        public static string UwagaJST
        {
            get { return "rbzod_UwagaJST"; }
        }

        public static string ZN
        {
            get { return "rbzod_ZN"; }
        }

        public static string ZO
        {
            get { return "rbzod_ZO"; }
        }

        public static string ZW
        {
            get { return "rbzod_ZW"; }
        }

        public static string spr_ID
        {
            get { return "rbzod_spr_ID"; }
        }
    }
}
