namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbZzk table, all with the "rbzzk_" prefix.
    /// </summary>
    public class sb_RbZzk
    {
        private sb_RbZzk()
        {
        }

        public static string O
        {
            get { return "rbzzk_O"; }
        }

        public static string UwagaJST
        {
            get { return "rbzzk_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rbzzk_spr_ID"; }
        }
    }
}
