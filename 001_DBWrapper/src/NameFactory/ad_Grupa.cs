/*
 * Supplies four constant name strings prefixed "grp_" through static getters that keep no state.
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
    public class ad_Grupa
    {
        /// <summary>
        /// Only a private constructor exists, so the class is used solely through its static
        /// properties.
        /// </summary>
        private ad_Grupa()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            // "grp_ID" reappears as the suffix of ad_GrupaJst.grp_ID.
            get { return "grp_ID"; }
        }

        /// <summary>
        /// Nazwa
        /// </summary>
        public static string Nazwa
        {
            get { return "grp_Nazwa"; }
        }

        /// <summary>
        /// gjd_ID
        /// </summary>
        public static string gjd_ID
        {
            // The suffix equals ad_GrupowanieJstDefinicja.ID, giving "grp_gjd_ID".
            get { return "grp_gjd_ID"; }
        }

        /// <summary>
        /// Warunek
        /// </summary>
        public static string Warunek
        {
            // Warunek is a plain name, "grp_Warunek", and its getter does no parsing.
            get { return "grp_Warunek"; }
        }
    }
}
