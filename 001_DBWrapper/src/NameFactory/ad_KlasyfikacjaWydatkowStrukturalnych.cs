/*
 * Returns nine constant name strings prefixed "kws_", including a Symbol/Tekst pair, Poziom,
 * validity dates and an identifier name ending in "rozp_ID". The getters are static and keep no
 * state.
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
    public class ad_KlasyfikacjaWydatkowStrukturalnych
    {
        /// <summary>
        /// The private, only constructor prevents instantiation from outside.
        /// </summary>
        private ad_KlasyfikacjaWydatkowStrukturalnych()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            get { return "kws_ID"; }
        }

        /// <summary>
        /// Symbol
        /// </summary>
        public static string Symbol
        {
            get { return "kws_Symbol"; }
        }

        /// <summary>
        /// Tekst
        /// </summary>
        public static string Tekst
        {
            // Symbol and Tekst follow the same pairing used in ad_Dzial, ad_FinansowanieParagrafu
            // and ad_GrupaParagrafow.
            get { return "kws_Tekst"; }
        }

        /// <summary>
        /// Poziom
        /// </summary>
        public static string Poziom
        {
            // Poziom returns the name only; no level value is stored or checked here.
            get { return "kws_Poziom"; }
        }

        /// <summary>
        /// Uwaga
        /// </summary>
        public static string Uwaga
        {
            // This uses the singular "Uwaga" where ad_Dzial and others use "Uwagi"; the literal is
            // "kws_Uwaga".
            get { return "kws_Uwaga"; }
        }

        /// <summary>
        /// DataOd
        /// </summary>
        public static string DataOd
        {
            get { return "kws_DataOd"; }
        }

        /// <summary>
        /// DataDo
        /// </summary>
        public static string DataDo
        {
            // DataOd and DataDo yield "kws_DataOd" and "kws_DataDo".
            get { return "kws_DataDo"; }
        }

        /// <summary>
        /// Atrybut
        /// </summary>
        public static string Atrybut
        {
            get { return "kws_Atrybut"; }
        }

        /// <summary>
        /// rozp_ID
        /// </summary>
        public static string rozp_ID
        {
            // The last name here; its lowercase "rozp_ID" suffix matches ad_Dzial and
            // ad_GrupaParagrafow.
            get { return "kws_rozp_ID"; }
        }
    }
}
