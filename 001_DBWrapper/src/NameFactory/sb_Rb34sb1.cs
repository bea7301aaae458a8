/*
 * Provides one table's column names through static properties that return fixed literals, each the
 * prefix plus the property name; nothing is stored, so calls share no state and need no order.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb34sb1 table, all with the "rb34sb1_" prefix.
    /// </summary>
    public class sb_Rb34sb1
    {
        /// <summary>
        /// Private constructor keeps callers from creating instances.
        /// </summary>
        private sb_Rb34sb1()
        {
        }

        public static string Dzial
        {
            get { return "rb34sb1_Dzial"; }
        }

        public static string FinPar
        {
            get { return "rb34sb1_FinPar"; }
        }

        /// <summary>
        /// Grupa returns "rb34sb1_Grupa", and the lowercase gp_ID further down returns a different
        /// string.
        /// </summary>
        public static string Grupa
        {
            get { return "rb34sb1_Grupa"; }
        }

        public static string ID
        {
            get { return "rb34sb1_ID"; }
        }

        public static string P
        {
            get { return "rb34sb1_P"; }
        }

        public static string Paragraf
        {
            get { return "rb34sb1_Paragraf"; }
        }

        public static string Rozdzial
        {
            get { return "rb34sb1_Rozdzial"; }
        }

        public static string UwagaJST
        {
            get { return "rb34sb1_UwagaJST"; }
        }

        public static string W
        {
            get { return "rb34sb1_W"; }
        }

        /// <summary>
        /// Under ordinal order these lowercase _ID getters sort after all the capitalised ones;
        /// each returns its own name, so roz_ID gives "rb34sb1_roz_ID".
        /// </summary>
        public static string dz_ID
        {
            get { return "rb34sb1_dz_ID"; }
        }

        public static string fp_ID
        {
            get { return "rb34sb1_fp_ID"; }
        }

        public static string gp_ID
        {
            get { return "rb34sb1_gp_ID"; }
        }

        public static string par_ID
        {
            get { return "rb34sb1_par_ID"; }
        }

        public static string roz_ID
        {
            get { return "rb34sb1_roz_ID"; }
        }

        public static string spr_ID
        {
            get { return "rb34sb1_spr_ID"; }
        }
    }
}
