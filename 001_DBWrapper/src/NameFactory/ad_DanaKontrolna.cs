/*
 * Exposes eight constant name strings prefixed "dk_", read through static getters. No state is
 * kept, and calls may come in any order.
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
    public class ad_DanaKontrolna
    {
        /// <summary>
        /// The constructor is private, so the class cannot be created from outside and only its
        /// static members are used.
        /// </summary>
        private ad_DanaKontrolna()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            // "dk_ID" is the text that ad_DanaKontrolnaPozycja embeds after its own prefix in
            // "dkp_dk_ID".
            get { return "dk_ID"; }
        }

        /// <summary>
        /// Typ_slo_ID
        /// </summary>
        public static string Typ_slo_ID
        {
            get { return "dk_Typ_slo_ID"; }
        }

        /// <summary>
        /// PodstawaPrawna
        /// </summary>
        public static string PodstawaPrawna
        {
            get { return "dk_PodstawaPrawna"; }
        }

        /// <summary>
        /// Data
        /// </summary>
        public static string Data
        {
            get { return "dk_Data"; }
        }

        /// <summary>
        /// Rok
        /// </summary>
        public static string Rok
        {
            // Rok and Kwartal are separate names ("dk_Rok", "dk_Kwartal") alongside the single
            // "dk_Data", and no getter combines them.
            get { return "dk_Rok"; }
        }

        /// <summary>
        /// Kwartal
        /// </summary>
        public static string Kwartal
        {
            get { return "dk_Kwartal"; }
        }

        /// <summary>
        /// Status_slo_ID
        /// </summary>
        public static string Status_slo_ID
        {
            // This name and PoziomSystemu_slo_ID both end in "_slo_ID", a suffix pattern used for
            // several names across these classes.
            get { return "dk_Status_slo_ID"; }
        }

        /// <summary>
        /// PoziomSystemu_slo_ID
        /// </summary>
        public static string PoziomSystemu_slo_ID
        {
            get { return "dk_PoziomSystemu_slo_ID"; }
        }
    }
}
