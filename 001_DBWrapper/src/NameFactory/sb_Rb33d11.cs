/*
 * Turns each column of one table into a static getter that returns its literal name; no state is
 * kept, so any getter may be read at any time and in any order.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb33d11 table, all with the "rb33d11_" prefix.
    /// </summary>
    public class sb_Rb33d11
    {
        /// <summary>
        /// Private constructor prevents instances, so all access goes through the static getters.
        /// </summary>
        private sb_Rb33d11()
        {
        }

        public static string FinPar
        {
            get { return "rb33d11_FinPar"; }
        }

        public static string ID
        {
            get { return "rb33d11_ID"; }
        }

        public static string K
        {
            get { return "rb33d11_K"; }
        }

        public static string P
        {
            get { return "rb33d11_P"; }
        }

        public static string Paragraf
        {
            get { return "rb33d11_Paragraf"; }
        }

        public static string UwagaJST
        {
            get { return "rb33d11_UwagaJST"; }
        }

        /// <summary>
        /// Kept apart from FinPar above: this getter yields "rb33d11_fp_ID", which is a different
        /// string from "rb33d11_FinPar".
        /// </summary>
        public static string fp_ID
        {
            get { return "rb33d11_fp_ID"; }
        }

        public static string par_ID
        {
            get { return "rb33d11_par_ID"; }
        }

        public static string spr_ID
        {
            get { return "rb33d11_spr_ID"; }
        }
    }
}
