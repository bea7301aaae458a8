/*
 * Lists the zfi_-prefixed column names of uch_ZrodlaFinInwest as static properties that return
 * fixed strings.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the uch_ZrodlaFinInwest table, all with the "zfi_" prefix.
    /// </summary>
    public class uch_ZrodlaFinInwest
    {
        private uch_ZrodlaFinInwest()
        {
        }

        /// <summary>
        /// DataDo and DataOd differ only in their last two letters, so picking the wrong one still
        /// yields a valid column name, but a different one.
        /// </summary>
        public static string DataDo
        {
            get { return "zfi_DataDo"; }
        }

        public static string DataOd
        {
            get { return "zfi_DataOd"; }
        }

        public static string ID
        {
            get { return "zfi_ID"; }
        }

        public static string Nadrzedny_slo_ID
        {
            get { return "zfi_Nadrzedny_slo_ID"; }
        }

        public static string Nazwa
        {
            get { return "zfi_Nazwa"; }
        }

        public static string PoziomSystemu_slo_ID
        {
            get { return "zfi_PoziomSystemu_slo_ID"; }
        }

        public static string jst_ConstID
        {
            get { return "zfi_jst_ConstID"; }
        }

        /// <summary>
        /// Both jst_ConstID and jst_ID carry jst_ after the zfi_ prefix, but they name different
        /// columns.
        /// </summary>
        public static string jst_ID
        {
            get { return "zfi_jst_ID"; }
        }
    }
}
