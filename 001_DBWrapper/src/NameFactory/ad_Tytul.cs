namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ad_Tytul table, all with the "tyt_" prefix.
    /// </summary>
    public class ad_Tytul
    {
        private ad_Tytul()
        {
        }

        public static string RokDo
        {
            get { return "tyt_RokDo"; }
        }

        public static string RokOd
        {
            get { return "tyt_RokOd"; }
        }

        public static string Nazwa
        {
            get { return "tyt_Nazwa"; }
        }

        public static string Typ_slo_ID
        {
            get { return "tyt_Typ_slo_ID"; }
        }
    }
}
