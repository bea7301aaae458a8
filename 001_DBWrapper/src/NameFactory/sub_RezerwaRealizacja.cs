/*
 * Gives the sub_RezerwaRealizacja column names as static properties whose getters each return one
 * fixed literal; no value depends on input or state.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sub_RezerwaRealizacja table, all with the "rer_" prefix.
    /// </summary>
    public class sub_RezerwaRealizacja
    {
        private sub_RezerwaRealizacja()
        {
        }

        public static string DataPrzyznania
        {
            get { return "rer_DataPrzyznania"; }
        }

        public static string ID
        {
            get { return "rer_ID"; }
        }

        public static string Kwota
        {
            get { return "rer_Kwota"; }
        }

        public static string NumerDecyzjiZewnetrznej
        {
            get { return "rer_NumerDecyzjiZewnetrznej"; }
        }

        public static string cre_ID
        {
            get { return "rer_cre_ID"; }
        }

        /// <summary>
        /// The two JST columns are exposed separately, and "rer_jst_Const_ID" differs from
        /// "rer_jst_ID" only by "Const_", so choose the one the query needs.
        /// </summary>
        public static string jst_Const_ID
        {
            get { return "rer_jst_Const_ID"; }
        }

        public static string jst_ID
        {
            get { return "rer_jst_ID"; }
        }

        public static string psm_ID
        {
            get { return "rer_psm_ID"; }
        }

        public static string pwa_ID
        {
            get { return "rer_pwa_ID"; }
        }

        /// <summary>
        /// The value "rer_rep_ID" contains "rep_ID", which is also the name returned by
        /// sub_RezerwaPodzial.ID, so search-and-replace on column text must match whole names.
        /// </summary>
        public static string rep_ID
        {
            get { return "rer_rep_ID"; }
        }

        public static string sur_ID
        {
            get { return "rer_sur_ID"; }
        }
    }
}
