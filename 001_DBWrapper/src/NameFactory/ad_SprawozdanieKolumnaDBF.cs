namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ad_SprawozdanieKolumnaDBF table, all with the "skd_" prefix.
    /// </summary>
    public class ad_SprawozdanieKolumnaDBF
    {
        private ad_SprawozdanieKolumnaDBF()
        {
        }

        public static string DBF
        {
            get { return "skd_DBF"; }
        }

        public static string ID
        {
            get { return "skd_ID"; }
        }

        public static string sk_ID
        {
            get { return "skd_sk_ID"; }
        }

        public static string sw_ID
        {
            get { return "skd_sw_ID"; }
        }
    }
}
