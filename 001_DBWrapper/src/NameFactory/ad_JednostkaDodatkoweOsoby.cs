/*
 * Provides two constant name strings with the prefix "jstk_" through static getters.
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
    public class ad_JednostkaDodatkoweOsoby
    {
        /// <summary>
        /// The constructor is private, so only the static members are usable.
        /// </summary>
        private ad_JednostkaDodatkoweOsoby()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            get { return "jstk_ID"; }
        }

        public static string Jednostka_jst_ConstID
        {
            // The suffix "Jednostka_jst_ConstID" ends with the text of ad_Jednostka.ConstID.
            // ad_JednostkaOdbiorca uses the same suffix under "jo_".
            get { return "jstk_Jednostka_jst_ConstID"; }
        }
    }
}
