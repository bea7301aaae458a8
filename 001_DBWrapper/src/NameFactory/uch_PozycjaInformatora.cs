namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the uch_PozycjaInformatora table, all with the "pinf_" prefix.
    /// </summary>
    public class uch_PozycjaInformatora
    {
        private uch_PozycjaInformatora()
        {
        }

        public static string Filtr
        {
            get { return "pinf_Filtr"; }
        }

        public static string Symbol
        {
            get { return "pinf_Symbol"; }
        }
    }
}
