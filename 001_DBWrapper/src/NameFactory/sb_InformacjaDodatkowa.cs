/*
 * Returns the sb_InformacjaDodatkowa column names, each "ind_" plus the property name.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_InformacjaDodatkowa table, all with the "ind_" prefix.
    /// </summary>
    public class sb_InformacjaDodatkowa
    {
        /// <summary>
        /// The private constructor keeps all access static.
        /// </summary>
        private sb_InformacjaDodatkowa()
        {
        }

        public static string ID
        {
            get { return "ind_ID"; }
        }

        public static string UwagaJST
        {
            get { return "ind_UwagaJST"; }
        }

        /// <summary>
        /// The single-letter member gives the prefix plus that letter, here "ind_Z".
        /// </summary>
        public static string Z
        {
            get { return "ind_Z"; }
        }

        public static string spr_ID
        {
            get { return "ind_spr_ID"; }
        }

        /// <summary>
        /// After "ind_" comes "sw_ID", the value ad_SprawozdanieWiersz.ID returns.
        /// </summary>
        public static string sw_ID
        {
            get { return "ind_sw_ID"; }
        }
    }
}
