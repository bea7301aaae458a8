/*
 * Returns the twelve sb_SP1na column names, built as "sp1na_" plus the property name, so
 * BrakStawki gives "sp1na_BrakStawki". These are properties and not const fields, so callers in
 * other assemblies read the values at run time rather than having them copied in when compiled.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_SP1na table, all with the "sp1na_" prefix.
    /// </summary>
    public class sb_SP1na
    {
        /// <summary>
        /// This private constructor is the only one, so the class cannot be instantiated or
        /// subclassed from outside.
        /// </summary>
        private sb_SP1na()
        {
        }

        public static string BrakStawki
        {
            get { return "sp1na_BrakStawki"; }
        }

        public static string ID
        {
            get { return "sp1na_ID"; }
        }

        public static string Opis
        {
            get { return "sp1na_Opis"; }
        }

        public static string P
        {
            get { return "sp1na_P"; }
        }

        public static string RoznaStawka
        {
            get { return "sp1na_RoznaStawka"; }
        }

        public static string S
        {
            get { return "sp1na_S"; }
        }

        public static string Symbol
        {
            get { return "sp1na_Symbol"; }
        }

        public static string Uszczeg
        {
            get { return "sp1na_Uszczeg"; }
        }

        public static string UwagaJST
        {
            get { return "sp1na_UwagaJST"; }
        }

        public static string Z
        {
            get { return "sp1na_Z"; }
        }

        /// <summary>
        /// spr_ID and sw_ID both carry the prefix, and they end the list because lowercase letters
        /// sort after uppercase ones.
        /// </summary>
        public static string spr_ID
        {
            get { return "sp1na_spr_ID"; }
        }

        public static string sw_ID
        {
            get { return "sp1na_sw_ID"; }
        }
    }
}
