/*
 * Gives ten constant name strings prefixed "udp_", returned by static getters that keep no state.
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
    public class uch_UkladDokumentowPlanistycznych
    {
        /// <summary>
        /// The only constructor is private, so instances are never created outside.
        /// </summary>
        private uch_UkladDokumentowPlanistycznych()
        {

        }
        
        public static string ID
        {
            // "udp_ID" is the suffix that uch_SzczegolowoscZalacznikow.udp_ID appends after "sz_".
            get { return "udp_ID"; }
        }
        
        public static string UchwalyPelnaSzczegolowosc
        {
            get { return "udp_UchwalyPelnaSzczegolowosc"; }
        }

        public static string UzyjGrupSystemowych
        {
            get { return "udp_UzyjGrupSystemowych"; }
        }

        public static string jst_ID
        {
            // Ends in the text of ad_Jednostka.ID; jst_ConstID below ends in the text of
            // ad_Jednostka.ConstID.
            get { return "udp_jst_ID"; }
        }

        public static string jst_ConstID
        {
            get { return "udp_jst_ConstID"; }
        }

        public static string DataOd
        {
            get { return "udp_DataOd"; }
        }

        public static string DataDo
        {
            get { return "udp_DataDo"; }
        }

        public static string PoziomSystemu_slo_ID
        {
            // Same suffix as ad_DanaKontrolna.PoziomSystemu_slo_ID, under "udp_" instead of "dk_".
            get { return "udp_PoziomSystemu_slo_ID"; }
        }

        public static string TypUkladu_slo_ID
        {
            // The property is TypUkladu_slo_ID, but the text is
            // "udp_TypUkladuDokPlanistycznych_slo_ID", so look up uses by the string.
            get { return "udp_TypUkladuDokPlanistycznych_slo_ID"; }
        }

        public static string GrupyWPlanachFinansowych
        {
            // The last name, "udp_GrupyWPlanachFinansowych", is a literal like the others.
            get { return "udp_GrupyWPlanachFinansowych"; }
        }
    }
}
