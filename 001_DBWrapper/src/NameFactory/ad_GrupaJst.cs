/*
 * Provides four constant name strings prefixed "gjst_", three of which end in another class's
 * identifier name.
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
    public class ad_GrupaJst
    {
        /// <summary>
        /// The constructor is private, so access is only through the static getters.
        /// </summary>
        private ad_GrupaJst()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            get { return "gjst_ID"; }
        }

        /// <summary>
        /// jst_ID
        /// </summary>
        public static string jst_ID
        {
            get { return "gjst_jst_ID"; }
        }

        /// <summary>
        /// jst_ConstID
        /// </summary>
        public static string jst_ConstID
        {
            // jst_ID and this property end in the texts of ad_Jednostka.ID and
            // ad_Jednostka.ConstID. Those texts are copied as literals, not read from that class.
            get { return "gjst_jst_ConstID"; }
        }

        /// <summary>
        /// grp_ID
        /// </summary>
        public static string grp_ID
        {
            // Ends in the text of ad_Grupa.ID, giving "gjst_grp_ID".
            get { return "gjst_grp_ID"; }
        }
    }
}
