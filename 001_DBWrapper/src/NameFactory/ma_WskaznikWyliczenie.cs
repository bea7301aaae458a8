/*
 * Gives the ma_WskaznikWyliczenie column names as "wsw_" plus each property name. The getters hold
 * no state, so calls can come in any order.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ma_WskaznikWyliczenie table, all with the "wsw_" prefix.
    /// </summary>
    public class ma_WskaznikWyliczenie
    {
        /// <summary>
        /// The private constructor leaves static access as the only way in.
        /// </summary>
        private ma_WskaznikWyliczenie()
        {
        }

        public static string DataWygenerowania
        {
            get { return "wsw_DataWygenerowania"; }
        }

        /// <summary>
        /// Returns "wsw_ID". ma_WskaznikWyliczeniePozycja.wsw_ID embeds it after its prefix, giving
        /// "wwp_wsw_ID".
        /// </summary>
        public static string ID
        {
            get { return "wsw_ID"; }
        }

        public static string Kwartal
        {
            get { return "wsw_Kwartal"; }
        }

        public static string Nazwa
        {
            get { return "wsw_Nazwa"; }
        }

        public static string Rok
        {
            get { return "wsw_Rok"; }
        }

        public static string Status_slo_ID
        {
            get { return "wsw_Status_slo_ID"; }
        }

        public static string WygenerowanePrzez
        {
            get { return "wsw_WygenerowanePrzez"; }
        }

        /// <summary>
        /// After the "wsw_" prefix comes "wsd_ID", the string ma_WskaznikDefinicja.ID returns.
        /// </summary>
        public static string wsd_ID
        {
            get { return "wsw_wsd_ID"; }
        }
    }
}
