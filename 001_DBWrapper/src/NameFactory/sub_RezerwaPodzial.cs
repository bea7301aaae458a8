namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sub_RezerwaPodzial table, all with the "rep_" prefix.
    /// </summary>
    public class sub_RezerwaPodzial
    {
        private sub_RezerwaPodzial()
        {
        }

        public static string ID
        {
            get { return "rep_ID"; }
        }

        public static string Tytul
        {
            get { return "rep_Tytul"; }
        }

        public static string rez_ID
        {
            get { return "rep_rez_ID"; }
        }
    }
}
