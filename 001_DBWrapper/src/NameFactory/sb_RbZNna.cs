/*
 * Returns the eighteen sb_RbZNna column names as the "rbznna_" prefix plus the property name, so
 * KGD gives "rbznna_KGD". It matches sb_RbZNtd member for member, except that it has N where that
 * class has Z. Each getter simply returns its literal, so the class is stateless.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbZNna table, all with the "rbznna_" prefix.
    /// </summary>
    public class sb_RbZNna
    {
        /// <summary>
        /// Being private and the only constructor, it prevents instances of this static-only
        /// holder.
        /// </summary>
        private sb_RbZNna()
        {
        }

        public static string KBC
        {
            get { return "rbznna_KBC"; }
        }

        public static string KBK
        {
            get { return "rbznna_KBK"; }
        }

        public static string KFP
        {
            get { return "rbznna_KFP"; }
        }

        public static string KG1
        {
            get { return "rbznna_KG1"; }
        }

        public static string KG2
        {
            get { return "rbznna_KG2"; }
        }

        public static string KG3
        {
            get { return "rbznna_KG3"; }
        }

        public static string KG4
        {
            get { return "rbznna_KG4"; }
        }

        public static string KGD
        {
            get { return "rbznna_KGD"; }
        }

        public static string KIF
        {
            get { return "rbznna_KIF"; }
        }

        public static string KIN
        {
            get { return "rbznna_KIN"; }
        }

        public static string KO
        {
            get { return "rbznna_KO"; }
        }

        public static string KPN
        {
            get { return "rbznna_KPN"; }
        }

        /// <summary>
        /// N is the one member that sb_RbZNtd lacks, and its value is "rbznna_N".
        /// </summary>
        public static string N
        {
            get { return "rbznna_N"; }
        }

        public static string UwagaJST
        {
            get { return "rbznna_UwagaJST"; }
        }

        public static string ZO
        {
            get { return "rbznna_ZO"; }
        }

        public static string ZPZ
        {
            get { return "rbznna_ZPZ"; }
        }

        public static string ZSE
        {
            get { return "rbznna_ZSE"; }
        }

        /// <summary>
        /// spr_ID keeps the table prefix too, so it reads "rbznna_spr_ID" and not the bare "spr_ID"
        /// of sb_Sprawozdanie.ID.
        /// </summary>
        public static string spr_ID
        {
            get { return "rbznna_spr_ID"; }
        }
    }
}
