/*
 * Exposes the column names of uch_Plan as static properties, one getter per column, each returning
 * the same literal every time. Because they are properties rather than const fields, the values
 * are not compile-time constants and cannot appear in switch case labels or attribute arguments,
 * so compare them with if statements instead.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the uch_Plan table, all with the "pl_" prefix.
    /// </summary>
    public class uch_Plan
    {
        /// <summary>
        /// With the constructor private, no code outside the class can create an instance; every
        /// member is static and is read through the type name, as in uch_Plan.Numer.
        /// </summary>
        private uch_Plan()
        {
        }

        public static string Atrybut
        {
            get { return "pl_Atrybut"; }
        }

        /// <summary>
        /// ConstID returns "pl_ConstID", a different column from jstConstID ("pl_jstConstID"); both
        /// end in ConstID, so match the whole name when looking up a column.
        /// </summary>
        public static string ConstID
        {
            get { return "pl_ConstID"; }
        }

        public static string DataPismaSOP
        {
            get { return "pl_DataPismaSOP"; }
        }

        public static string DataPodjecia
        {
            get { return "pl_DataPodjecia"; }
        }

        public static string DataPrzekKolegiantowi
        {
            get { return "pl_DataPrzekKolegiantowi"; }
        }

        public static string DataRozstrzygniecia
        {
            get { return "pl_DataRozstrzygniecia"; }
        }

        public static string DataTerminNadzoru
        {
            get { return "pl_DataTerminNadzoru"; }
        }

        public static string DataWejscia
        {
            get { return "pl_DataWejscia"; }
        }

        public static string DataWplywu
        {
            get { return "pl_DataWplywu"; }
        }

        public static string DataWszczeciaPostepowania
        {
            get { return "pl_DataWszczeciaPostepowania"; }
        }

        public static string DataWyslaniaJST
        {
            get { return "pl_DataWyslaniaJST"; }
        }

        public static string DataWyslaniaRIO
        {
            get { return "pl_DataWyslaniaRIO"; }
        }

        public static string Dochod
        {
            get { return "pl_Dochod"; }
        }

        /// <summary>
        /// The value "pl_Dotyczy_pl_ID" contains "pl_ID", the text of the ID column, so a text
        /// search or replace of "pl_ID" inside SQL also hits this column.
        /// </summary>
        public static string Dotyczy_pl_ID
        {
            get { return "pl_Dotyczy_pl_ID"; }
        }

        public static string ID
        {
            get { return "pl_ID"; }
        }

        /// <summary>
        /// Kategoria_slo_ID is one of six columns here ending in "_slo_ID", along with Organ,
        /// Status, Typ, WynikNadzoru and WynikOpiniowania; the suffix is part of each literal and
        /// no code adds it.
        /// </summary>
        public static string Kategoria_slo_ID
        {
            get { return "pl_Kategoria_slo_ID"; }
        }

        public static string KolegiantPodpisujacyOcene
        {
            get { return "pl_KolegiantPodpisujacyOcene"; }
        }

        public static string Kolejnosc
        {
            get { return "pl_Kolejnosc"; }
        }

        public static string LiczbaPodpisow
        {
            get { return "pl_LiczbaPodpisow"; }
        }

        public static string Numer
        {
            get { return "pl_Numer"; }
        }

        public static string NumerKolejnyZRej
        {
            get { return "pl_NumerKolejnyZRej"; }
        }

        public static string NumerPismaSOP
        {
            get { return "pl_NumerPismaSOP"; }
        }

        public static string NumerRozstrzygniecia
        {
            get { return "pl_NumerRozstrzygniecia"; }
        }

        public static string NumerUchwalyKolegium
        {
            get { return "pl_NumerUchwalyKolegium"; }
        }

        public static string Opis
        {
            get { return "pl_Opis"; }
        }

        public static string Organ_slo_ID
        {
            get { return "pl_Organ_slo_ID"; }
        }

        /// <summary>
        /// OstRokLimituWydatkowWPF and OstRokPrognozyDluguWPF are two distinct columns that share
        /// the "pl_OstRok" start and the "WPF" end, so a prefix or suffix match alone cannot tell
        /// them apart.
        /// </summary>
        public static string OstRokLimituWydatkowWPF
        {
            get { return "pl_OstRokLimituWydatkowWPF"; }
        }

        public static string OstRokPrognozyDluguWPF
        {
            get { return "pl_OstRokPrognozyDluguWPF"; }
        }

        public static string PelnaSzczegolowosc
        {
            get { return "pl_PelnaSzczegolowosc"; }
        }

        public static string PodpisWiazacyPrawnie
        {
            get { return "pl_PodpisWiazacyPrawnie"; }
        }

        public static string PodpisaneElektronicznie
        {
            get { return "pl_PodpisaneElektronicznie"; }
        }

        public static string PodstawaPrawnaProcNaprawczejWPF
        {
            get { return "pl_PodstawaPrawnaProcNaprawczejWPF"; }
        }

        public static string Potwierdzony
        {
            get { return "pl_Potwierdzony"; }
        }

        public static string Przychod
        {
            get { return "pl_Przychod"; }
        }

        /// <summary>
        /// Rok returns "pl_Rok", which is not the same text as uch_Budzet.Rok ("bud_Rok") even
        /// though the property names match, because each class puts its own prefix in the literal.
        /// </summary>
        public static string Rok
        {
            get { return "pl_Rok"; }
        }

        public static string Rozchod
        {
            get { return "pl_Rozchod"; }
        }

        public static string StatusAtrybut
        {
            get { return "pl_StatusAtrybut"; }
        }

        public static string Status_slo_ID
        {
            get { return "pl_Status_slo_ID"; }
        }

        public static string Typ_slo_ID
        {
            get { return "pl_Typ_slo_ID"; }
        }

        public static string UwagaRio
        {
            get { return "pl_UwagaRio"; }
        }

        public static string WSprawie
        {
            get { return "pl_WSprawie"; }
        }

        public static string Wersja
        {
            get { return "pl_Wersja"; }
        }

        /// <summary>
        /// The three WyborSredniej properties return separate columns that share the start
        /// "pl_WyborSredniej", so a prefix match on that text selects all three.
        /// </summary>
        public static string WyborSredniejData
        {
            get { return "pl_WyborSredniejData"; }
        }

        public static string WyborSredniejNumer
        {
            get { return "pl_WyborSredniejNumer"; }
        }

        public static string WyborSredniejSiedmioletniej
        {
            get { return "pl_WyborSredniejSiedmioletniej"; }
        }

        public static string Wydatek
        {
            get { return "pl_Wydatek"; }
        }

        public static string WyeksportowanyXml
        {
            get { return "pl_WyeksportowanyXml"; }
        }

        public static string WynikNadzoru_slo_ID
        {
            get { return "pl_WynikNadzoru_slo_ID"; }
        }

        public static string WynikOpiniowania_slo_ID
        {
            get { return "pl_WynikOpiniowania_slo_ID"; }
        }

        public static string Zalaczniki
        {
            get { return "pl_Zalaczniki"; }
        }

        /// <summary>
        /// The value "pl_jstConstID" has no underscore between jst and ConstID, while other tables
        /// use "jst_ConstID" or "jst_Const_ID", so it cannot be built by joining the prefix to a
        /// shared name.
        /// </summary>
        public static string jstConstID
        {
            get { return "pl_jstConstID"; }
        }

        /// <summary>
        /// jst_ID keeps the underscore ("pl_jst_ID") although jstConstID does not, so the two JST
        /// columns of this table are spelled differently.
        /// </summary>
        public static string jst_ID
        {
            get { return "pl_jst_ID"; }
        }

        public static string rzp_ID
        {
            get { return "pl_rzp_ID"; }
        }

        public static string udp_ID
        {
            get { return "pl_udp_ID"; }
        }
    }
}
