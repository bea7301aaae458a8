namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbZjo table, all with the "rbzjo_" prefix.
    /// </summary>
    public class sb_RbZjo
    {
        private sb_RbZjo()
        {
        }

        public static string ID
        {
            get { return "rbzjo_ID"; }
        }

        public static string LP
        {
            get { return "rbzjo_LP"; }
        }

        public static string REGON
        {
            get { return "rbzjo_REGON"; }
        }

        public static string UwagaJST
        {
            get { return "rbzjo_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rbzjo_spr_ID"; }
        }
    }
}
