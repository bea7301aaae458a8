/*
 * Notification channel names kept as static, non-readonly string fields;
 * Notifier.SubscribeToAllChannels subscribes to all four.
 */
namespace Model.Common
{
	public class NotifyChannels
	{
		public static string DataBaseUpdater1 = "DataBaseUpdateManager1";
		public static string DataBaseUpdater2 = "DataBaseUpdateManager2";
		public static string KomunikacjaOdswiezListy = "OdswiezListy";
		public static string SprawozdaniaOdswiezDrzewko = "OdswiezDrzewkoSprawozdan";
	}
}
