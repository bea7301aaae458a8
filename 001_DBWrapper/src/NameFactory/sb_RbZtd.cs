/*
 * Returns the 21 sb_RbZtd column names, each the "rbztd_" prefix plus the property name, so ZIP
 * gives "rbztd_ZIP". It has the same KBC to KPN run as sb_RbZNtd and sb_RbUZtd, plus KSP, ZIF and
 * ZIP, which neither of those has. Every getter returns a fixed literal that is never null, so
 * reading them in any order or from any thread gives the same result.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbZtd table, all with the "rbztd_" prefix.
    /// </summary>
    public class sb_RbZtd
    {
        /// <summary>
        /// This private constructor is the only one, so the class can be neither instantiated nor
        /// subclassed from outside.
        /// </summary>
        private sb_RbZtd()
        {
        }

        public static string KBC
        {
            get { return "rbztd_KBC"; }
        }

        public static string KBK
        {
            get { return "rbztd_KBK"; }
        }

        public static string KFP
        {
            get { return "rbztd_KFP"; }
        }

        public static string KG1
        {
            get { return "rbztd_KG1"; }
        }

        public static string KG2
        {
            get { return "rbztd_KG2"; }
        }

        public static string KG3
        {
            get { return "rbztd_KG3"; }
        }

        public static string KG4
        {
            get { return "rbztd_KG4"; }
        }

        public static string KGD
        {
            get { return "rbztd_KGD"; }
        }

        public static string KIF
        {
            get { return "rbztd_KIF"; }
        }

        public static string KIN
        {
            get { return "rbztd_KIN"; }
        }

        public static string KO
        {
            get { return "rbztd_KO"; }
        }

        public static string KPN
        {
            get { return "rbztd_KPN"; }
        }

        /// <summary>
        /// KSP follows KPN because members are in ordinal order, and it is the one K-member missing
        /// from the other td classes.
        /// </summary>
        public static string KSP
        {
            get { return "rbztd_KSP"; }
        }

        public static string UwagaJST
        {
            get { return "rbztd_UwagaJST"; }
        }

        public static string Z
        {
            get { return "rbztd_Z"; }
        }

        /// <summary>
        /// ZIF and ZIP differ only in their last letter and both compile, so a slip picks the other
        /// column without any error.
        /// </summary>
        public static string ZIF
        {
            get { return "rbztd_ZIF"; }
        }

        public static string ZIP
        {
            get { return "rbztd_ZIP"; }
        }

        public static string ZO
        {
            get { return "rbztd_ZO"; }
        }

        public static string ZPZ
        {
            get { return "rbztd_ZPZ"; }
        }

        public static string ZSE
        {
            get { return "rbztd_ZSE"; }
        }

        public static string spr_ID
        {
            get { return "rbztd_spr_ID"; }
        }
    }
}
