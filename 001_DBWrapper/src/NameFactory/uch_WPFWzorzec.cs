namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the uch_WPFWzorzec table, all with the "wpfw_" prefix.
    /// </summary>
    public class uch_WPFWzorzec
    {
        private uch_WPFWzorzec()
        {
        }

        public static string ID
        {
            get { return "wpfw_ID"; }
        }
    }
}
