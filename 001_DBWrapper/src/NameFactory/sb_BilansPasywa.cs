/*
 * Provides the sb_BilansPasywa column names, built as "bpas_" plus each property name. The member
 * set is identical to sb_BilansAktywa, so only the prefix differs between the two.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_BilansPasywa table, all with the "bpas_" prefix.
    /// </summary>
    public class sb_BilansPasywa
    {
        /// <summary>
        /// The private constructor blocks creation and outside subclasses.
        /// </summary>
        private sb_BilansPasywa()
        {
        }

        public static string ID
        {
            get { return "bpas_ID"; }
        }

        /// <summary>
        /// One-letter members give the prefix plus that letter. K yields "bpas_K", and P below
        /// yields "bpas_P".
        /// </summary>
        public static string K
        {
            get { return "bpas_K"; }
        }

        public static string Opis
        {
            get { return "bpas_Opis"; }
        }

        public static string P
        {
            get { return "bpas_P"; }
        }

        public static string Symbol
        {
            get { return "bpas_Symbol"; }
        }

        public static string Uszczeg
        {
            get { return "bpas_Uszczeg"; }
        }

        /// <summary>
        /// The same property name exists on the other sb_Bilans classes and sb_InformacjaDodatkowa,
        /// each with its own prefix.
        /// </summary>
        public static string UwagaJST
        {
            get { return "bpas_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "bpas_spr_ID"; }
        }

        /// <summary>
        /// Ends in "sw_ID", the value ad_SprawozdanieWiersz.ID returns.
        /// </summary>
        public static string sw_ID
        {
            get { return "bpas_sw_ID"; }
        }
    }
}
