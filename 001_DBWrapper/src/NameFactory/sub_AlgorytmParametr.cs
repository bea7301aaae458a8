namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sub_AlgorytmParametr table, all with the "alp_" prefix.
    /// </summary>
    public class sub_AlgorytmParametr
    {
        private sub_AlgorytmParametr()
        {
        }

        public static string ID
        {
            get { return "alp_ID"; }
        }

        public static string alg_ID
        {
            get { return "alp_alg_ID"; }
        }

        public static string sprm_ID
        {
            get { return "alp_sprm_ID"; }
        }
    }
}
