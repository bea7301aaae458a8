namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sub_RataSzablonDefinicja table, all with the "szd_" prefix.
    /// </summary>
    public class sub_RataSzablonDefinicja
    {
        private sub_RataSzablonDefinicja()
        {
        }

        public static string ID
        {
            get { return "szd_ID"; }
        }
    }
}
