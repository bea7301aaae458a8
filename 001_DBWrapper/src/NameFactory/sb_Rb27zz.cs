/*
 * Provides the sb_Rb27zz column names, each built as "rb27zz_" plus the property name.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb27zz table, all with the "rb27zz_" prefix.
    /// </summary>
    public class sb_Rb27zz
    {
        /// <summary>
        /// No instance can be made outside the class, because the constructor is private.
        /// </summary>
        private sb_Rb27zz()
        {
        }

        public static string ID
        {
            get { return "rb27zz_ID"; }
        }

        public static string spr_ID
        {
            get { return "rb27zz_spr_ID"; }
        }

        /// <summary>
        /// The two-letter members DJ and DP give "rb27zz_DJ" and "rb27zz_DP". They differ only in
        /// the last letter, so a swap compiles.
        /// </summary>
        public static string DJ
        {
            get { return "rb27zz_DJ"; }
        }

        public static string DP
        {
            get { return "rb27zz_DP"; }
        }

        /// <summary>
        /// dz_ID and roz_ID match sb_Rb27s member names, but these strings begin with "rb27zz_".
        /// </summary>
        public static string dz_ID
        {
            get { return "rb27zz_dz_ID"; }
        }

        public static string roz_ID
        {
            get { return "rb27zz_roz_ID"; }
        }
    }
}
