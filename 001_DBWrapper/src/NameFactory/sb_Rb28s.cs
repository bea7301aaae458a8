/*
 * Supplies the twenty-two column names of one table as static read-only strings. Each name is the
 * prefix "rb28s_" plus the exact property name with its case kept, so WFS gives "rb28s_WFS" and
 * dz_ID gives "rb28s_dz_ID". The class holds no state: every getter just returns its literal, and
 * calls can come in any order.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb28s table, all with the "rb28s_" prefix.
    /// </summary>
    public class sb_Rb28s
    {
        /// <summary>
        /// This constructor is private and is the only one, so the type cannot be instantiated and
        /// serves only as a holder for its static names.
        /// </summary>
        private sb_Rb28s()
        {
        }

        public static string Dzial
        {
            get { return "rb28s_Dzial"; }
        }

        public static string FinPar
        {
            get { return "rb28s_FinPar"; }
        }

        public static string Grupa
        {
            get { return "rb28s_Grupa"; }
        }

        public static string ID
        {
            get { return "rb28s_ID"; }
        }

        /// <summary>
        /// Because the suffix copies the property name character for character, a column name can
        /// be read straight off the member list; here the result is the prefix plus LU.
        /// </summary>
        public static string LU
        {
            get { return "rb28s_LU"; }
        }

        public static string PL
        {
            get { return "rb28s_PL"; }
        }

        public static string Paragraf
        {
            get { return "rb28s_Paragraf"; }
        }

        public static string RB
        {
            get { return "rb28s_RB"; }
        }

        public static string Rozdzial
        {
            get { return "rb28s_Rozdzial"; }
        }

        public static string UwagaJST
        {
            get { return "rb28s_UwagaJST"; }
        }

        public static string WFS
        {
            get { return "rb28s_WFS"; }
        }

        /// <summary>
        /// Callers that refer to these properties instead of typing the strings get a compile error
        /// on a misspelling, rather than a column mismatch found only at run time.
        /// </summary>
        public static string WN
        {
            get { return "rb28s_WN"; }
        }

        public static string WW
        {
            get { return "rb28s_WW"; }
        }

        public static string ZA
        {
            get { return "rb28s_ZA"; }
        }

        public static string ZO
        {
            get { return "rb28s_ZO"; }
        }

        public static string ZW
        {
            get { return "rb28s_ZW"; }
        }

        public static string dz_ID
        {
            get { return "rb28s_dz_ID"; }
        }

        public static string fp_ID
        {
            get { return "rb28s_fp_ID"; }
        }

        public static string gp_ID
        {
            get { return "rb28s_gp_ID"; }
        }

        public static string par_ID
        {
            get { return "rb28s_par_ID"; }
        }

        public static string roz_ID
        {
            get { return "rb28s_roz_ID"; }
        }

        /// <summary>
        /// The prefix keeps this name apart from the spr_ID columns of the sibling tables, for
        /// example "rb28s_spr_ID" against "rb28nws_spr_ID".
        /// </summary>
        public static string spr_ID
        {
            get { return "rb28s_spr_ID"; }
        }
    }
}
