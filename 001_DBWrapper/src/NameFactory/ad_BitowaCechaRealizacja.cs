/*
 * Supplies fixed name strings for one record kind, each built from the prefix "bcr_" and the
 * property's own name. Callers read the static properties directly and never create an instance,
 * no state is shared, and no call order matters.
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
    /// <summary>
    /// Holds only static read-only properties, with no fields or instance members.
    /// </summary>
    public class ad_BitowaCechaRealizacja
    {
        /// <summary>
        /// The sole constructor is private, so code outside the class can neither create an
        /// instance nor derive from it.
        /// </summary>
        private ad_BitowaCechaRealizacja()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            get { return "bcr_ID"; }
        }
        
        /// <summary>
        /// Obiekt
        /// </summary>
        public static string Obiekt
        {
            get { return "bcr_Obiekt"; }
        }

        /// <summary>
        /// mslo_ID
        /// </summary>
        public static string mslo_ID
        {
            // The suffix "mslo_ID" is the same text that ad_MetaSlownik.ID returns, so the two
            // names share it verbatim.
            get { return "bcr_mslo_ID"; }
        }

        /// <summary>
        /// Cecha_slo_ID
        /// </summary>
        public static string Cecha_slo_ID
        {
            get { return "bcr_Cecha_slo_ID"; }
        }

        /// <summary>
        /// Uzytkownik
        /// </summary>
        public static string Uzytkownik
        {
            get { return "bcr_Uzytkownik"; }
        }

        /// <summary>
        /// User_ID
        /// </summary>
        public static string User_ID
        {
            get { return "bcr_User_ID"; }
        }

        /// <summary>
        /// DataUstawienia
        /// </summary>
        public static string DataUstawienia
        {
            get { return "bcr_DataUstawienia"; }
        }

        /// <summary>
        /// Uwaga
        /// </summary>
        public static string Uwaga
        {
            get { return "bcr_Uwaga"; }
        }
    }
}
