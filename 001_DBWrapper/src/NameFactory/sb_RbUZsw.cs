/*
 * Supplies nine sb_RbUZsw column names, each the "rbuzsw_" prefix followed by the property name,
 * so PWASA gives "rbuzsw_PWASA". Members are listed in ordinal order, with uppercase before
 * lowercase, which is why spr_ID comes last.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbUZsw table, all with the "rbuzsw_" prefix.
    /// </summary>
    public class sb_RbUZsw
    {
        private sb_RbUZsw()
        {
        }

        public static string CHF
        {
            get { return "rbuzsw_CHF"; }
        }

        public static string EUR
        {
            get { return "rbuzsw_EUR"; }
        }

        public static string O
        {
            get { return "rbuzsw_O"; }
        }

        public static string PLZ
        {
            get { return "rbuzsw_PLZ"; }
        }

        /// <summary>
        /// PWA and PWASA are separate names, each with its own literal, and the longer one is not
        /// built from the shorter.
        /// </summary>
        public static string PWA
        {
            get { return "rbuzsw_PWA"; }
        }

        public static string PWASA
        {
            get { return "rbuzsw_PWASA"; }
        }

        public static string USD
        {
            get { return "rbuzsw_USD"; }
        }

        public static string UwagaJST
        {
            get { return "rbuzsw_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rbuzsw_spr_ID"; }
        }
    }
}
