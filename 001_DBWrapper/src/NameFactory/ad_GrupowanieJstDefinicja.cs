/*
 * Gives four constant name strings prefixed "gjd_", each returned by a static getter with no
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
    public class ad_GrupowanieJstDefinicja
    {
        /// <summary>
        /// The constructor is private, so the class is a static holder only.
        /// </summary>
        private ad_GrupowanieJstDefinicja()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            // "gjd_ID" is the suffix that ad_Grupa.gjd_ID appends to "grp_".
            get { return "gjd_ID"; }
        }

        /// <summary>
        /// Nazwa
        /// </summary>
        public static string Nazwa
        {
            get { return "gjd_Nazwa"; }
        }

        /// <summary>
        /// Typ_slo_ID
        /// </summary>
        public static string Typ_slo_ID
        {
            // Built as "gjd_" + "Typ_slo_ID".
            get { return "gjd_Typ_slo_ID"; }
        }

        /// <summary>
        /// Atrybut
        /// </summary>
        public static string Atrybut
        {
            // Atrybut here is "gjd_Atrybut". The same word appears under other prefixes, each as a
            // separate literal.
            get { return "gjd_Atrybut"; }
        }
    }
}
