/*
 * Exposes ten column names of one table as static strings, each formed as "rb30a1_" plus the
 * property name, so Paragraf returns "rb30a1_Paragraf". The getters hold no state and compute
 * nothing, so their results never change between calls.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb30a1 table, all with the "rb30a1_" prefix.
    /// </summary>
    public class sb_Rb30a1
    {
        /// <summary>
        /// Private, so no instances exist; every member is reached statically, as sb_Rb30a1.ID.
        /// </summary>
        private sb_Rb30a1()
        {
        }

        public static string FinPar
        {
            get { return "rb30a1_FinPar"; }
        }

        public static string ID
        {
            get { return "rb30a1_ID"; }
        }

        public static string N
        {
            get { return "rb30a1_N"; }
        }

        public static string P
        {
            get { return "rb30a1_P"; }
        }

        public static string Paragraf
        {
            get { return "rb30a1_Paragraf"; }
        }

        public static string UwagaJST
        {
            get { return "rb30a1_UwagaJST"; }
        }

        public static string W
        {
            get { return "rb30a1_W"; }
        }

        public static string fp_ID
        {
            get { return "rb30a1_fp_ID"; }
        }

        /// <summary>
        /// Returns "rb30a1_par_ID"; the prefix keeps it distinct from par_ID in rb30b1 and the
        /// other tables.
        /// </summary>
        public static string par_ID
        {
            get { return "rb30a1_par_ID"; }
        }

        public static string spr_ID
        {
            get { return "rb30a1_spr_ID"; }
        }
    }
}
