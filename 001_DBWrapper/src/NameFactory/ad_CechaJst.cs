/*
 * Provides constant name strings with the prefix "cjst_", including paired identifiers and a
 * from/to date pair. All access goes through static getters, and each call returns the same
 * literal.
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
    public class ad_CechaJst
    {
        /// <summary>
        /// This is the only constructor and it is private, so the type serves purely as a static
        /// holder.
        /// </summary>
        private ad_CechaJst()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            get { return "cjst_ID"; }
        }
        
        public static string dce_ID
        {
            get { return "cjst_dce_ID"; }
        }

        /// <summary>
        /// jst_ID
        /// </summary>
        public static string jst_ID
        {
            // The suffix matches ad_Jednostka.ID exactly, giving "cjst_jst_ID".
            get { return "cjst_jst_ID"; }
        }

        public static string jst_ConstID
        {
            // Pairs with jst_ID. Its suffix equals ad_Jednostka.ConstID, so both identifiers of
            // that record kind have a name here.
            get { return "cjst_jst_ConstID"; }
        }

        /// <summary>
        /// Wartosc
        /// </summary>
        public static string Wartosc
        {
            get { return "cjst_Wartosc"; }
        }

        public static string WartoscNumeryczna
        {
            // This is separate from Wartosc: "cjst_WartoscNumeryczna" is a distinct name, not a
            // variant of "cjst_Wartosc".
            get { return "cjst_WartoscNumeryczna"; }
        }

        /// <summary>
        /// DataOd
        /// </summary>
        public static string DataOd
        {
            get { return "cjst_DataOd"; }
        }

        /// <summary>
        /// DataDo
        /// </summary>
        public static string DataDo
        {
            get { return "cjst_DataDo"; }
        }

        public static string StanData
        {
            get { return "cjst_StanData"; }
        }
    }
}
