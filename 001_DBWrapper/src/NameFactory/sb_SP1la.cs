/*
 * Holds twelve sb_SP1la column names, each "sp1la_" plus the property name, so RoznaStawka gives
 * "sp1la_RoznaStawka". sb_SP1na and sb_SP1ra expose exactly the same twelve static members and
 * differ only in the prefix, so code written against one compiles against another once the class
 * name is swapped.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_SP1la table, all with the "sp1la_" prefix.
    /// </summary>
    public class sb_SP1la
    {
        /// <summary>
        /// The private sole constructor prevents instances of this static-only holder.
        /// </summary>
        private sb_SP1la()
        {
        }

        public static string BrakStawki
        {
            get { return "sp1la_BrakStawki"; }
        }

        public static string ID
        {
            get { return "sp1la_ID"; }
        }

        public static string Opis
        {
            get { return "sp1la_Opis"; }
        }

        public static string P
        {
            get { return "sp1la_P"; }
        }

        public static string RoznaStawka
        {
            get { return "sp1la_RoznaStawka"; }
        }

        /// <summary>
        /// S returns "sp1la_S" and Symbol returns "sp1la_Symbol", two different names.
        /// </summary>
        public static string S
        {
            get { return "sp1la_S"; }
        }

        public static string Symbol
        {
            get { return "sp1la_Symbol"; }
        }

        public static string Uszczeg
        {
            get { return "sp1la_Uszczeg"; }
        }

        public static string UwagaJST
        {
            get { return "sp1la_UwagaJST"; }
        }

        public static string Z
        {
            get { return "sp1la_Z"; }
        }

        public static string spr_ID
        {
            get { return "sp1la_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "sp1la_sw_ID"; }
        }
    }
}
