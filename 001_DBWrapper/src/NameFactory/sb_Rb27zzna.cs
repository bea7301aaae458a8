/*
 * Returns the sb_Rb27zzna column names as "rb27zzna_" plus each property name. The member set
 * equals that of sb_Rb27zznb.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Rb27zzna table, all with the "rb27zzna_" prefix.
    /// </summary>
    public class sb_Rb27zzna
    {
        /// <summary>
        /// The private constructor restricts use to static access.
        /// </summary>
        private sb_Rb27zzna()
        {
        }

        public static string ID
        {
            get { return "rb27zzna_ID"; }
        }

        public static string spr_ID
        {
            get { return "rb27zzna_spr_ID"; }
        }

        /// <summary>
        /// Gives "rb27zzna_NP". sb_Rb27zznb.NP differs from it only in the last letter of the
        /// prefix.
        /// </summary>
        public static string NP
        {
            get { return "rb27zzna_NP"; }
        }

        /// <summary>
        /// Together, dz_ID, fp_ID and par_ID form the same set of names that sb_Rb27s and
        /// sb_Rb27zznb carry.
        /// </summary>
        public static string dz_ID
        {
            get { return "rb27zzna_dz_ID"; }
        }

        public static string fp_ID
        {
            get { return "rb27zzna_fp_ID"; }
        }

        public static string par_ID
        {
            get { return "rb27zzna_par_ID"; }
        }
    }
}
