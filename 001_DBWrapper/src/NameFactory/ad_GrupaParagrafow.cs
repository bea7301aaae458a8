/*
 * Returns constant name strings prefixed "gp_" for a record kind that has both an ID and a
 * ConstID, two _slo_ID names, a version with validity dates, and a name that ends in its own ID
 * text. Each static getter returns one literal, and nothing is stored.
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
    public class ad_GrupaParagrafow
    {
        /// <summary>
        /// The only constructor is private, so instances cannot be created from outside.
        /// </summary>
        private ad_GrupaParagrafow()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            // "gp_ID" is the suffix used by ad_GpPar.gp_ID and by this class's own gp_ID property.
            get { return "gp_ID"; }
        }

        /// <summary>
        /// ConstID
        /// </summary>
        public static string ConstID
        {
            get { return "gp_ConstID"; }
        }

        /// <summary>
        /// rozp_ID
        /// </summary>
        public static string rozp_ID
        {
            // Uses the lowercase "rozp_ID" suffix, matching ad_Dzial and
            // ad_KlasyfikacjaWydatkowStrukturalnych.
            get { return "gp_rozp_ID"; }
        }

        /// <summary>
        /// Symbol
        /// </summary>
        public static string Symbol
        {
            get { return "gp_Symbol"; }
        }
        
        /// <summary>
        /// Tekst
        /// </summary>
        public static string Tekst
        {
            get { return "gp_Tekst"; }
        }

        /// <summary>
        /// RodzajGrupy_slo_ID
        /// </summary>
        public static string RodzajGrupy_slo_ID
        {
            get { return "gp_RodzajGrupy_slo_ID"; }
        }

        /// <summary>
        /// TypGrupy_slo_ID
        /// </summary>
        public static string TypGrupy_slo_ID
        {
            // RodzajGrupy_slo_ID and TypGrupy_slo_ID are two separate names:
            // "gp_RodzajGrupy_slo_ID" and "gp_TypGrupy_slo_ID".
            get { return "gp_TypGrupy_slo_ID"; }
        }

        /// <summary>
        /// Uwagi
        /// </summary>
        public static string Uwagi
        {
            get { return "gp_Uwagi"; }
        }

        /// <summary>
        /// Wersja
        /// </summary>
        public static string Wersja
        {
            // Wersja sits beside DataOd and DataDo, as it does in ad_Dzial and ad_Jednostka.
            get { return "gp_Wersja"; }
        }

        /// <summary>
        /// DataOd
        /// </summary>
        public static string DataOd
        {
            get { return "gp_DataOd"; }
        }

        /// <summary>
        /// DataDo
        /// </summary>
        public static string DataDo
        {
            get { return "gp_DataDo"; }
        }

        /// <summary>
        /// Atrybut
        /// </summary>
        public static string Atrybut
        {
            get { return "gp_Atrybut"; }
        }

        /// <summary>
        /// gp_ID
        /// </summary>
        public static string gp_ID
        {
            // The prefix plus this class's own ID text: "gp_" + "gp_ID" = "gp_gp_ID".
            get { return "gp_gp_ID"; }
        }

        public static string jst_ID
        {
            // Ends in the text of ad_Jednostka.ID; jst_ConstID below ends in the text of
            // ad_Jednostka.ConstID.
            get { return "gp_jst_ID"; }
        }

        public static string jst_ConstID
        {
            get { return "gp_jst_ConstID"; }
        }
        /// <summary>
        /// Same suffix as in ad_Dzial and ad_FinansowanieParagrafu.
        /// </summary>
        public static string WystepujeWTypieJednostki
        {
            get { return "gp_WystepujeWTypieJednostki"; }
        }
    }
}
