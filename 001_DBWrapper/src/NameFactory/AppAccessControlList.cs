namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the AppAccessControlList table, all with the "acl_" prefix.
    /// </summary>
    public class AppAccessControlList
    {
        private AppAccessControlList()
        {
        }

        public static string Permission
        {
            get { return "acl_Permission"; }
        }
    }
}
