namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the uch_RozpWPFWzr table, all with the "rwz_" prefix.
    /// </summary>
    public class uch_RozpWPFWzr
    {
        private uch_RozpWPFWzr()
        {
        }

        public static string rzp_ID
        {
            get { return "rwz_rzp_ID"; }
        }
    }
}
