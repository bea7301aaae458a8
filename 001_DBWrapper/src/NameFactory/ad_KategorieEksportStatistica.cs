/*
 * Supplies five constant name strings prefixed "kes_", each returned by a static getter with no
 * state or ordering.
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
    public class ad_KategorieEksportStatistica
    {
        /// <summary>
        /// The private constructor is the only one, so the class is used only statically.
        /// </summary>
        private ad_KategorieEksportStatistica()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            get { return "kes_ID"; }
        }
        
        /// <summary>
        /// Nazwa
        /// </summary>
        public static string Nazwa
        {
            get { return "kes_Nazwa"; }
        }

        /// <summary>
        /// SzablonID
        /// </summary>
        public static string SzablonID
        {
            // SzablonID has no underscore before ID, unlike names such as mslo_ID elsewhere,
            // giving "kes_SzablonID".
            get { return "kes_SzablonID"; }    
        }

        /// <summary>
        /// ZapytanieSQL
        /// </summary>
        public static string ZapytanieSQL
        {
            // The getter returns only the name "kes_ZapytanieSQL"; it builds and runs no query.
            get { return "kes_ZapytanieSQL"; }    
        }

        /// <summary>
        /// KolumnyStan
        /// </summary>
        public static string KolumnyStan
        {
            // KolumnyStan is returned verbatim as "kes_KolumnyStan".
            get { return "kes_KolumnyStan"; }    
        }
    }
}
