/*
 * Gives four constant name strings, each "ced_" followed by the property name, read through static
 * getters with no shared state.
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
    public class ad_CechaDefinicja
    {
        /// <summary>
        /// The private constructor blocks instances, so everything is accessed statically.
        /// </summary>
        private ad_CechaDefinicja()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            get { return "ced_ID"; }
        }
        
        /// <summary>
        /// Nazwa
        /// </summary>
        public static string Nazwa
        {
            get { return "ced_Nazwa"; }
        }

        /// <summary>
        /// Kod
        /// </summary>
        public static string Kod
        {
            get { return "ced_Kod"; }
        }

        /// <summary>
        /// Typ_slo_ID
        /// </summary>
        public static string Typ_slo_ID
        {
            // Built as "ced_" plus "Typ_slo_ID". The same "Typ_slo_ID" ending appears in
            // ad_DanaKontrolna, ad_Jednostka and others, each with its own prefix.
            get { return "ced_Typ_slo_ID"; }
        }
    }
}
