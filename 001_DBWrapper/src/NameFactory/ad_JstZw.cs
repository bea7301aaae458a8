/*
 * Provides four constant name strings prefixed "jzw_", two of them ending in the text of
 * ad_Jednostka.ID. The getters are static and return literals.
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
    public class ad_JstZw
    {
        /// <summary>
        /// The private sole constructor means nothing outside the class can create or subclass it.
        /// </summary>
        private ad_JstZw()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            get { return "jzw_ID"; }
        }

        /// <summary>
        /// Jednostka_jst_ID
        /// </summary>
        public static string Jednostka_jst_ID
        {
            get { return "jzw_Jednostka_jst_ID"; }
        }

        /// <summary>
        /// Zwiazek_jst_ID
        /// </summary>
        public static string Zwiazek_jst_ID
        {
            // Jednostka_jst_ID and Zwiazek_jst_ID share the "jst_ID" ending and differ only in the
            // word before it.
            get { return "jzw_Zwiazek_jst_ID"; }
        }

        /// <summary>
        /// Udzial
        /// </summary>
        public static string Udzial
        {
            // "jzw_Udzial" is a plain name; the getter does no arithmetic.
            get { return "jzw_Udzial"; }
        }
    }
}
