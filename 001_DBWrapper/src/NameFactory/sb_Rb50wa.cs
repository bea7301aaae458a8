/*
 * Exposes one table's column names through static getters that return fixed literals. It uses the
 * same getter names as sb_Rb50 with a different prefix, except that it declares no P getter. No
 * state is held.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb50wa table, all with the "rb50wa_" prefix.
    /// </summary>
    public class sb_Rb50wa
    {
        /// <summary>
        /// Private constructor rules out creating instances.
        /// </summary>
        private sb_Rb50wa()
        {
        }

        public static string Dzial
        {
            get { return "rb50wa_Dzial"; }
        }

        public static string FinPar
        {
            get { return "rb50wa_FinPar"; }
        }

        public static string Grupa
        {
            get { return "rb50wa_Grupa"; }
        }

        public static string ID
        {
            get { return "rb50wa_ID"; }
        }

        public static string Paragraf
        {
            get { return "rb50wa_Paragraf"; }
        }

        public static string Rozdzial
        {
            get { return "rb50wa_Rozdzial"; }
        }

        public static string UwagaJST
        {
            get { return "rb50wa_UwagaJST"; }
        }

        /// <summary>
        /// W returns "rb50wa_W"; because there is no P getter, W is the only one-letter column name
        /// in this class.
        /// </summary>
        public static string W
        {
            get { return "rb50wa_W"; }
        }

        public static string dz_ID
        {
            get { return "rb50wa_dz_ID"; }
        }

        public static string fp_ID
        {
            get { return "rb50wa_fp_ID"; }
        }

        public static string gp_ID
        {
            get { return "rb50wa_gp_ID"; }
        }

        public static string par_ID
        {
            get { return "rb50wa_par_ID"; }
        }

        public static string roz_ID
        {
            get { return "rb50wa_roz_ID"; }
        }

        /// <summary>
        /// Ordinal order puts lowercase after capitals, so spr_ID ends the list; it returns
        /// "rb50wa_spr_ID".
        /// </summary>
        public static string spr_ID
        {
            get { return "rb50wa_spr_ID"; }
        }
    }
}
