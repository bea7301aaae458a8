/*
 * Exposes the uch_PrognozaDluguNaglowek column names as static properties that each return a fixed
 * literal.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the uch_PrognozaDluguNaglowek table, all with the "pdn_" prefix.
    /// </summary>
    public class uch_PrognozaDluguNaglowek
    {
        /// <summary>
        /// The private constructor means the class is never instantiated and is read only through
        /// its static members.
        /// </summary>
        private uch_PrognozaDluguNaglowek()
        {
        }

        public static string AutoPrzelczanie
        {
            get { return "pdn_AutoPrzelczanie"; }
        }

        public static string Opis
        {
            get { return "pdn_Opis"; }
        }

        /// <summary>
        /// RokBazowy, RokMinimum and RokMaksimum are three columns that share the "pdn_Rok" start,
        /// so a prefix match on that text selects all three.
        /// </summary>
        public static string RokBazowy
        {
            get { return "pdn_RokBazowy"; }
        }

        public static string RokMaksimum
        {
            get { return "pdn_RokMaksimum"; }
        }

        public static string RokMinimum
        {
            get { return "pdn_RokMinimum"; }
        }

        public static string TylkoWymagalne
        {
            get { return "pdn_TylkoWymagalne"; }
        }

        public static string pwd_ID
        {
            get { return "pdn_pwd_ID"; }
        }
    }
}
