/*
 * Provides fourteen sb_SP1u column names, each "sp1u_" plus the property name, so NrUchwaly gives
 * "sp1u_NrUchwaly". It shares ID, Opis, Symbol, Uszczeg, UwagaJST, spr_ID and sw_ID with the
 * sb_SP1la group, and its other seven members are its own. Nothing is stored, and the class cannot
 * be instantiated.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_SP1u table, all with the "sp1u_" prefix.
    /// </summary>
    public class sb_SP1u
    {
        /// <summary>
        /// The private sole constructor keeps this static-only class from being instantiated.
        /// </summary>
        private sb_SP1u()
        {
        }

        public static string DataPodjecia
        {
            get { return "sp1u_DataPodjecia"; }
        }

        public static string ID
        {
            get { return "sp1u_ID"; }
        }

        public static string NrUchwaly
        {
            get { return "sp1u_NrUchwaly"; }
        }

        public static string Opis
        {
            get { return "sp1u_Opis"; }
        }

        public static string Organ
        {
            get { return "sp1u_Organ"; }
        }

        /// <summary>
        /// PozDzUrzWoj, RokDzUrzWoj and WKDzUrzWoj share the DzUrzWoj tail and differ only in their
        /// leading part, so that part decides which column is meant.
        /// </summary>
        public static string PozDzUrzWoj
        {
            get { return "sp1u_PozDzUrzWoj"; }
        }

        public static string RokDzUrzWoj
        {
            get { return "sp1u_RokDzUrzWoj"; }
        }

        public static string Symbol
        {
            get { return "sp1u_Symbol"; }
        }

        public static string Uszczeg
        {
            get { return "sp1u_Uszczeg"; }
        }

        public static string UwagaJST
        {
            get { return "sp1u_UwagaJST"; }
        }

        public static string WKDzUrzWoj
        {
            get { return "sp1u_WKDzUrzWoj"; }
        }

        public static string WSprawie
        {
            get { return "sp1u_WSprawie"; }
        }

        public static string spr_ID
        {
            get { return "sp1u_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "sp1u_sw_ID"; }
        }
    }
}
