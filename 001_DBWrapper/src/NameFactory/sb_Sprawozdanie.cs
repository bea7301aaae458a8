/*
 * Supplies the sb_Sprawozdanie column names, each the "spr_" prefix plus the property name, so
 * DataSprawozdania gives "spr_DataSprawozdania". Its ID member returns "spr_ID", the same text
 * that follows the table prefix in the spr_ID members of the other classes here, such as
 * "rbuzc1_spr_ID". Members are in ordinal order, so names that begin in lowercase, such as dz_ID
 * and roz_ID, come after ZnacznikZweryfikowany. Like the other classes here, it holds no state and
 * cannot be instantiated.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Sprawozdanie table, all with the "spr_" prefix.
    /// </summary>
    public class sb_Sprawozdanie
    {
        /// <summary>
        /// This private constructor is the only one, so neither instances nor outside subclasses of
        /// this static-only class can exist.
        /// </summary>
        private sb_Sprawozdanie()
        {
        }

        public static string AgrJednostki_slo_ID
        {
            get { return "spr_AgrJednostki_slo_ID"; }
        }

        /// <summary>
        /// ConstID and ID are two separate columns, "spr_ConstID" and "spr_ID", and jst_ConstID and
        /// jst_ID further down are likewise separate.
        /// </summary>
        public static string ConstID
        {
            get { return "spr_ConstID"; }
        }

        public static string DataLikwidacjiJednostki
        {
            get { return "spr_DataLikwidacjiJednostki"; }
        }

        /// <summary>
        /// DataOstatniegoWyslaniaGus and DataWyslaniaGus are distinct names, as are the matching
        /// Trezor pair, and only the word Ostatniego tells each pair apart.
        /// </summary>
        public static string DataOstatniegoWyslaniaGus
        {
            get { return "spr_DataOstatniegoWyslaniaGus"; }
        }

        public static string DataOstatniegoWyslaniaTrezor
        {
            get { return "spr_DataOstatniegoWyslaniaTrezor"; }
        }

        public static string DataSprawozdania
        {
            get { return "spr_DataSprawozdania"; }
        }

        /// <summary>
        /// DataWyslaniaDoRIO and DataWyslaniaRIO are two separate columns whose names differ only
        /// by "Do", and both compile.
        /// </summary>
        public static string DataWyslaniaDoRIO
        {
            get { return "spr_DataWyslaniaDoRIO"; }
        }

        public static string DataWyslaniaGus
        {
            get { return "spr_DataWyslaniaGus"; }
        }

        public static string DataWyslaniaJST
        {
            get { return "spr_DataWyslaniaJST"; }
        }

        public static string DataWyslaniaRIO
        {
            get { return "spr_DataWyslaniaRIO"; }
        }

        public static string DataWyslaniaTrezor
        {
            get { return "spr_DataWyslaniaTrezor"; }
        }

        public static string DataZmUmiejscPodpisow
        {
            get { return "spr_DataZmUmiejscPodpisow"; }
        }

        public static string DostepneGrupyParagrafow
        {
            get { return "spr_DostepneGrupyParagrafow"; }
        }

        /// <summary>
        /// Only the prefix is added and the inner "jst_ID" is kept, giving
        /// "spr_DysponentDotacji_jst_ID", which differs from jst_ID's "spr_jst_ID".
        /// </summary>
        public static string DysponentDotacji_jst_ID
        {
            get { return "spr_DysponentDotacji_jst_ID"; }
        }

        public static string ID
        {
            get { return "spr_ID"; }
        }

        public static string Jednostkowe
        {
            get { return "spr_Jednostkowe"; }
        }

        public static string LiczbaPodpisow
        {
            get { return "spr_LiczbaPodpisow"; }
        }

        public static string NrRefTrezor
        {
            get { return "spr_NrRefTrezor"; }
        }

        public static string PodpisWiazacyPrawnie
        {
            get { return "spr_PodpisWiazacyPrawnie"; }
        }

        public static string PodpisaneElektronicznie
        {
            get { return "spr_PodpisaneElektronicznie"; }
        }

        public static string PodpisyWSystemie
        {
            get { return "spr_PodpisyWSystemie"; }
        }

        public static string Potwierdzone
        {
            get { return "spr_Potwierdzone"; }
        }

        public static string RodzajZadania_slo_ID
        {
            get { return "spr_RodzajZadania_slo_ID"; }
        }

        /// <summary>
        /// StatusAtrybut, StatusTrezor and Status_slo_ID are three different columns. The
        /// underscore makes Status_slo_ID sort after StatusTrezor in ordinal order.
        /// </summary>
        public static string StatusAtrybut
        {
            get { return "spr_StatusAtrybut"; }
        }

        public static string StatusTrezor
        {
            get { return "spr_StatusTrezor"; }
        }

        public static string Status_slo_ID
        {
            get { return "spr_Status_slo_ID"; }
        }

        public static string SymbolJOP_slo_ID
        {
            get { return "spr_SymbolJOP_slo_ID"; }
        }

        public static string SymbolPozabud_slo_ID
        {
            get { return "spr_SymbolPozabud_slo_ID"; }
        }

        public static string TrezorWyslaneZPodpisem
        {
            get { return "spr_TrezorWyslaneZPodpisem"; }
        }

        public static string TypSprawozdania_slo_ID
        {
            get { return "spr_TypSprawozdania_slo_ID"; }
        }

        /// <summary>
        /// UwagaJST, UwagaRIO and UwagaWPozycjach are separate columns that share only the Uwaga
        /// start.
        /// </summary>
        public static string UwagaJST
        {
            get { return "spr_UwagaJST"; }
        }

        public static string UwagaRIO
        {
            get { return "spr_UwagaRIO"; }
        }

        public static string UwagaWPozycjach
        {
            get { return "spr_UwagaWPozycjach"; }
        }

        public static string Wersja
        {
            get { return "spr_Wersja"; }
        }

        public static string WyeksportowanyXml
        {
            get { return "spr_WyeksportowanyXml"; }
        }

        public static string ZmUmiejscPodpisowUzytkownik
        {
            get { return "spr_ZmUmiejscPodpisowUzytkownik"; }
        }

        /// <summary>
        /// Znacznik is a prefix of ZnacznikZweryfikowany, so a text search for the shorter name
        /// also finds the longer one.
        /// </summary>
        public static string Znacznik
        {
            get { return "spr_Znacznik"; }
        }

        public static string ZnacznikZweryfikowany
        {
            get { return "spr_ZnacznikZweryfikowany"; }
        }

        public static string dz_ID
        {
            get { return "spr_dz_ID"; }
        }

        public static string jst_ConstID
        {
            get { return "spr_jst_ConstID"; }
        }

        /// <summary>
        /// The prefix goes in front of the existing "jst_" part rather than replacing it, so this
        /// yields "spr_jst_ID".
        /// </summary>
        public static string jst_ID
        {
            get { return "spr_jst_ID"; }
        }

        public static string oks_ID
        {
            get { return "spr_oks_ID"; }
        }

        public static string roz_ID
        {
            get { return "spr_roz_ID"; }
        }
    }
}
