namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the rt_report table, all with the "rp_" prefix.
    /// </summary>
    public class rt_report
    {
        private rt_report()
        {
        }

        public static string ID
        {
            get { return "rp_ID"; }
        }

        public static string name
        {
            get { return "rp_name"; }
        }
    }
}
