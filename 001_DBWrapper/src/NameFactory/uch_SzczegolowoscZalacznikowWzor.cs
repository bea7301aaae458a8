/*
 * Provides eight constant name strings prefixed "zw_", including four Kolumny names. Each static
 * getter returns a literal.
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
    public class uch_SzczegolowoscZalacznikowWzor
    {
        /// <summary>
        /// This is the only constructor and it is private, so use is static only.
        /// </summary>
        private uch_SzczegolowoscZalacznikowWzor()
        {

        }
        
        public static string ID
        {
            // "zw_ID" is this class's identifier name. Unlike uch_SzczegolowoscZalacznikow, this
            // class has no udp_ID name.
            get { return "zw_ID"; }
        }
        
        public static string UchwalyPelnaSzczegolowosc
        {
            // The same suffix is returned by uch_UkladDokumentowPlanistycznych under "udp_".
            get { return "zw_UchwalyPelnaSzczegolowosc"; }
        }

        public static string Nadkategoria_slo_ID
        {
            // Matches the suffix in uch_SzczegolowoscZalacznikow, but here after "zw_".
            get { return "zw_Nadkategoria_slo_ID"; }
        }

        public static string Zalacznik_slo_ID
        {
            get { return "zw_Zalacznik_slo_ID"; }
        }

        public static string DostepneKolumny
        {
            // DostepneKolumny, DomyslneKolumny, WymaganeKolumny and DopuszczalneKolumny are four
            // independent names, and no getter relates one to another.
            get { return "zw_DostepneKolumny"; }
        }

        public static string DomyslneKolumny
        {
            get { return "zw_DomyslneKolumny"; }
        }

        public static string WymaganeKolumny
        {
            get { return "zw_WymaganeKolumny"; }
        }

        public static string DopuszczalneKolumny
        {
            get { return "zw_DopuszczalneKolumny"; }
        }
    }
}
