/*
 * Supplies ten sb_RbZtk column names, each "rbztk_" plus the property name, so INF gives
 * "rbztk_INF". Besides spr_ID it also has sw_ID, a pair that the SP1 classes have as well.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbZtk table, all with the "rbztk_" prefix.
    /// </summary>
    public class sb_RbZtk
    {
        private sb_RbZtk()
        {
        }

        public static string BK
        {
            get { return "rbztk_BK"; }
        }

        public static string INF
        {
            get { return "rbztk_INF"; }
        }

        public static string IP
        {
            get { return "rbztk_IP"; }
        }

        public static string O
        {
            get { return "rbztk_O"; }
        }

        public static string PN
        {
            get { return "rbztk_PN"; }
        }

        public static string PW
        {
            get { return "rbztk_PW"; }
        }

        public static string UwagaJST
        {
            get { return "rbztk_UwagaJST"; }
        }

        public static string WZ
        {
            get { return "rbztk_WZ"; }
        }

        public static string spr_ID
        {
            get { return "rbztk_spr_ID"; }
        }

        /// <summary>
        /// sw_ID also gets the table prefix, giving "rbztk_sw_ID". Like spr_ID, it sorts after the
        /// uppercase names in ordinal order.
        /// </summary>
        public static string sw_ID
        {
            get { return "rbztk_sw_ID"; }
        }
    }
}
