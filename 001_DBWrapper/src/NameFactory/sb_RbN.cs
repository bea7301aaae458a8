/*
 * Exposes one table's column names as static getters, each returning the "rbn_" prefix followed by
 * the exact property name. Most getters share names with sb_RbUN, but this class adds KSP, ZIF and
 * ZIP. With no fields the getters share no state and can be called in any order.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbN table, all with the "rbn_" prefix.
    /// </summary>
    public class sb_RbN
    {
        /// <summary>
        /// Private constructor blocks instances, so only static access is possible.
        /// </summary>
        private sb_RbN()
        {
        }

        public static string KBC
        {
            get { return "rbn_KBC"; }
        }

        public static string KBK
        {
            get { return "rbn_KBK"; }
        }

        public static string KFP
        {
            get { return "rbn_KFP"; }
        }

        /// <summary>
        /// KG1 through KG4 are four separate numbered getters; for example, KG3 yields "rbn_KG3".
        /// </summary>
        public static string KG1
        {
            get { return "rbn_KG1"; }
        }

        public static string KG2
        {
            get { return "rbn_KG2"; }
        }

        public static string KG3
        {
            get { return "rbn_KG3"; }
        }

        public static string KG4
        {
            get { return "rbn_KG4"; }
        }

        public static string KGD
        {
            get { return "rbn_KGD"; }
        }

        public static string KIF
        {
            get { return "rbn_KIF"; }
        }

        public static string KIN
        {
            get { return "rbn_KIN"; }
        }

        public static string KO
        {
            get { return "rbn_KO"; }
        }

        public static string KPN
        {
            get { return "rbn_KPN"; }
        }

        /// <summary>
        /// KSP, like ZIF and ZIP below, is declared here but not in sb_RbUN, whose other getter
        /// names match this class.
        /// </summary>
        public static string KSP
        {
            get { return "rbn_KSP"; }
        }

        public static string N
        {
            get { return "rbn_N"; }
        }

        public static string UwagaJST
        {
            get { return "rbn_UwagaJST"; }
        }

        public static string ZIF
        {
            get { return "rbn_ZIF"; }
        }

        public static string ZIP
        {
            get { return "rbn_ZIP"; }
        }

        /// <summary>
        /// ZO and KO differ only in their first letter and return the distinct literals "rbn_ZO"
        /// and "rbn_KO".
        /// </summary>
        public static string ZO
        {
            get { return "rbn_ZO"; }
        }

        public static string ZPZ
        {
            get { return "rbn_ZPZ"; }
        }

        public static string ZSE
        {
            get { return "rbn_ZSE"; }
        }

        public static string spr_ID
        {
            get { return "rbn_spr_ID"; }
        }
    }
}
