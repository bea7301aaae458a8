namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ma_WskaznikWyliczeniePozycja table, all with the "wwp_" prefix.
    /// </summary>
    public class ma_WskaznikWyliczeniePozycja
    {
        private ma_WskaznikWyliczeniePozycja()
        {
        }

        public static string ID
        {
            get { return "wwp_ID"; }
        }

        public static string Wartosc
        {
            get { return "wwp_Wartosc"; }
        }

        public static string jst_ID
        {
            get { return "wwp_jst_ID"; }
        }

        public static string wsw_ID
        {
            get { return "wwp_wsw_ID"; }
        }
    }
}
