/*
 * Gives the seventeen sb_RbUZtd column names, each "rbuztd_" joined to the property name, so KG3
 * yields "rbuztd_KG3". It shares the KBC to KPN run and ZO, ZPZ and ZSE with sb_RbZNtd, but their
 * values never collide because each carries its own table prefix. Unlike sb_RbZNtd, this class has
 * no UwagaJST member.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbUZtd table, all with the "rbuztd_" prefix.
    /// </summary>
    public class sb_RbUZtd
    {
        /// <summary>
        /// Because this private constructor is the only one, code outside the class can neither
        /// instantiate it nor derive from it.
        /// </summary>
        private sb_RbUZtd()
        {
        }

        public static string KBC
        {
            get { return "rbuztd_KBC"; }
        }

        public static string KBK
        {
            get { return "rbuztd_KBK"; }
        }

        public static string KFP
        {
            get { return "rbuztd_KFP"; }
        }

        public static string KG1
        {
            get { return "rbuztd_KG1"; }
        }

        public static string KG2
        {
            get { return "rbuztd_KG2"; }
        }

        public static string KG3
        {
            get { return "rbuztd_KG3"; }
        }

        public static string KG4
        {
            get { return "rbuztd_KG4"; }
        }

        public static string KGD
        {
            get { return "rbuztd_KGD"; }
        }

        public static string KIF
        {
            get { return "rbuztd_KIF"; }
        }

        public static string KIN
        {
            get { return "rbuztd_KIN"; }
        }

        public static string KO
        {
            get { return "rbuztd_KO"; }
        }

        public static string KPN
        {
            get { return "rbuztd_KPN"; }
        }

        /// <summary>
        /// Z returns "rbuztd_Z" and is a separate name from ZO, ZPZ and ZSE, which only start with
        /// the same letter.
        /// </summary>
        public static string Z
        {
            get { return "rbuztd_Z"; }
        }

        public static string ZO
        {
            get { return "rbuztd_ZO"; }
        }

        public static string ZPZ
        {
            get { return "rbuztd_ZPZ"; }
        }

        public static string ZSE
        {
            get { return "rbuztd_ZSE"; }
        }

        public static string spr_ID
        {
            get { return "rbuztd_spr_ID"; }
        }
    }
}
