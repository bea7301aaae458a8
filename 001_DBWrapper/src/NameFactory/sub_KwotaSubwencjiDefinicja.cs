namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sub_KwotaSubwencjiDefinicja table, all with the "ksd_" prefix.
    /// </summary>
    public class sub_KwotaSubwencjiDefinicja
    {
        private sub_KwotaSubwencjiDefinicja()
        {
        }

        public static string ID
        {
            get { return "ksd_ID"; }
        }
    }
}
