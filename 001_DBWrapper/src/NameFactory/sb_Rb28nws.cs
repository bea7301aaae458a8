/*
 * Supplies the fifteen column names of one table as fixed strings, each built from the prefix
 * "rb28nws_" followed by the property's own name, so ID yields "rb28nws_ID". Nothing is stored or
 * computed at run time: every getter returns the same literal on each call, no state is shared,
 * and calls need no particular order.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb28nws table, all with the "rb28nws_" prefix.
    /// </summary>
    public class sb_Rb28nws
    {
        /// <summary>
        /// This private constructor is the only one, so no instance can be created and callers
        /// reach the names only through the static properties.
        /// </summary>
        private sb_Rb28nws()
        {
        }

        public static string Dzial
        {
            get { return "rb28nws_Dzial"; }
        }

        public static string FinPar
        {
            get { return "rb28nws_FinPar"; }
        }

        public static string Grupa
        {
            get { return "rb28nws_Grupa"; }
        }

        public static string ID
        {
            // The returned value is the literal itself, so a caller gets the same interned string
            // object on every call and nothing is allocated.
            get { return "rb28nws_ID"; }
        }

        public static string P
        {
            get { return "rb28nws_P"; }
        }

        public static string Paragraf
        {
            get { return "rb28nws_Paragraf"; }
        }

        public static string Rozdzial
        {
            get { return "rb28nws_Rozdzial"; }
        }

        public static string UwagaJST
        {
            get { return "rb28nws_UwagaJST"; }
        }

        public static string W
        {
            get { return "rb28nws_W"; }
        }

        /// <summary>
        /// These are properties, not const fields, so callers do not embed the text and pick up an
        /// edited literal without being recompiled.
        /// </summary>
        public static string dz_ID
        {
            get { return "rb28nws_dz_ID"; }
        }

        public static string fp_ID
        {
            get { return "rb28nws_fp_ID"; }
        }

        public static string gp_ID
        {
            get { return "rb28nws_gp_ID"; }
        }

        public static string par_ID
        {
            get { return "rb28nws_par_ID"; }
        }

        public static string roz_ID
        {
            get { return "rb28nws_roz_ID"; }
        }

        public static string spr_ID
        {
            get { return "rb28nws_spr_ID"; }
        }
    }
}
