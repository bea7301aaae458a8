/*
 * Provides the sub_RezerwaPodzial column names as constant-valued static properties, for any code
 * that needs the column text of this table.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sub_RezerwaPodzial table, all with the "rep_" prefix.
    /// </summary>
    public class sub_RezerwaPodzial
    {
        /// <summary>
        /// With a private constructor there are no instances; only the static properties are used.
        /// </summary>
        private sub_RezerwaPodzial()
        {
        }

        public static string ID
        {
            get { return "rep_ID"; }
        }

        public static string Tytul
        {
            get { return "rep_Tytul"; }
        }

        public static string rez_ID
        {
            get { return "rep_rez_ID"; }
        }

        public static string psm_ID
        {
            get { return "rep_psm_ID"; }
        }

        public static string dz_ID
        {
            get { return "rep_dz_ID"; }
        }

        public static string roz_ID
        {
            get { return "rep_roz_ID"; }
        }

        public static string par_ID
        {
            get { return "rep_par_ID"; }
        }

        /// <summary>
        /// The property name has a lower-case "symbol" while the returned text is "rep_dz_Symbol",
        /// so the value cannot be built from the property name; the same holds for roz_symbol.
        /// </summary>
        public static string dz_symbol
        {
            get { return "rep_dz_Symbol"; }
        }

        public static string roz_symbol
        {
            get { return "rep_roz_Symbol"; }
        }

        public static string par_sumbol
        {
            get { return "rep_par_Symbol"; }
        }
    }
}
