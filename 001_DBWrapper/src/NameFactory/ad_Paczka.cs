/*
 * Returns twelve constant name strings prefixed "pa_", covering ID, WartoscBitowa, Symbol, Nazwa,
 * Kolejnosc, validity dates, Atrybut and two ZawieraSprawozdania names. Each static getter returns
 * a literal and keeps no state.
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
    public class ad_Paczka
    {
        /// <summary>
        /// The private sole constructor means the class is never instantiated.
        /// </summary>
        private ad_Paczka()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            get { return "pa_ID"; }
        }

        /// <summary>
        /// WartoscBitowa
        /// </summary>
        public static string WartoscBitowa
        {
            // WartoscBitowa returns "pa_WartoscBitowa". The getter does no bit arithmetic; it only
            // supplies the name.
            get { return "pa_WartoscBitowa"; }
        }

        /// <summary>
        /// Symbol
        /// </summary>
        public static string Symbol
        {
            get { return "pa_Symbol"; }
        }

        /// <summary>
        /// Nazwa
        /// </summary>
        public static string Nazwa
        {
            get { return "pa_Nazwa"; }
        }

        /// <summary>
        /// OdbiorcaTyp
        /// </summary>
        public static string OdbiorcaTyp
        {
            // OdbiorcaTyp puts Typ last, unlike the "Typ..._slo_ID" names; the text is
            // "pa_OdbiorcaTyp".
            get { return "pa_OdbiorcaTyp"; }
        }

        /// <summary>
        /// TypOkresu_slo_ID
        /// </summary>
        public static string TypOkresu_slo_ID
        {
            // Built as "pa_" + "TypOkresu_slo_ID".
            get { return "pa_TypOkresu_slo_ID"; }
        }

        /// <summary>
        /// Kolejnosc
        /// </summary>
        public static string Kolejnosc
        {
            // Kolejnosc is a name only; no sorting happens here.
            get { return "pa_Kolejnosc"; }
        }

        /// <summary>
        /// DataOd
        /// </summary>
        public static string DataOd
        {
            get { return "pa_DataOd"; }
        }

        /// <summary>
        /// DataDo
        /// </summary>
        public static string DataDo
        {
            get { return "pa_DataDo"; }
        }

        /// <summary>
        /// Atrybut
        /// </summary>
        public static string Atrybut
        {
            get { return "pa_Atrybut"; }
        }
        
        /// <summary>
        /// ZawieraSprawozdaniaJOP
        /// </summary>
        public static string ZawieraSprawozdaniaJOP
        {
            // ZawieraSprawozdaniaJOP and ZawieraSprawozdaniaJednostkowe below share a stem and
            // differ only in the ending, each kept verbatim.
            get { return "pa_ZawieraSprawozdaniaJOP"; }
        }

        public static string ZawieraSprawozdaniaJednostkowe
        {
            // Built like the rest: "pa_" plus the property name, giving
            // "pa_ZawieraSprawozdaniaJednostkowe".
            get { return "pa_ZawieraSprawozdaniaJednostkowe"; }
        }
    }
}
