/*
 * Provides the sb_Rb27zznb column names, each "rb27zznb_" plus the property name. The members
 * match sb_Rb27zzna one for one.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb27zznb table, all with the "rb27zznb_" prefix.
    /// </summary>
    public class sb_Rb27zznb
    {
        /// <summary>
        /// Since this constructor is private, the class is reached only through its static getters.
        /// </summary>
        private sb_Rb27zznb()
        {
        }

        public static string ID
        {
            get { return "rb27zznb_ID"; }
        }

        public static string spr_ID
        {
            get { return "rb27zznb_spr_ID"; }
        }

        /// <summary>
        /// Gives "rb27zznb_NP". The same member on sb_Rb27zzna differs only in the prefix's last
        /// letter.
        /// </summary>
        public static string NP
        {
            get { return "rb27zznb_NP"; }
        }

        public static string dz_ID
        {
            get { return "rb27zznb_dz_ID"; }
        }

        /// <summary>
        /// fp_ID and par_ID here, like dz_ID above, share their names with sb_Rb27s and
        /// sb_Rb27zzna.
        /// </summary>
        public static string fp_ID
        {
            get { return "rb27zznb_fp_ID"; }
        }

        public static string par_ID
        {
            get { return "rb27zznb_par_ID"; }
        }
    }
}
