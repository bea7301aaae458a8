namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sub_Rok table, all with the "rok_" prefix.
    /// </summary>
    public class sub_Rok
    {
        private sub_Rok()
        {
        }

        public static string ID
        {
            get { return "rok_ID"; }
        }

        public static string Wartosc
        {
            get { return "rok_Wartosc"; }
        }
    }
}
