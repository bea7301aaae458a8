/*
 * Supplies eight sb_RbZkz column names, built as "rbzkz_" plus the property name, so Waluta_slo_ID
 * gives "rbzkz_Waluta_slo_ID". Unlike sb_RbZkp, it has no UwagaJST member.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbZkz table, all with the "rbzkz_" prefix.
    /// </summary>
    public class sb_RbZkz
    {
        private sb_RbZkz()
        {
        }

        public static string DS
        {
            get { return "rbzkz_DS"; }
        }

        public static string DZ
        {
            get { return "rbzkz_DZ"; }
        }

        public static string ID
        {
            get { return "rbzkz_ID"; }
        }

        public static string LP
        {
            get { return "rbzkz_LP"; }
        }

        public static string OP
        {
            get { return "rbzkz_OP"; }
        }

        public static string WN
        {
            get { return "rbzkz_WN"; }
        }

        /// <summary>
        /// Underscores inside the property name are kept as they are, so only the leading prefix is
        /// added.
        /// </summary>
        public static string Waluta_slo_ID
        {
            get { return "rbzkz_Waluta_slo_ID"; }
        }

        public static string spr_ID
        {
            get { return "rbzkz_spr_ID"; }
        }
    }
}
