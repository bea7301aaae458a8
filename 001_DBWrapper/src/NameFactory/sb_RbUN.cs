/*
 * Exposes one table's column names as static getters, each returning the "rbun_" prefix followed
 * by the exact property name. Its getter names match sb_RbN except that it declares no KSP, ZIF or
 * ZIP. Because the class has no fields, the getters share no state and can be read in any order.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbUN table, all with the "rbun_" prefix.
    /// </summary>
    public class sb_RbUN
    {
        /// <summary>
        /// Private constructor blocks instances, so access is static only.
        /// </summary>
        private sb_RbUN()
        {
        }

        public static string KBC
        {
            get { return "rbun_KBC"; }
        }

        public static string KBK
        {
            get { return "rbun_KBK"; }
        }

        public static string KFP
        {
            get { return "rbun_KFP"; }
        }

        /// <summary>
        /// KG1 through KG4 are four separate numbered getters; for example, KG1 yields "rbun_KG1".
        /// </summary>
        public static string KG1
        {
            get { return "rbun_KG1"; }
        }

        public static string KG2
        {
            get { return "rbun_KG2"; }
        }

        public static string KG3
        {
            get { return "rbun_KG3"; }
        }

        public static string KG4
        {
            get { return "rbun_KG4"; }
        }

        public static string KGD
        {
            get { return "rbun_KGD"; }
        }

        public static string KIF
        {
            get { return "rbun_KIF"; }
        }

        public static string KIN
        {
            get { return "rbun_KIN"; }
        }

        public static string KO
        {
            get { return "rbun_KO"; }
        }

        public static string KPN
        {
            get { return "rbun_KPN"; }
        }

        /// <summary>
        /// Without KSP, N follows KPN directly in ordinal order and returns "rbun_N".
        /// </summary>
        public static string N
        {
            get { return "rbun_N"; }
        }

        public static string UwagaJST
        {
            get { return "rbun_UwagaJST"; }
        }

        /// <summary>
        /// With no ZIF or ZIP getters, ZO is the first Z name here; it returns "rbun_ZO", distinct
        /// from KO's "rbun_KO".
        /// </summary>
        public static string ZO
        {
            get { return "rbun_ZO"; }
        }

        public static string ZPZ
        {
            get { return "rbun_ZPZ"; }
        }

        public static string ZSE
        {
            get { return "rbun_ZSE"; }
        }

        public static string spr_ID
        {
            get { return "rbun_spr_ID"; }
        }
    }
}
