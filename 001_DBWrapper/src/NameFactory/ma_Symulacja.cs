namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ma_Symulacja table, all with the "sym_" prefix.
    /// </summary>
    public class ma_Symulacja
    {
        private ma_Symulacja()
        {
        }

        public static string ID
        {
            get { return "sym_ID"; }
        }

        public static string Nazwa
        {
            get { return "sym_Nazwa"; }
        }

        public static string Opis
        {
            get { return "sym_Opis"; }
        }

        public static string Data
        {
            get { return "sym_Data"; }
        }
    }
}
