/*
 * Gives fixed column-name strings for sb_SprawozdanieFinansoweUzupelnienie as static read-only
 * properties, each returning the same literal on every call.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_SprawozdanieFinansoweUzupelnienie table, all with the "sfu_" prefix.
    /// </summary>
    public class sb_SprawozdanieFinansoweUzupelnienie
    {
        private sb_SprawozdanieFinansoweUzupelnienie()
        {
        }

        public static string ID
        {
            get { return "sfu_ID"; }
        }

        public static string Opis
        {
            get { return "sfu_Opis"; }
        }

        public static string Symbol
        {
            get { return "sfu_Symbol"; }
        }

        public static string UwagaJST
        {
            get { return "sfu_UwagaJST"; }
        }

        public static string Wartosc
        {
            get { return "sfu_Wartosc"; }
        }

        /// <summary>
        /// The value "sfu_spr_ID" ends in "spr_ID", as "sf_spr_ID" of sb_SprawozdanieFinansowe
        /// does, so only the table prefix tells the two apart.
        /// </summary>
        public static string spr_ID
        {
            get { return "sfu_spr_ID"; }
        }
    }
}
