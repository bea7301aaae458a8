/*
 * Static getters hand out fixed column names, so filters and SQL text can be built from properties
 * instead of repeated literals. The private constructor leaves no instances.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ad_RegulaKontrolna table, all with the "rk_" prefix.
    /// </summary>
    public class ad_RegulaKontrolna
    {
        private ad_RegulaKontrolna()
        {
        }

        public static string Algorytm
        {
            get { return "rk_Algorytm"; }
        }

        public static string Atrybut
        {
            get { return "rk_Atrybut"; }
        }

        /// <summary>
        /// Like every getter in this class, it returns rk_ followed by exactly the property name.
        /// </summary>
        public static string AtrybutWykonujDlaTypowJednostek
        {
            get { return "rk_AtrybutWykonujDlaTypowJednostek"; }
        }

        public static string DataDo
        {
            get { return "rk_DataDo"; }
        }

        public static string DataOd
        {
            get { return "rk_DataOd"; }
        }

        public static string ID
        {
            get { return "rk_ID"; }
        }

        public static string Kategoria_slo_ID
        {
            get { return "rk_Kategoria_slo_ID"; }
        }

        public static string Nazwa
        {
            get { return "rk_Nazwa"; }
        }

        public static string PodstawaPrawna
        {
            get { return "rk_PodstawaPrawna"; }
        }

        public static string Status_slo_ID
        {
            get { return "rk_Status_slo_ID"; }
        }

        public static string TypDokumentu_slo_ID
        {
            get { return "rk_TypDokumentu_slo_ID"; }
        }

        /// <summary>
        /// The returned text uses Slo with a capital S, unlike the other _slo_ID names here; every
        /// filter or query built from it carries that spelling.
        /// </summary>
        public static string TypWyniku_Slo_ID
        {
            get { return "rk_TypWyniku_Slo_ID"; }
        }

        public static string Wersja
        {
            get { return "rk_Wersja"; }
        }
    }
}
