namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the uch_Tekst table, all with the "txt_" prefix.
    /// </summary>
    public class uch_Tekst
    {
        private uch_Tekst()
        {
        }

        public static string ID
        {
            get { return "txt_ID"; }
        }

        public static string Zawartosc
        {
            get { return "txt_zawartosc"; }
        }

        public static string pl_ID
        {
            get { return "txt_pl_ID"; }
        }
    }
}
