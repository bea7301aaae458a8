/*
 * Gives four constant name strings prefixed "gpp_", two of which end in another class's identifier
 * name. It uses static getters only, with no shared state.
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
    public class ad_GpPar
    {
        /// <summary>
        /// The private constructor prevents instantiation from outside.
        /// </summary>
        private ad_GpPar()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            get { return "gpp_ID"; }
        }

        /// <summary>
        /// par_ID
        /// </summary>
        public static string par_ID
        {
            get { return "gpp_par_ID"; }
        }

        /// <summary>
        /// gp_ID
        /// </summary>
        public static string gp_ID
        {
            // The suffix equals ad_GrupaParagrafow.ID, giving "gpp_gp_ID".
            get { return "gpp_gp_ID"; }
        }

        /// <summary>
        /// Atrybut4P
        /// </summary>
        public static string Atrybut4P
        {
            // "Atrybut4P" is returned as written: the digit is part of the literal, not a computed
            // index.
            get { return "gpp_Atrybut4P"; }
        }
    }
}
