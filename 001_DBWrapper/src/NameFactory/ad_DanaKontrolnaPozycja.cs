/*
 * Supplies constant name strings prefixed "dkp_". Several come in pairs: an identifier name such
 * as dz_ID beside a plain one such as Dzial, and likewise roz_ID/Rozdzial, par_ID/Paragraf and
 * fp_ID/FinPar. Every getter returns a literal, and nothing is stored or shared.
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
    public class ad_DanaKontrolnaPozycja
    {
        /// <summary>
        /// The only constructor is private, so no instance is ever made outside the class.
        /// </summary>
        private ad_DanaKontrolnaPozycja()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            get { return "dkp_ID"; }
        }

        /// <summary>
        /// dk_ID
        /// </summary>
        public static string dk_ID
        {
            // Embeds ad_DanaKontrolna.ID after the prefix: "dkp_" + "dk_ID" gives "dkp_dk_ID".
            get { return "dkp_dk_ID"; }
        }

        /// <summary>
        /// jst_ID
        /// </summary>
        public static string jst_ID
        {
            get { return "dkp_jst_ID"; }
        }

        /// <summary>
        /// jst_ConstID
        /// </summary>
        public static string jst_ConstID
        {
            // The suffixes of jst_ID and this property copy ad_Jednostka.ID and
            // ad_Jednostka.ConstID as literals. Changing those does not change these, since
            // nothing links them in code.
            get { return "dkp_jst_ConstID"; }
        }

        /// <summary>
        /// dz_ID
        /// </summary>
        public static string dz_ID
        {
            // The suffix equals ad_Dzial.ID. The plain Dzial name below is a separate string,
            // "dkp_Dzial".
            get { return "dkp_dz_ID"; }
        }

        /// <summary>
        /// Dzial
        /// </summary>
        public static string Dzial
        {
            get { return "dkp_Dzial"; }
        }

        /// <summary>
        /// roz_ID
        /// </summary>
        public static string roz_ID
        {
            get { return "dkp_roz_ID"; }
        }

        /// <summary>
        /// Rozdzial
        /// </summary>
        public static string Rozdzial
        {
            get { return "dkp_Rozdzial"; }
        }

        /// <summary>
        /// par_ID
        /// </summary>
        public static string par_ID
        {
            get { return "dkp_par_ID"; }
        }

        /// <summary>
        /// Paragraf
        /// </summary>
        public static string Paragraf
        {
            get { return "dkp_Paragraf"; }
        }

        /// <summary>
        /// fp_ID
        /// </summary>
        public static string fp_ID
        {
            // The suffix equals ad_FinansowanieParagrafu.ID ("fp_ID"), giving "dkp_fp_ID".
            get { return "dkp_fp_ID"; }
        }

        /// <summary>
        /// FinPar
        /// </summary>
        public static string FinPar
        {
            // This is a shortened form: FinPar returns "dkp_FinPar", not a name containing
            // Finansowanie.
            get { return "dkp_FinPar"; }
        }

        /// <summary>
        /// Plan
        /// </summary>
        public static string Plan
        {
            // Plan, Wykonanie and Zwrot each return a single-word name after "dkp_".
            get { return "dkp_Plan"; }
        }

        /// <summary>
        /// Wykonanie
        /// </summary>
        public static string Wykonanie
        {
            get { return "dkp_Wykonanie"; }
        }

        /// <summary>
        /// Zwrot
        /// </summary>
        public static string Zwrot
        {
            get { return "dkp_Zwrot"; }
        }

        /// <summary>
        /// PodstawaPrawna
        /// </summary>
        public static string PodstawaPrawna
        {
            get { return "dkp_PodstawaPrawna"; }
        }

        /// <summary>
        /// Naleznosc
        /// </summary>
        public static string Naleznosc
        {
            // The property is singular Naleznosc but the string ends in "Naleznosci", so look up
            // uses by the returned text.
            get { return "dkp_Naleznosci"; }
        }

        /// <summary>
        /// Potracenia
        /// </summary>
        public static string Potracenia
        {
            get { return "dkp_Potracenia"; }
        }

        /// <summary>
        /// DochodyPrzekazane
        /// </summary>
        public static string DochodyPrzekazane
        {
            get { return "dkp_DochodyPrzekazane"; }
        }

        /// <summary>
        /// NaleznosciPozostale
        /// </summary>
        public static string NaleznosciPozostale
        {
            // This is distinct from Naleznosc: "dkp_NaleznosciPozostale" shares only its first
            // word with "dkp_Naleznosci".
            get { return "dkp_NaleznosciPozostale"; }            
        }

        /// <summary>
        /// ZaleglosciNetto
        /// </summary>
        public static string ZaleglosciNetto
        {
            get { return "dkp_ZaleglosciNetto"; }
        }

        /// <summary>
        /// Nadplaty
        /// </summary>
        public static string Nadplaty
        {
            get { return "dkp_Nadplaty"; }
        }

        /// <summary>
        /// Dysponent_jst_ID
        /// </summary>
        public static string Dysponent_jst_ID
        {
            // Another name ending in the text of ad_Jednostka.ID, here with "Dysponent_" between
            // the prefix and that suffix.
            get { return "dkp_Dysponent_jst_ID"; }
        }

        /// <summary>
        /// UrzadSkarbowy
        /// </summary>
        public static string UrzadSkarbowy
        {
            // The last name in the class. Like the others, it is a bare literal with no lookup or
            // formatting.
            get { return "dkp_UrzadSkarbowy"; }
        }
    }
}
