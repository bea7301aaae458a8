/*
 * Provides seven constant name strings prefixed "gpd_", including a validity date pair and two
 * names ending in ad_Jednostka identifiers. The getters are static and stateless.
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
    public class ad_GrupowanieParagrafDefinicja
    {
        /// <summary>
        /// This is the only constructor and it is private, so nothing outside the class can
        /// instantiate it.
        /// </summary>
        private ad_GrupowanieParagrafDefinicja()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            // The prefix "gpd_" differs from the "gp_" of ad_GrupaParagrafow in its third
            // character, so names from the two classes cannot coincide.
            get { return "gpd_ID"; }
        }

        /// <summary>
        /// Nazwa
        /// </summary>
        public static string Nazwa
        {
            get { return "gpd_Nazwa"; }
        }

        /// <summary>
        /// DataOd
        /// </summary>
        public static string DataOd
        {
            get { return "gpd_DataOd"; }
        }

        /// <summary>
        /// DataDo
        /// </summary>
        public static string DataDo
        {
            get { return "gpd_DataDo"; }
        }

        /// <summary>
        /// Typ_slo_ID
        /// </summary>
        public static string Typ_slo_ID
        {
            // Another "Typ_slo_ID" name, here "gpd_Typ_slo_ID".
            get { return "gpd_Typ_slo_ID"; }
        }

        public static string jst_ID
        {
            // Ends in the text of ad_Jednostka.ID; jst_ConstID below ends in the text of
            // ad_Jednostka.ConstID. Both are copied as literals.
            get { return "gpd_jst_ID"; }
        }

        public static string jst_ConstID
        {
            get { return "gpd_jst_ConstID"; }
        }
    }
}
