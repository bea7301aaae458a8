/*
 * Supplies thirteen column names of one table as static read-only strings. Each value is the
 * prefix "rb30sa1_" joined to the exact property name, so Rozdzial yields "rb30sa1_Rozdzial" and
 * roz_ID yields "rb30sa1_roz_ID". The getters keep no state, so results are fixed and calls need
 * no order.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb30sa1 table, all with the "rb30sa1_" prefix.
    /// </summary>
    public class sb_Rb30sa1
    {
        /// <summary>
        /// With the only constructor private, the class cannot be instantiated and acts purely as a
        /// name holder.
        /// </summary>
        private sb_Rb30sa1()
        {
        }

        public static string Dzial
        {
            get { return "rb30sa1_Dzial"; }
        }

        public static string FinPar
        {
            get { return "rb30sa1_FinPar"; }
        }

        public static string ID
        {
            get { return "rb30sa1_ID"; }
        }

        public static string P
        {
            get { return "rb30sa1_P"; }
        }

        public static string Paragraf
        {
            get { return "rb30sa1_Paragraf"; }
        }

        public static string Rozdzial
        {
            get { return "rb30sa1_Rozdzial"; }
        }

        public static string UwagaJST
        {
            get { return "rb30sa1_UwagaJST"; }
        }

        public static string W
        {
            get { return "rb30sa1_W"; }
        }

        /// <summary>
        /// Case matters in these names: dz_ID keeps its lower-case start, so the result is
        /// "rb30sa1_dz_ID", not an upper-case form.
        /// </summary>
        public static string dz_ID
        {
            get { return "rb30sa1_dz_ID"; }
        }

        public static string fp_ID
        {
            get { return "rb30sa1_fp_ID"; }
        }

        public static string par_ID
        {
            get { return "rb30sa1_par_ID"; }
        }

        public static string roz_ID
        {
            get { return "rb30sa1_roz_ID"; }
        }

        /// <summary>
        /// Using this property in place of a typed string turns a misspelled column name into a
        /// compile error.
        /// </summary>
        public static string spr_ID
        {
            get { return "rb30sa1_spr_ID"; }
        }
    }
}
