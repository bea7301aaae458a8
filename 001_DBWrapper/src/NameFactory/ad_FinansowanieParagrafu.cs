/*
 * Returns constant name strings for a record kind whose identifier name is "fp_ID". The getters
 * are static and return literals, so there is no state and no call order.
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
    public class ad_FinansowanieParagrafu
    {
        /// <summary>
        /// This private constructor is the only one, so the type is never instantiated from
        /// outside.
        /// </summary>
        private ad_FinansowanieParagrafu()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            // This literal reappears as the suffix of ad_DanaKontrolnaPozycja.fp_ID ("dkp_fp_ID").
            get { return "fp_ID"; }
        }

        public static string ConstID
        {
            get { return "fp_ConstID"; }
        }
        
        /// <summary>
        /// Symbol
        /// </summary>
        public static string Symbol
        {
            get { return "fp_Symbol"; }
        }

        /// <summary>
        /// Tekst
        /// </summary>
        public static string Tekst
        {
            get { return "fp_Tekst"; }
        }

        /// <summary>
        /// Uwagi
        /// </summary>
        public static string Uwagi
        {
            get { return "fp_Uwagi"; }
        }

        /// <summary>
        /// Wersja
        /// </summary>
        public static string Wersja
        {
            get { return "fp_Wersja"; }
        }

        /// <summary>
        /// DataOd
        /// </summary>
        public static string DataOd
        {
            get { return "fp_DataOd"; }
        }

        /// <summary>
        /// DataDo
        /// </summary>
        public static string DataDo
        {
            get { return "fp_DataDo"; }
        }

        /// <summary>
        /// Atrybut
        /// </summary>
        public static string Atrybut
        {
            // Atrybut also appears under other prefixes in ad_Dzial, ad_GrupaParagrafow,
            // ad_Jednostka and others; here it is "fp_Atrybut".
            get { return "fp_Atrybut"; }
        }

        public static string Rozp_ID
        {
            // Spelled with a capital R, so the text is "fp_Rozp_ID". ad_Dzial and
            // ad_GrupaParagrafow use a lowercase "rozp_ID".
            get { return "fp_Rozp_ID"; }
        }
        
        public static string Typ_slo_ID
        {
            // One of several "Typ_slo_ID" names; this one is "fp_Typ_slo_ID".
            get { return "fp_Typ_slo_ID"; }
        }

        public static string WystepujeWTypieJednostki
        {
            // Shares its suffix with ad_Dzial and ad_GrupaParagrafow.
            get { return "fp_WystepujeWTypieJednostki"; }
        }

        public static string WartoscBitowa
        {
            get { return "fb_WartoscBitowa"; }
        }
    }
}
