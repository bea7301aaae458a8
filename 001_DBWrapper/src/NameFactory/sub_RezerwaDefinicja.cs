namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sub_RezerwaDefinicja table, all with the "rez_" prefix.
    /// </summary>
    public class sub_RezerwaDefinicja
    {
        private sub_RezerwaDefinicja()
        {
        }

        public static string ID
        {
            get { return "rez_ID"; }
        }

        public static string NazwaRezerwy
        {
            get { return "rez_NazwaRezerwy"; }
        }

        public static string rok_ID
        {
            get { return "rez_rok_ID"; }
        }
    }
}
