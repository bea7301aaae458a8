/*
 * Maps each property to the text of one sb_SprawozdanieFinansowe column, so queries and row
 * readers can use the property instead of typing the string. Every getter returns a fixed literal
 * and changes no state.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_SprawozdanieFinansowe table, all with the "sf_" prefix.
    /// </summary>
    public class sb_SprawozdanieFinansowe
    {
        /// <summary>
        /// The private constructor stops instances from being created, which leaves only the static
        /// properties.
        /// </summary>
        private sb_SprawozdanieFinansowe()
        {
        }

        public static string B
        {
            get { return "sf_B"; }
        }

        public static string ID
        {
            get { return "sf_ID"; }
        }

        public static string Opis
        {
            get { return "sf_Opis"; }
        }

        public static string P
        {
            get { return "sf_P"; }
        }

        public static string Symbol
        {
            get { return "sf_Symbol"; }
        }

        public static string Uszczeg
        {
            get { return "sf_Uszczeg"; }
        }

        public static string UwagaJST
        {
            get { return "sf_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "sf_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "sf_sw_ID"; }
        }
    }
}
