namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the uch_czRegulacyjna table, all with the "czr_" prefix.
    /// </summary>
    public class uch_czRegulacyjna
    {
        private uch_czRegulacyjna()
        {
        }

        public static string ID
        {
            get { return "czr_ID"; }
        }

        public static string Wartosc
        {
            get { return "czr_Wartosc"; }
        }

        public static string crs_ID
        {
            get { return "czr_crs_ID"; }
        }

        public static string pl_ID
        {
            get { return "czr_pl_ID"; }
        }
    }
}
