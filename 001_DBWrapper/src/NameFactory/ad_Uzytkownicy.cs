namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ad_Uzytkownicy table, all with the "uz_" prefix.
    /// </summary>
    public class ad_Uzytkownicy
    {
        private ad_Uzytkownicy()
        {
        }

        public static string ConstID
        {
            get { return "uz_ConstID"; }
        }

        public static string Hash
        {
            get { return "uz_Hash"; }
        }

        public static string Klucz
        {
            get { return "uz_Klucz"; }
        }

        public static string Nazwa
        {
            get { return "uz_Nazwa"; }
        }

        public static string Typ
        {
            get { return "uz_Typ"; }
        }
    }
}
