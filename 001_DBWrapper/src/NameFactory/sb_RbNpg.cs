/*
 * Gives one table's column names as static literal strings, each the prefix plus the exact
 * property name; there are no fields, so there is no state and no call order.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbNpg table, all with the "rbnpg_" prefix.
    /// </summary>
    public class sb_RbNpg
    {
        /// <summary>
        /// Private constructor blocks instances.
        /// </summary>
        private sb_RbNpg()
        {
        }

        public static string FP
        {
            get { return "rbnpg_FP"; }
        }

        /// <summary>
        /// G1 to G4 form a numbered series of separate getters; for example, G2 yields "rbnpg_G2".
        /// </summary>
        public static string G1
        {
            get { return "rbnpg_G1"; }
        }

        public static string G2
        {
            get { return "rbnpg_G2"; }
        }

        public static string G3
        {
            get { return "rbnpg_G3"; }
        }

        public static string G4
        {
            get { return "rbnpg_G4"; }
        }

        public static string O
        {
            get { return "rbnpg_O"; }
        }

        public static string PP
        {
            get { return "rbnpg_PP"; }
        }

        public static string UwagaJST
        {
            get { return "rbnpg_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rbnpg_spr_ID"; }
        }
    }
}
