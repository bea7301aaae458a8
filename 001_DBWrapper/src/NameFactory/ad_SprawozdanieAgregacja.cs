namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ad_SprawozdanieAgregacja table, all with the "sag_" prefix.
    /// </summary>
    public class ad_SprawozdanieAgregacja
    {
        private ad_SprawozdanieAgregacja()
        {
        }

        public static string Rok
        {
            get { return "sag_Rok"; }
        }

        public static string WylacznieAgregacja
        {
            get { return "sag_WylacznieAgregacja"; }
        }
    }
}
