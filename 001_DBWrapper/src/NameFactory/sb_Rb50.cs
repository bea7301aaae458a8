/*
 * Maps every column of one table to a static getter that returns its literal name, built as the
 * prefix plus the property name; there are no fields, so the getters share no state and may be
 * read in any order.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb50 table, all with the "rb50_" prefix.
    /// </summary>
    public class sb_Rb50
    {
        /// <summary>
        /// Private constructor rules out instances of this class.
        /// </summary>
        private sb_Rb50()
        {
        }

        public static string Dzial
        {
            get { return "rb50_Dzial"; }
        }

        public static string FinPar
        {
            get { return "rb50_FinPar"; }
        }

        public static string Grupa
        {
            get { return "rb50_Grupa"; }
        }

        public static string ID
        {
            get { return "rb50_ID"; }
        }

        /// <summary>
        /// Under ordinal order P sits between ID and Paragraf, and a prefix search for "rb50_P"
        /// would also match "rb50_Paragraf".
        /// </summary>
        public static string P
        {
            get { return "rb50_P"; }
        }

        public static string Paragraf
        {
            get { return "rb50_Paragraf"; }
        }

        public static string Rozdzial
        {
            get { return "rb50_Rozdzial"; }
        }

        public static string UwagaJST
        {
            get { return "rb50_UwagaJST"; }
        }

        public static string W
        {
            get { return "rb50_W"; }
        }

        /// <summary>
        /// dz_ID returns "rb50_dz_ID" and is separate from Dzial, which returns "rb50_Dzial"; the
        /// other lowercase _ID getters stand apart from the capitalised names in the same way.
        /// </summary>
        public static string dz_ID
        {
            get { return "rb50_dz_ID"; }
        }

        public static string fp_ID
        {
            get { return "rb50_fp_ID"; }
        }

        public static string gp_ID
        {
            get { return "rb50_gp_ID"; }
        }

        public static string par_ID
        {
            get { return "rb50_par_ID"; }
        }

        public static string roz_ID
        {
            get { return "rb50_roz_ID"; }
        }

        public static string spr_ID
        {
            get { return "rb50_spr_ID"; }
        }
    }
}
