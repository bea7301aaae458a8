/*
 * Lists the column names of ad_SprawozdanieWiersz as static string properties. Each getter returns
 * "sw_" followed by exactly its property name, keeping the spelling of that name, so the column
 * text can be found by searching for the member. Several members share names with other report
 * classes, such as DBF, DataOd, DataDo, Kolejnosc and CzescSprawozdania_slo_ID. Where names are
 * shared, only the class chosen decides whether the result starts with "sw_", "sk_" or "scz_".
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ad_SprawozdanieWiersz table, all with the "sw_" prefix.
    /// </summary>
    public class ad_SprawozdanieWiersz
    {
        /// <summary>
        /// The private constructor leaves static access as the only use, and it keeps outside
        /// classes from deriving.
        /// </summary>
        private ad_SprawozdanieWiersz()
        {
        }

        /// <summary>
        /// Embeds "slo_ID", the string ad_Slownik.ID returns, after "sw_CzescSprawozdania_".
        /// TypSprawozdania_slo_ID at the end of the class does the same.
        /// </summary>
        public static string CzescSprawozdania_slo_ID
        {
            get { return "sw_CzescSprawozdania_slo_ID"; }
        }

        /// <summary>
        /// The returned text copies the property name letter for letter. A string compared against
        /// it must use this exact spelling.
        /// </summary>
        public static string CzyIngorujWDokumentacji
        {
            get { return "sw_CzyIngorujWDokumentacji"; }
        }

        public static string CzySprawozdaniaJednostkowe
        {
            get { return "sw_CzySprawozdaniaJednostkowe"; }
        }

        public static string CzySprawozdanieJOP
        {
            get { return "sw_CzySprawozdanieJOP"; }
        }

        public static string DBF
        {
            get { return "sw_DBF"; }
        }

        public static string DataDo
        {
            get { return "sw_DataDo"; }
        }

        public static string DataOd
        {
            get { return "sw_DataOd"; }
        }

        public static string Format
        {
            get { return "sw_Format"; }
        }

        /// <summary>
        /// Returns "sw_ID". sb_BilansAktywa, sb_BilansPasywa and sb_InformacjaDodatkowa each have
        /// an sw_ID member whose text ends with this same string after their own prefix.
        /// </summary>
        public static string ID
        {
            get { return "sw_ID"; }
        }

        public static string JednMiary
        {
            get { return "sw_JednMiary"; }
        }

        public static string Kod
        {
            get { return "sw_Kod"; }
        }

        public static string Kolejnosc
        {
            get { return "sw_Kolejnosc"; }
        }

        public static string KomorkiTylkoDoOdczytu
        {
            get { return "sw_KomorkiTylkoDoOdczytu"; }
        }

        public static string Maska
        {
            get { return "sw_Maska"; }
        }

        public static string MoznaUszczeg
        {
            get { return "sw_MoznaUszczeg"; }
        }

        public static string NiedostepneKomorki
        {
            get { return "sw_NiedostepneKomorki"; }
        }

        /// <summary>
        /// The value is just "sw_Okres", with no "_slo_ID" ending, unlike Okres_slo_ID in
        /// ad_SprawozdanieOkres.
        /// </summary>
        public static string Okres
        {
            get { return "sw_Okres"; }
        }

        public static string Opis
        {
            get { return "sw_Opis"; }
        }

        public static string Symbol
        {
            get { return "sw_Symbol"; }
        }

        public static string TrescPomocy
        {
            get { return "sw_TrescPomocy"; }
        }

        /// <summary>
        /// The same property name on ad_SprawozdanieOkres returns "so_TypJednostki", so the two
        /// classes are not interchangeable.
        /// </summary>
        public static string TypJednostki
        {
            get { return "sw_TypJednostki"; }
        }

        public static string TypSprawozdania_slo_ID
        {
            get { return "sw_TypSprawozdania_slo_ID"; }
        }
    }
}
