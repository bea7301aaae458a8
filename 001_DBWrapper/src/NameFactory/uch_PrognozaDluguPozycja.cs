namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the uch_PrognozaDluguPozycja table, all with the "pdl_" prefix.
    /// </summary>
    public class uch_PrognozaDluguPozycja
    {
        private uch_PrognozaDluguPozycja()
        {
        }

        public static string ID
        {
            get { return "pdl_ID"; }
        }

        public static string pdn_ID
        {
            get { return "pdl_pdn_ID"; }
        }
    }
}
