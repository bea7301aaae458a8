namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_BilansUzupelnienieStale table, all with the "bus_" prefix.
    /// </summary>
    public class sb_BilansUzupelnienieStale
    {
        private sb_BilansUzupelnienieStale()
        {
        }

        public static string UwagaJST
        {
            get { return "bus_UwagaJST"; }
        }

        public static string Wartosc
        {
            get { return "bus_Wartosc"; }
        }

        public static string spr_ID
        {
            get { return "bus_spr_ID"; }
        }
    }
}
