namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ma_PrzedzialDefinicja table, all with the "pwd_" prefix.
    /// </summary>
    public class ma_PrzedzialDefinicja
    {
        private ma_PrzedzialDefinicja()
        {
        }

        public static string Kolor
        {
            get { return "pwd_Kolor"; }
        }

        public static string Nazwa
        {
            get { return "pwd_Nazwa"; }
        }
    }
}
