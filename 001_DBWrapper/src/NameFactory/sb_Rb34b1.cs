/*
 * Supplies the column names of one table as literal strings from static getters; each result is
 * the prefix followed by the property name, and no state links the calls.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb34b1 table, all with the "rb34b1_" prefix.
    /// </summary>
    public class sb_Rb34b1
    {
        /// <summary>
        /// Private constructor stops instances being created.
        /// </summary>
        private sb_Rb34b1()
        {
        }

        public static string FinPar
        {
            get { return "rb34b1_FinPar"; }
        }

        public static string ID
        {
            get { return "rb34b1_ID"; }
        }

        public static string P
        {
            get { return "rb34b1_P"; }
        }

        public static string Paragraf
        {
            get { return "rb34b1_Paragraf"; }
        }

        public static string UwagaJST
        {
            get { return "rb34b1_UwagaJST"; }
        }

        public static string W
        {
            get { return "rb34b1_W"; }
        }

        /// <summary>
        /// fp_ID and FinPar are distinct getters that return "rb34b1_fp_ID" and "rb34b1_FinPar",
        /// and par_ID and Paragraf differ in the same way.
        /// </summary>
        public static string fp_ID
        {
            get { return "rb34b1_fp_ID"; }
        }

        public static string par_ID
        {
            get { return "rb34b1_par_ID"; }
        }

        public static string spr_ID
        {
            get { return "rb34b1_spr_ID"; }
        }
    }
}
