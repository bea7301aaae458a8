/*
 * Supplies twelve sb_SP1ra column names, each "sp1ra_" plus the property name, so Uszczeg gives
 * "sp1ra_Uszczeg". A member added here would have to be added to sb_SP1la and sb_SP1na as well to
 * keep the three classes interchangeable. The class has no state, and each call returns the same
 * interned literal.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_SP1ra table, all with the "sp1ra_" prefix.
    /// </summary>
    public class sb_SP1ra
    {
        /// <summary>
        /// Being private and the only constructor, it blocks instantiation.
        /// </summary>
        private sb_SP1ra()
        {
        }

        public static string BrakStawki
        {
            get { return "sp1ra_BrakStawki"; }
        }

        /// <summary>
        /// ID is "sp1ra_ID", which is distinct from spr_ID's "sp1ra_spr_ID", and the two are easy
        /// to mix up.
        /// </summary>
        public static string ID
        {
            get { return "sp1ra_ID"; }
        }

        public static string Opis
        {
            get { return "sp1ra_Opis"; }
        }

        public static string P
        {
            get { return "sp1ra_P"; }
        }

        public static string RoznaStawka
        {
            get { return "sp1ra_RoznaStawka"; }
        }

        public static string S
        {
            get { return "sp1ra_S"; }
        }

        public static string Symbol
        {
            get { return "sp1ra_Symbol"; }
        }

        public static string Uszczeg
        {
            get { return "sp1ra_Uszczeg"; }
        }

        public static string UwagaJST
        {
            get { return "sp1ra_UwagaJST"; }
        }

        public static string Z
        {
            get { return "sp1ra_Z"; }
        }

        public static string spr_ID
        {
            get { return "sp1ra_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "sp1ra_sw_ID"; }
        }
    }
}
