/*
 * Gives the ad_Slownik column names as static strings. Every getter returns "slo_" joined to its
 * property name, so Kolejnosc yields "slo_Kolejnosc". Because callers take the value from here,
 * renaming a column takes one edit, as long as the property name stays.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ad_Slownik table, all with the "slo_" prefix.
    /// </summary>
    public class ad_Slownik
    {
        /// <summary>
        /// The private constructor blocks instances and outside subclasses. Every member is static.
        /// </summary>
        private ad_Slownik()
        {
        }

        public static string Atrybut
        {
            get { return "slo_Atrybut"; }
        }

        public static string Atrybut2
        {
            get { return "slo_Atrybut2"; }
        }

        public static string DataDo
        {
            get { return "slo_DataDo"; }
        }

        public static string DataOd
        {
            get { return "slo_DataOd"; }
        }

        /// <summary>
        /// Other name classes embed this same "slo_ID" text after their own prefixes, for example
        /// rozp_Status_slo_ID and scz_TypSprawozdania_slo_ID.
        /// </summary>
        public static string ID
        {
            get { return "slo_ID"; }
        }

        public static string Kod
        {
            get { return "slo_Kod"; }
        }

        public static string Kolejnosc
        {
            get { return "slo_Kolejnosc"; }
        }

        public static string LiczbaMnoga
        {
            get { return "slo_LiczbaMnoga"; }
        }

        /// <summary>
        /// The property name itself contains "slo_ID", so the returned string holds "slo_" twice:
        /// once as the prefix and once inside the name.
        /// </summary>
        public static string Nadrzedny_slo_ID
        {
            get { return "slo_Nadrzedny_slo_ID"; }
        }

        public static string Nazwa
        {
            get { return "slo_Nazwa"; }
        }

        public static string Opis
        {
            get { return "slo_Opis"; }
        }

        public static string Tag
        {
            get { return "slo_Tag"; }
        }

        /// <summary>
        /// Like the other getters, this returns a string literal, so every call yields the same
        /// interned instance.
        /// </summary>
        public static string WartoscBitowa
        {
            get { return "slo_WartoscBitowa"; }
        }

        public static string mslo_ID
        {
            get { return "slo_mslo_ID"; }
        }
    }
}
