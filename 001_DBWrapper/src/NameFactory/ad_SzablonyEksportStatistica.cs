/*
 * Gives three constant name strings prefixed "ses_" through static getters with no state.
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
    public class ad_SzablonyEksportStatistica
    {
        /// <summary>
        /// The constructor is private and is the only one, so the class is used statically.
        /// </summary>
        private ad_SzablonyEksportStatistica()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            // ad_KategorieEksportStatistica.SzablonID returns "kes_SzablonID", a separate name
            // that does not contain "ses_ID".
            get { return "ses_ID"; }
        }
        
        /// <summary>
        /// Nazwa
        /// </summary>
        public static string Nazwa
        {
            get { return "ses_Nazwa"; }
        }

        /// <summary>
        /// Sprawozdanie
        /// </summary>
        public static string Sprawozdanie
        {
            // The property is Sprawozdanie, but the returned text is "ses_NazwaSprawozdania", so
            // search for uses by that string.
            get { return "ses_NazwaSprawozdania"; }
        }
    }
}
