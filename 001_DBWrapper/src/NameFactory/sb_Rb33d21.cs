/*
 * Serves one table's column names through static getters that return fixed literals; with no
 * fields there is no shared state and no call order to keep.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb33d21 table, all with the "rb33d21_" prefix.
    /// </summary>
    public class sb_Rb33d21
    {
        /// <summary>
        /// Private constructor keeps the type static-only.
        /// </summary>
        private sb_Rb33d21()
        {
        }

        /// <summary>
        /// These are getters rather than consts, so other assemblies read the literal at run time
        /// and an edited name reaches them without a rebuild.
        /// </summary>
        public static string FinPar
        {
            get { return "rb33d21_FinPar"; }
        }

        public static string ID
        {
            get { return "rb33d21_ID"; }
        }

        public static string K
        {
            get { return "rb33d21_K"; }
        }

        public static string P
        {
            get { return "rb33d21_P"; }
        }

        public static string Paragraf
        {
            get { return "rb33d21_Paragraf"; }
        }

        public static string UwagaJST
        {
            get { return "rb33d21_UwagaJST"; }
        }

        public static string fp_ID
        {
            get { return "rb33d21_fp_ID"; }
        }

        public static string par_ID
        {
            get { return "rb33d21_par_ID"; }
        }

        public static string spr_ID
        {
            get { return "rb33d21_spr_ID"; }
        }
    }
}
