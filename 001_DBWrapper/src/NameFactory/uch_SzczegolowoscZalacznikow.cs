/*
 * Supplies five constant name strings prefixed "sz_" through static getters that hold no state.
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
    public class uch_SzczegolowoscZalacznikow
    {
        /// <summary>
        /// The private sole constructor keeps the class from being instantiated outside.
        /// </summary>
        private uch_SzczegolowoscZalacznikow()
        {

        }
        
        public static string ID
        {
            get { return "sz_ID"; }
        }
        
        public static string udp_ID
        {
            // Ends in the text of uch_UkladDokumentowPlanistycznych.ID, giving "sz_udp_ID".
            get { return "sz_udp_ID"; }
        }

        public static string Nadkategoria_slo_ID
        {
            // Nadkategoria_slo_ID and Zalacznik_slo_ID reappear in
            // uch_SzczegolowoscZalacznikowWzor under "zw_".
            get { return "sz_Nadkategoria_slo_ID"; }
        }

        public static string Zalacznik_slo_ID
        {
            get { return "sz_Zalacznik_slo_ID"; }
        }

        public static string WypelnianeKolumny
        {
            // This class has only WypelnianeKolumny, while uch_SzczegolowoscZalacznikowWzor has
            // four separate Kolumny names.
            get { return "sz_WypelnianeKolumny"; }
        }
    }
}
