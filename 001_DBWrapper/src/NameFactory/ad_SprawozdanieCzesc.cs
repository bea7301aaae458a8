/*
 * Holds the column names of ad_SprawozdanieCzesc, each formed as "scz_" plus the property name.
 * Nothing is computed; each property is a fixed literal.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ad_SprawozdanieCzesc table, all with the "scz_" prefix.
    /// </summary>
    public class ad_SprawozdanieCzesc
    {
        /// <summary>
        /// The private constructor leaves the static getters as the only way to use the class.
        /// </summary>
        private ad_SprawozdanieCzesc()
        {
        }

        /// <summary>
        /// Both this member and TypSprawozdania_slo_ID also exist on ad_SprawozdanieKolumna and
        /// ad_SprawozdanieWiersz with the same property names. The returned strings differ only in
        /// their prefix, so choosing the wrong class still compiles.
        /// </summary>
        public static string CzescSprawozdania_slo_ID
        {
            get { return "scz_CzescSprawozdania_slo_ID"; }
        }

        public static string DataDo
        {
            get { return "scz_DataDo"; }
        }

        public static string DataOd
        {
            get { return "scz_DataOd"; }
        }

        public static string Kod
        {
            get { return "scz_Kod"; }
        }

        public static string Kolejnosc
        {
            get { return "scz_Kolejnosc"; }
        }

        public static string Opis
        {
            get { return "scz_Opis"; }
        }

        public static string TypSprawozdania_slo_ID
        {
            get { return "scz_TypSprawozdania_slo_ID"; }
        }
    }
}
