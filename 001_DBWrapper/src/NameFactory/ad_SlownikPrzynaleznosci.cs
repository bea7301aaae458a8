namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ad_SlownikPrzynaleznosci table, all with the "sp_" prefix.
    /// </summary>
    public class ad_SlownikPrzynaleznosci
    {
        private ad_SlownikPrzynaleznosci()
        {
        }

        public static string Opis
        {
            get { return "sp_Opis"; }
        }
    }
}
