namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_SprawozdanieFinansoweUzupelnienieStale table, all with the "sfus_" prefix.
    /// </summary>
    public class sb_SprawozdanieFinansoweUzupelnienieStale
    {
        private sb_SprawozdanieFinansoweUzupelnienieStale()
        {
        }

        public static string UwagaJST
        {
            get { return "sfus_UwagaJST"; }
        }

        public static string Wartosc
        {
            get { return "sfus_Wartosc"; }
        }

        public static string spr_ID
        {
            get { return "sfus_spr_ID"; }
        }
    }
}
