/*
 * Lists the sb_Rb27s column names, each formed as "rb27s_" plus the property name. Many members
 * are two capital letters, whose strings are simply the prefix plus those letters. The table has
 * plain columns named Dzial, Rozdzial, Paragraf and FinPar, and separate columns ending in "_ID".
 * Several of these members, such as dz_ID, spr_ID and UwagaJST, recur on other sb_ classes under
 * different prefixes.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb27s table, all with the "rb27s_" prefix.
    /// </summary>
    public class sb_Rb27s
    {
        /// <summary>
        /// The private constructor prevents instances, so every name is read as a static property.
        /// </summary>
        private sb_Rb27s()
        {
        }

        /// <summary>
        /// Worked form for the two-letter members: DO gives "rb27s_DO", and likewise NA gives
        /// "rb27s_NA". Case is kept exactly as written.
        /// </summary>
        public static string DO
        {
            get { return "rb27s_DO"; }
        }

        public static string DW
        {
            get { return "rb27s_DW"; }
        }

        /// <summary>
        /// Dzial and dz_ID are separate members with separate strings, "rb27s_Dzial" and
        /// "rb27s_dz_ID". The same holds for Rozdzial/roz_ID and Paragraf/par_ID.
        /// </summary>
        public static string Dzial
        {
            get { return "rb27s_Dzial"; }
        }

        public static string FinPar
        {
            get { return "rb27s_FinPar"; }
        }

        public static string ID
        {
            get { return "rb27s_ID"; }
        }

        public static string NA
        {
            get { return "rb27s_NA"; }
        }

        public static string NO
        {
            get { return "rb27s_NO"; }
        }

        public static string NP
        {
            get { return "rb27s_NP"; }
        }

        public static string NZ
        {
            get { return "rb27s_NZ"; }
        }

        public static string OT
        {
            get { return "rb27s_OT"; }
        }

        public static string PL
        {
            get { return "rb27s_PL"; }
        }

        public static string PO
        {
            get { return "rb27s_PO"; }
        }

        public static string Paragraf
        {
            get { return "rb27s_Paragraf"; }
        }

        public static string Rozdzial
        {
            get { return "rb27s_Rozdzial"; }
        }

        public static string SD
        {
            get { return "rb27s_SD"; }
        }

        public static string SO
        {
            get { return "rb27s_SO"; }
        }

        public static string SU
        {
            get { return "rb27s_SU"; }
        }

        public static string UZ
        {
            get { return "rb27s_UZ"; }
        }

        /// <summary>
        /// The same property exists on the sb_Bilans classes and sb_InformacjaDodatkowa, where the
        /// prefix supplies the difference.
        /// </summary>
        public static string UwagaJST
        {
            get { return "rb27s_UwagaJST"; }
        }

        /// <summary>
        /// sb_Rb27zz, sb_Rb27zzna and sb_Rb27zznb also have dz_ID. Each returns its own prefix
        /// before "dz_ID".
        /// </summary>
        public static string dz_ID
        {
            get { return "rb27s_dz_ID"; }
        }

        public static string fp_ID
        {
            get { return "rb27s_fp_ID"; }
        }

        public static string par_ID
        {
            get { return "rb27s_par_ID"; }
        }

        public static string roz_ID
        {
            get { return "rb27s_roz_ID"; }
        }

        /// <summary>
        /// spr_ID is listed last here, while the sb_Rb27zz classes declare it second. The order has
        /// no effect, since each getter is independent.
        /// </summary>
        public static string spr_ID
        {
            get { return "rb27s_spr_ID"; }
        }
    }
}
