/*
 * Holds constant name strings for the record kind whose identifier name is "mslo_ID". Besides
 * identifiers and descriptions, it has two names that end in its own ID text and a set of names
 * such as DodawanieDozwolone and SlownikStatusowy. Each static getter returns a literal, no state
 * is shared and call order does not matter.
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
    public class ad_MetaSlownik
    {
        /// <summary>
        /// The one constructor is private, so the class cannot be instantiated from outside.
        /// </summary>
        private ad_MetaSlownik()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            // "mslo_ID" is also the suffix of ad_BitowaCechaRealizacja.mslo_ID, copied there as a
            // separate literal.
            get { return "mslo_ID"; }
        }

        /// <summary>
        /// Nazwa
        /// </summary>
        public static string Nazwa
        {
            get { return "mslo_Nazwa"; }
        }

        /// <summary>
        /// TypSlownika_slo_ID
        /// </summary>
        public static string TypSlownika_slo_ID
        {
            // Built as "mslo_" + "TypSlownika_slo_ID".
            get { return "mslo_TypSlownika_slo_ID"; }
        }
        
        /// <summary>
        /// Kod
        /// </summary>
        public static string Kod
        {
            get { return "mslo_Kod"; }
        }

        /// <summary>
        /// Tabela
        /// </summary>
        public static string Tabela
        {
            // Tabela yields the name "mslo_Tabela"; the getter does not look up any table.
            get { return "mslo_Tabela"; }
        }
        
        /// <summary>
        /// Atrybut_mslo_ID
        /// </summary>
        public static string Atrybut_mslo_ID
        {
            // The prefix, a word and this class's own ID text: "mslo_" + "Atrybut_" + "mslo_ID".
            get { return "mslo_Atrybut_mslo_ID"; }
        }

        /// <summary>
        /// Atrybut2_mslo_ID
        /// </summary>
        public static string Atrybut2_mslo_ID
        {
            // Same shape as Atrybut_mslo_ID, with "Atrybut2_". OpisAtrybutu and OpisAtrybutu2
            // below follow the same numbering.
            get { return "mslo_Atrybut2_mslo_ID"; }
        }

        /// <summary>
        /// OpisAtrybutu
        /// </summary>
        public static string OpisAtrybutu
        {
            get { return "mslo_OpisAtrybutu"; }
        }

        /// <summary>
        /// OpisAtrybutu2
        /// </summary>
        public static string OpisAtrybutu2
        {
            get { return "mslo_OpisAtrybutu2"; }
        }

        /// <summary>
        /// OpisTagu
        /// </summary>
        public static string OpisTagu
        {
            get { return "mslo_OpisTagu"; }
        }
        
        /// <summary>
        /// DodawanieDozwolone
        /// </summary>
        public static string DodawanieDozwolone
        {
            // DodawanieDozwolone, UsuwanieDozwolone and EdycjaDozwolona differ in their ending,
            // Dozwolone versus Dozwolona, and each string keeps it exactly.
            get { return "mslo_DodawanieDozwolone"; }            
        }

        /// <summary>
        /// UsuwanieDozwolone
        /// </summary>
        public static string UsuwanieDozwolone
        {
            get { return "mslo_UsuwanieDozwolone"; }
        }

        /// <summary>
        /// EdycjaDozwolona
        /// </summary>
        public static string EdycjaDozwolona
        {
            get { return "mslo_EdycjaDozwolona"; }
        }

        /// <summary>
        /// DostepnyJakoAtrybutowy
        /// </summary>
        public static string DostepnyJakoAtrybutowy
        {
            get { return "mslo_DostepnyJakoAtrybutowy"; }
        }

        /// <summary>
        /// SlownikStatusowy
        /// </summary>
        public static string SlownikStatusowy
        {
            // SlownikStatusowy returns "mslo_SlownikStatusowy". It is a name only and holds no
            // status itself.
            get { return "mslo_SlownikStatusowy"; }
        }

        /// <summary>
        /// Atrybut
        /// </summary>
        public static string Atrybut
        {
            get { return "mslo_Atrybut"; }
        }
    }
}
