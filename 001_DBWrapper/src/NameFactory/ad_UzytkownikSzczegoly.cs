/*
 * Provides four constant name strings prefixed "usz_" through static, stateless getters.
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
    public class ad_UzytkownikSzczegoly
    {
        /// <summary>
        /// Only a private constructor exists, so no instance can be made outside.
        /// </summary>
        private ad_UzytkownikSzczegoly()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            get { return "usz_ID"; }
        }
        
        /// <summary>
        /// usr_ID
        /// </summary>
        public static string usr_ID
        {
            // The suffix "usr_ID" is the same text that ad_Blokada.UzytkownikID places after
            // "blk_".
            get { return "usz_usr_ID"; }
        }

        /// <summary>
        /// ObiegDokLogin
        /// </summary>
        public static string ObiegDokLogin
        {
            get { return "usz_ObiegDokLogin"; }
        }

        /// <summary>
        /// _ObiegDokHaslo
        /// </summary>
        public static string _ObiegDokHaslo
        {
            // The property name starts with an underscore, but the string does not: it is
            // "usz_ObiegDokHaslo". The getter supplies only the name, never any value.
            get { return "usz_ObiegDokHaslo"; }
        }
    }
}
