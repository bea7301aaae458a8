/*
 * Supplies the sb_BilansAktywa column names, each as "bakt_" plus the property name. The member
 * names match sb_BilansPasywa exactly, so code written for one class can use the other by changing
 * only the type name.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_BilansAktywa table, all with the "bakt_" prefix.
    /// </summary>
    public class sb_BilansAktywa
    {
        /// <summary>
        /// Because the constructor is private, the names are read only through static access.
        /// </summary>
        private sb_BilansAktywa()
        {
        }

        public static string ID
        {
            get { return "bakt_ID"; }
        }

        /// <summary>
        /// For the one-letter members, the result is just the prefix plus that letter. K gives
        /// "bakt_K", and P below gives "bakt_P".
        /// </summary>
        public static string K
        {
            get { return "bakt_K"; }
        }

        public static string Opis
        {
            get { return "bakt_Opis"; }
        }

        public static string P
        {
            get { return "bakt_P"; }
        }

        public static string Symbol
        {
            get { return "bakt_Symbol"; }
        }

        public static string Uszczeg
        {
            get { return "bakt_Uszczeg"; }
        }

        public static string UwagaJST
        {
            get { return "bakt_UwagaJST"; }
        }

        /// <summary>
        /// spr_ID also appears on every sb_ class here apart from sb_OkresSprawozdawczy, each time
        /// with its own prefix.
        /// </summary>
        public static string spr_ID
        {
            get { return "bakt_spr_ID"; }
        }

        /// <summary>
        /// After "bakt_", the text is "sw_ID", the same string ad_SprawozdanieWiersz.ID returns.
        /// </summary>
        public static string sw_ID
        {
            get { return "bakt_sw_ID"; }
        }
    }
}
