using System;
using PelveVia.DbNotifier;

namespace Model.Common
{
	/// <summary>
	/// Implementacja wzorca Singleton, zapewniająca dostęp do narzędzi monitorujących 
	/// stan bazy danych w czasie rzeczywistym.
	/// </summary>
	public class Notifier
	{

		#region Singleton
		/// <summary>
		/// Each running instance gets a new ID, so its own notifications can be told apart from
		/// those of others.
		/// </summary>
		private Notifier()
		{
			_applicationID = Guid.NewGuid().ToString();
			// The poll interval is set in milliseconds on the shared notifier, so it affects
			// everything that uses it.
			DbNotifier.Interval = 5000;
			DbNotifier.OnNotify += new NotifiedEventHandler(DbNotifier_OnNotify);
		}

		public static Notifier Instance
		{
			get
			{
				// Not thread-safe: two threads making the first call at once could each create an
				// instance and subscribe the handler twice.
				if (_notifier == null)
				{
					_notifier = new Notifier();
				}
				return _notifier;
			}
		}

		private static Notifier _notifier;
		#endregion

		/// <summary>
		/// Identyfikator instancji programu, używany do odróżniania powiadomień o zmianach wprowadzonych przez
		/// tę instancję od powiadomień pochodzących od innych instancji.
		/// </summary>
		private string _applicationID;
		
		public string ApplicationID
		{
			get { return _applicationID; }
		}

		public int Interval
		{
			get
			{
				return DbNotifier.Interval;
			}
		}

		public event NotifiedEventHandler NotifiedFromOthers;

		public event NotifiedEventHandler Notified;

		/// <summary>
		/// Subskrybuje wszystkie kanały zadeklarowane dla aplikacji
		/// </summary>
		public void SubscribeToAllChannels()
		{
			SubscribeToChannel(NotifyChannels.DataBaseUpdater1);
			SubscribeToChannel(NotifyChannels.DataBaseUpdater2);
			SubscribeToChannel(NotifyChannels.KomunikacjaOdswiezListy);
			SubscribeToChannel(NotifyChannels.SprawozdaniaOdswiezDrzewko);
		}

		/// <summary>
		/// Subskrybuje kanał o podanej nazwie.
		/// </summary>
		public void SubscribeToChannel(string channelName)
		{
			// The channel is created in the database if needed, then subscribed only once by this
			// process.
			if (!DbNotifier.ChannelExistsInDB(channelName))
			{
				DbNotifier.CreateChannel(channelName);
			}

			if (!DbNotifier.ChannelExists(channelName))
			{
				DbNotifier.Subscribe(channelName);
			}
		}

		/// <summary>
		/// Handler zdarzenia zgłaszającego powiadomienia pochodzące z kanału/-ów :)
		/// </summary>
        private void DbNotifier_OnNotify(object sender, NotifierEventArgs args)
        {
			// Notified fires for every notification, including ones this instance sent itself.
			if (Notified != null)
			{
				Notified(sender, args);
			}
			bool notifiedFromOthers = false;
			
			foreach (object channel in args.NotifiedChannels)
			{
				// Messages are "applicationID;text"; the part before the first ';' names the
				// instance that sent it.
				string msg = DbNotifier.GetData((string)channel).Split(';')[0];
				// A single channel with a foreign or empty sender is enough to raise
				// NotifiedFromOthers.
				notifiedFromOthers = notifiedFromOthers || !msg.Equals(this.ApplicationID);
			}
			
			if (notifiedFromOthers && NotifiedFromOthers != null)
			{
				NotifiedFromOthers(sender, args);
			}
        }

		/// <summary>
		/// Wysyła powiadomienie z informacją na dany temat na dany kanał.
		/// </summary>
		public void Notify(string channel, string message)
		{
			if (message == null)
			{
				message = "";
			}
			// Every message gets this instance's ID as a prefix so that receivers can filter their
			// own.
			message = this.ApplicationID + ";" + message;
			DbNotifier.Notify(channel, message);
		}

		/// <summary>
		/// Wysyła powiadomienie na dany kanał.
		/// </summary>
		public void Notify(string channel)
		{
			Notify(channel, null);
		}
	}
}
