namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sub_SubwencjaDefinicja table, all with the "sub_" prefix.
    /// </summary>
    public class sub_SubwencjaDefinicja
    {
        private sub_SubwencjaDefinicja()
        {
        }

        public static string ID
        {
            get { return "sub_ID"; }
        }
    }
}
