/*
 * Exposes the crs_-prefixed column names of uch_czRegulacyjnaSlownik. The value that ID returns,
 * crs_ID, is also the ending of uch_czRegulacyjna.crs_ID.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the uch_czRegulacyjnaSlownik table, all with the "crs_" prefix.
    /// </summary>
    public class uch_czRegulacyjnaSlownik
    {
        /// <summary>
        /// The constructor is private, so the class is used only through its static properties.
        /// </summary>
        private uch_czRegulacyjnaSlownik()
        {
        }

        public static string DataDo
        {
            get { return "crs_DataDo"; }
        }

        public static string DataOd
        {
            get { return "crs_DataOd"; }
        }

        public static string ID
        {
            get { return "crs_ID"; }
        }

        public static string Nazwa
        {
            get { return "crs_Nazwa"; }
        }

        public static string Typ_slo_ID
        {
            get { return "crs_Typ_slo_ID"; }
        }

        /// <summary>
        /// The value is crs_ followed by mslo_ID, spelled exactly as the property is named.
        /// </summary>
        public static string mslo_ID
        {
            get { return "crs_mslo_ID"; }
        }
    }
}
