/*
 * Provides five constant name strings prefixed "su_", two ending in the ID and ConstID texts of
 * ad_Jednostka. The getters are static only.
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
    public class ad_SlownikUzupelnien
    {
        /// <summary>
        /// The private constructor is the only one, so there are no instances.
        /// </summary>
        private ad_SlownikUzupelnien()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            // "su_ID" is this record kind's own identifier name, distinct from "su_jst_ID".
            get { return "su_ID"; }
        }

        /// <summary>
        /// Symbol
        /// </summary>
        public static string Symbol
        {
            // Symbol and Opis give "su_Symbol" and "su_Opis".
            get { return "su_Symbol"; }
        }

        /// <summary>
        /// Opis
        /// </summary>
        public static string Opis
        {
            get { return "su_Opis"; }
        }

        /// <summary>
        /// jst_ID
        /// </summary>
        public static string jst_ID
        {
            // Ends in the text of ad_Jednostka.ID; the following jst_ConstID ends in the text of
            // ad_Jednostka.ConstID, each as a separate literal.
            get { return "su_jst_ID"; }
        }

        /// <summary>
        /// jst_ConstID
        /// </summary>
        public static string jst_ConstID
        {
            get { return "su_jst_ConstID"; }
        }
    }
}
