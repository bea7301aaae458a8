/*
 * Provides constant name strings prefixed "dz_", covering identifiers, text, validity dates and a
 * version. Each static getter returns one literal and keeps no state.
 */
using Velletec.Module.DBWrapper.Reflection.DBDefaultValue;
using Velletec.Module.DBWrapper.Reflection.DBInsertProcedure;
using Velletec.Module.DBWrapper.Reflection.DBRelation;
using Velletec.Module.DBWrapper.Reflection.DBTable;
using Velletec.Module.DBWrapper.Reflection.DBUniqueIndex;
using Velletec.Module.DBWrapper.Reflection.Extension;
using Velletec.Module.DBWrapper.Resource;

namespace DBWrapper.NameFactory
{
    public class ad_Dzial
    {
        /// <summary>
        /// A private constructor, the only one, restricts the class to static use.
        /// </summary>
        private ad_Dzial()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            // "dz_ID" is the same text that ad_DanaKontrolnaPozycja.dz_ID and ad_Jednostka.dz_ID
            // append after their own prefixes.
            get { return "dz_ID"; }
        }

        /// <summary>
        /// ConstID
        /// </summary>
        public static string ConstID
        {
            // ConstID is a separate name from ID. The same pairing is repeated in ad_Jednostka,
            // ad_FinansowanieParagrafu and ad_GrupaParagrafow.
            get { return "dz_ConstID"; }
        }

        /// <summary>
        /// Symbol
        /// </summary>
        public static string Symbol
        {
            get { return "dz_Symbol"; }
        }
        
        /// <summary>
        /// Tekst
        /// </summary>
        public static string Tekst
        {
            get { return "dz_Tekst"; }
        }

        /// <summary>
        /// Uwagi
        /// </summary>
        public static string Uwagi
        {
            get { return "dz_Uwagi"; }
        }

        /// <summary>
        /// Wersja
        /// </summary>
        public static string Wersja
        {
            get { return "dz_Wersja"; }
        }

        /// <summary>
        /// DataOd
        /// </summary>
        public static string DataOd
        {
            get { return "dz_DataOd"; }
        }

        /// <summary>
        /// DataDo
        /// </summary>
        public static string DataDo
        {
            get { return "dz_DataDo"; }
        }

        /// <summary>
        /// rozp_ID
        /// </summary>
        public static string rozp_ID
        {
            // This uses a lowercase "rozp_ID" suffix, as do ad_GrupaParagrafow and
            // ad_KlasyfikacjaWydatkowStrukturalnych. ad_FinansowanieParagrafu spells it "Rozp_ID".
            get { return "dz_rozp_ID"; }
        }

        public static string Atrybut
        {
            get { return "dz_Atrybut"; }
        }

        public static string WystepujeWTypieJednostki
        {
            // Shares its suffix with ad_FinansowanieParagrafu and ad_GrupaParagrafow, each under
            // its own prefix.
            get { return "dz_WystepujeWTypieJednostki"; }
        }
    }
}
