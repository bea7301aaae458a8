namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sub_RataSzablon table, all with the "sza_" prefix.
    /// </summary>
    public class sub_RataSzablon
    {
        private sub_RataSzablon()
        {
        }

        public static string ID
        {
            get { return "sza_ID"; }
        }
    }
}
