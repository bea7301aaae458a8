/*
 * Provides three constant name strings prefixed "kk_" through static, stateless getters.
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
    public class ad_KombinacjaKlasyfikacji
    {
        /// <summary>
        /// The constructor is private, so the type is never created from outside.
        /// </summary>
        private ad_KombinacjaKlasyfikacji()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            // "kk_ID" is the suffix that ad_KombinacjaKlasyfikacjiPozycja.kk_ID appends to "kkp_".
            get { return "kk_ID"; }
        }

        /// <summary>
        /// Nazwa
        /// </summary>
        public static string Nazwa
        {
            get { return "kk_Nazwa"; }
        }

        /// <summary>
        /// RodzajKlasyfikacji_slo_ID
        /// </summary>
        public static string RodzajKlasyfikacji_slo_ID
        {
            // Built as "kk_" + "RodzajKlasyfikacji_slo_ID". Like other _slo_ID names, it is a
            // plain literal.
            get { return "kk_RodzajKlasyfikacji_slo_ID"; }
        }
    }
}
