/*
 * Provides six constant name strings prefixed "or_": an identifier, one ending in the text of
 * ad_Jednostka.ConstID, and a from/to pair of year and period names. The getters are static and
 * store no state.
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
    public class ad_OkresyRachunku
    {
        /// <summary>
        /// Only a private constructor exists, so callers use the static properties.
        /// </summary>
        private ad_OkresyRachunku()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            get { return "or_ID"; }
        }

        /// <summary>
        /// jst_ConstID
        /// </summary>
        public static string jst_ConstID
        {
            // Of ad_Jednostka's identifiers, only ConstID, not ID, appears as a suffix in this
            // class.
            get { return "or_jst_ConstID"; }
        }

        /// <summary>
        /// RokOd
        /// </summary>
        public static string RokOd
        {
            get { return "or_RokOd"; }
        }

        /// <summary>
        /// OkresOd_slo_ID
        /// </summary>
        public static string OkresOd_slo_ID
        {
            // RokOd and OkresOd_slo_ID form the start pair; RokDo and OkresDo_slo_ID below form
            // the end pair.
            get { return "or_OkresOd_slo_ID"; }
        }

        /// <summary>
        /// RokDo
        /// </summary>
        public static string RokDo
        {
            get { return "or_RokDo"; }
        }

        /// <summary>
        /// OkresDo_slo_ID
        /// </summary>
        public static string OkresDo_slo_ID
        {
            get { return "or_OkresDo_slo_ID"; }
        }
    }
}
