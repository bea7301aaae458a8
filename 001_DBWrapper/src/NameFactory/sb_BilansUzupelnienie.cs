/*
 * Maps sb_BilansUzupelnienie properties to column names of the form "bu_" plus the property name.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_BilansUzupelnienie table, all with the "bu_" prefix.
    /// </summary>
    public class sb_BilansUzupelnienie
    {
        /// <summary>
        /// The class is used only statically, because this constructor is private.
        /// </summary>
        private sb_BilansUzupelnienie()
        {
        }

        public static string ID
        {
            get { return "bu_ID"; }
        }

        public static string Opis
        {
            get { return "bu_Opis"; }
        }

        public static string Symbol
        {
            get { return "bu_Symbol"; }
        }

        public static string UwagaJST
        {
            get { return "bu_UwagaJST"; }
        }

        /// <summary>
        /// sb_BilansUzupelnienieStale also has Wartosc, UwagaJST and spr_ID, but its strings start
        /// with "bus_" instead of "bu_".
        /// </summary>
        public static string Wartosc
        {
            get { return "bu_Wartosc"; }
        }

        /// <summary>
        /// spr_ID has no sw_ID companion here, unlike sb_BilansAktywa and sb_BilansPasywa.
        /// </summary>
        public static string spr_ID
        {
            get { return "bu_spr_ID"; }
        }
    }
}
