/*
 * Returns the column names of one table as fixed literals from static getters, and keeps no state.
 * Unlike most classes in this namespace, it declares no UwagaJST getter.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbNDSkz table, all with the "rbndskz_" prefix.
    /// </summary>
    public class sb_RbNDSkz
    {
        /// <summary>
        /// Private constructor prevents instances.
        /// </summary>
        private sb_RbNDSkz()
        {
        }

        public static string ID
        {
            get { return "rbndskz_ID"; }
        }

        public static string KZ
        {
            get { return "rbndskz_KZ"; }
        }

        public static string OP
        {
            get { return "rbndskz_OP"; }
        }

        public static string P1
        {
            get { return "rbndskz_P1"; }
        }

        public static string P2
        {
            get { return "rbndskz_P2"; }
        }

        /// <summary>
        /// jst_ConstID and jst_ID are separate getters; ordinal order places ConstID first because
        /// 'C' sorts before 'I'.
        /// </summary>
        public static string jst_ConstID
        {
            get { return "rbndskz_jst_ConstID"; }
        }

        public static string jst_ID
        {
            get { return "rbndskz_jst_ID"; }
        }

        public static string spr_ID
        {
            get { return "rbndskz_spr_ID"; }
        }
    }
}
