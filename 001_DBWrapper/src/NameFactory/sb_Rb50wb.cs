/*
 * Exposes one table's column names through static getters that return fixed literals. Its member
 * names match sb_Rb50wa exactly and differ only in the "rb50wb_" prefix. No state is held, so
 * calls need no order.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb50wb table, all with the "rb50wb_" prefix.
    /// </summary>
    public class sb_Rb50wb
    {
        /// <summary>
        /// Private constructor rules out creating instances.
        /// </summary>
        private sb_Rb50wb()
        {
        }

        public static string Dzial
        {
            get { return "rb50wb_Dzial"; }
        }

        public static string FinPar
        {
            get { return "rb50wb_FinPar"; }
        }

        public static string Grupa
        {
            get { return "rb50wb_Grupa"; }
        }

        public static string ID
        {
            get { return "rb50wb_ID"; }
        }

        public static string Paragraf
        {
            get { return "rb50wb_Paragraf"; }
        }

        public static string Rozdzial
        {
            get { return "rb50wb_Rozdzial"; }
        }

        public static string UwagaJST
        {
            get { return "rb50wb_UwagaJST"; }
        }

        /// <summary>
        /// W returns "rb50wb_W" and is the only one-letter column name here; the class has no P
        /// getter.
        /// </summary>
        public static string W
        {
            get { return "rb50wb_W"; }
        }

        public static string dz_ID
        {
            get { return "rb50wb_dz_ID"; }
        }

        public static string fp_ID
        {
            get { return "rb50wb_fp_ID"; }
        }

        public static string gp_ID
        {
            get { return "rb50wb_gp_ID"; }
        }

        public static string par_ID
        {
            get { return "rb50wb_par_ID"; }
        }

        public static string roz_ID
        {
            get { return "rb50wb_roz_ID"; }
        }

        /// <summary>
        /// Ordinal order puts lowercase after capitals, so spr_ID ends the list; it returns
        /// "rb50wb_spr_ID".
        /// </summary>
        public static string spr_ID
        {
            get { return "rb50wb_spr_ID"; }
        }
    }
}
