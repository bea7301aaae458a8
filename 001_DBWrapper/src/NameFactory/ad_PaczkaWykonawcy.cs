/*
 * Supplies four constant name strings prefixed "paw_" through static getters with no shared state.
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
    public class ad_PaczkaWykonawcy
    {
        /// <summary>
        /// The constructor is private, so the class cannot be created outside.
        /// </summary>
        private ad_PaczkaWykonawcy()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            // "paw_" differs from the "pa_" of ad_Paczka in its third character, so the two sets
            // of names stay distinct.
            get { return "paw_ID"; }
        }

        /// <summary>
        /// DataWyslania
        /// </summary>
        public static string DataWyslania
        {
            get { return "paw_DataWyslania"; }
        }

        /// <summary>
        /// DataPrzetworzenia
        /// </summary>
        public static string DataPrzetworzenia
        {
            // DataWyslania and DataPrzetworzenia are separate date names; neither getter formats
            // or reads a date.
            get { return "paw_DataPrzetworzenia"; }
        }
        
        /// <summary>
        /// Opis
        /// </summary>
        public static string Opis
        {
            get { return "paw_Opis"; }
        }
    }
}
