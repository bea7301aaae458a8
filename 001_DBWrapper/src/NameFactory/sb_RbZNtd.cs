/*
 * Provides eighteen sb_RbZNtd column names, each "rbzntd_" plus the property name, so KIF gives
 * "rbzntd_KIF". Its members match sb_RbZNna except that it has Z in place of N, and they match
 * sb_RbUZtd with UwagaJST added. Because these are properties and not constants, callers that are
 * already compiled still see a changed literal without being rebuilt.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbZNtd table, all with the "rbzntd_" prefix.
    /// </summary>
    public class sb_RbZNtd
    {
        /// <summary>
        /// The private sole constructor blocks instantiation, since all members are static.
        /// </summary>
        private sb_RbZNtd()
        {
        }

        public static string KBC
        {
            get { return "rbzntd_KBC"; }
        }

        public static string KBK
        {
            get { return "rbzntd_KBK"; }
        }

        public static string KFP
        {
            get { return "rbzntd_KFP"; }
        }

        public static string KG1
        {
            get { return "rbzntd_KG1"; }
        }

        public static string KG2
        {
            get { return "rbzntd_KG2"; }
        }

        public static string KG3
        {
            get { return "rbzntd_KG3"; }
        }

        public static string KG4
        {
            get { return "rbzntd_KG4"; }
        }

        public static string KGD
        {
            get { return "rbzntd_KGD"; }
        }

        public static string KIF
        {
            get { return "rbzntd_KIF"; }
        }

        public static string KIN
        {
            get { return "rbzntd_KIN"; }
        }

        public static string KO
        {
            get { return "rbzntd_KO"; }
        }

        public static string KPN
        {
            get { return "rbzntd_KPN"; }
        }

        /// <summary>
        /// UwagaJST is the one member this class has beyond sb_RbUZtd, and its value is
        /// "rbzntd_UwagaJST".
        /// </summary>
        public static string UwagaJST
        {
            get { return "rbzntd_UwagaJST"; }
        }

        public static string Z
        {
            get { return "rbzntd_Z"; }
        }

        public static string ZO
        {
            get { return "rbzntd_ZO"; }
        }

        public static string ZPZ
        {
            get { return "rbzntd_ZPZ"; }
        }

        public static string ZSE
        {
            get { return "rbzntd_ZSE"; }
        }

        public static string spr_ID
        {
            get { return "rbzntd_spr_ID"; }
        }
    }
}
