/*
 * Gives ten sb_RbZpg column names, each "rbzpg_" plus the property name, so G4 gives "rbzpg_G4".
 * No state is shared between the getters, and the class cannot be instantiated.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbZpg table, all with the "rbzpg_" prefix.
    /// </summary>
    public class sb_RbZpg
    {
        /// <summary>
        /// The private constructor is the only one, so no instance or outside subclass can exist.
        /// </summary>
        private sb_RbZpg()
        {
        }

        public static string FP
        {
            get { return "rbzpg_FP"; }
        }

        /// <summary>
        /// G1 to G4 differ only in their digit, and each is a valid member, so choosing the wrong
        /// digit still compiles and names another column.
        /// </summary>
        public static string G1
        {
            get { return "rbzpg_G1"; }
        }

        public static string G2
        {
            get { return "rbzpg_G2"; }
        }

        public static string G3
        {
            get { return "rbzpg_G3"; }
        }

        public static string G4
        {
            get { return "rbzpg_G4"; }
        }

        public static string O
        {
            get { return "rbzpg_O"; }
        }

        public static string PP
        {
            get { return "rbzpg_PP"; }
        }

        public static string SP
        {
            get { return "rbzpg_SP"; }
        }

        public static string UwagaJST
        {
            get { return "rbzpg_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rbzpg_spr_ID"; }
        }
    }
}
