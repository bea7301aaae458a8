/*
 * Returns the ma_WskaznikDefinicja column names, each formed as "wsd_" plus the property name. The
 * properties come in pairs of lower and upper bounds by name, RokOd/RokDo and KwartalOd/KwartalDo,
 * alongside identifiers and descriptive columns.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ma_WskaznikDefinicja table, all with the "wsd_" prefix.
    /// </summary>
    public class ma_WskaznikDefinicja
    {
        /// <summary>
        /// No instance can be made outside the class, because this private constructor is the only
        /// one.
        /// </summary>
        private ma_WskaznikDefinicja()
        {
        }

        public static string Algorytm
        {
            get { return "wsd_Algorytm"; }
        }

        public static string ConstID
        {
            get { return "wsd_ConstID"; }
        }

        public static string Grupa_slo_ID
        {
            get { return "wsd_Grupa_slo_ID"; }
        }

        public static string Grupowanie_gjd_ID
        {
            get { return "wsd_Grupowanie_gjd_ID"; }
        }

        /// <summary>
        /// Returns "wsd_ID". ma_WskaznikWyliczenie.wsd_ID places this same text after its own
        /// prefix, giving "wsw_wsd_ID".
        /// </summary>
        public static string ID
        {
            get { return "wsd_ID"; }
        }

        public static string Kod
        {
            get { return "wsd_Kod"; }
        }

        /// <summary>
        /// KwartalDo and KwartalOd differ only in their last two letters, as do RokDo and RokOd
        /// further down. A swap compiles and names the other column.
        /// </summary>
        public static string KwartalDo
        {
            get { return "wsd_KwartalDo"; }
        }

        public static string KwartalOd
        {
            get { return "wsd_KwartalOd"; }
        }

        public static string Nazwa
        {
            get { return "wsd_Nazwa"; }
        }

        public static string RokDo
        {
            get { return "wsd_RokDo"; }
        }

        public static string RokOd
        {
            get { return "wsd_RokOd"; }
        }

        public static string Wersja
        {
            get { return "wsd_Wersja"; }
        }
    }
}
