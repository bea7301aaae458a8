/*
 * Gives the wpip_-prefixed column names of uch_WPIPozycja as static properties for SQL text and
 * data-row lookups.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the uch_WPIPozycja table, all with the "wpip_" prefix.
    /// </summary>
    public class uch_WPIPozycja
    {
        /// <summary>
        /// No instances can be made outside the class; every member is static.
        /// </summary>
        private uch_WPIPozycja()
        {
        }

        public static string ID
        {
            get { return "wpip_ID"; }
        }

        public static string Rok
        {
            get { return "wpip_Rok"; }
        }

        public static string Wartosc
        {
            get { return "wpip_Wartosc"; }
        }

        public static string Zrodlo_slo_ID
        {
            get { return "wpip_Zrodlo_slo_ID"; }
        }

        public static string poz_ID
        {
            get { return "wpip_poz_ID"; }
        }

        /// <summary>
        /// The text after wpip_ equals the value of uch_ZrodlaFinInwest.ID, zfi_ID.
        /// </summary>
        public static string zfi_ID
        {
            get { return "wpip_zfi_ID"; }
        }
    }
}
