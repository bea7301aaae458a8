namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sub_CzescSubwencjiDefinicja table, all with the "czs_" prefix.
    /// </summary>
    public class sub_CzescSubwencjiDefinicja
    {
        private sub_CzescSubwencjiDefinicja()
        {
        }

        public static string ID
        {
            get { return "czs_ID"; }
        }

        public static string dz_ID
        {
            get { return "czs_dz_ID"; }
        }

        public static string par_ID
        {
            get { return "czs_par_ID"; }
        }

        public static string roz_ID
        {
            get { return "czs_roz_ID"; }
        }
    }
}
