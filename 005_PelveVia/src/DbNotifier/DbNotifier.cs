/*
 * Lets instances of the program signal each other through a SQL Server table in which each channel
 * row holds a counter and the last message. Notify increments the counter and stores the message.
 * Subscribe records the channel's current counter and message in two synchronized static tables
 * and, on its first call, captures the caller's SynchronizationContext and starts a thread-pool
 * timer. On each tick Sprawdz reads every row, updates the stored values of subscribed channels
 * whose counter differs, and posts a single OnNotify with the changed names to the captured
 * context. All state is static, so the whole process shares one timer, one context and one event.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Threading;
using Velletec.Library.DbWrapper;

namespace PelveVia.DbNotifier
{
    public delegate void NotifiedEventHandler(object sender, NotifierEventArgs args);

    /// <summary>
    /// Kanały, na których od ostatniego sprawdzenia pojawiło się powiadomienie.
    /// </summary>
    public class NotifierEventArgs : EventArgs
    {
        private ArrayList _notifiedChannels;

        public NotifierEventArgs(ArrayList notifiedChannels)
        {
            _notifiedChannels = notifiedChannels;
        }

        public ArrayList NotifiedChannels
        {
            get { return _notifiedChannels; }
        }
    }

    /// <summary>
    /// Powiadomienia między instancjami programu przez bazę danych: kanał to wiersz tabeli
    /// pv_KanalPowiadomien z licznikiem i ostatnią wiadomością. Notify zwiększa licznik; co Interval ms
    /// subskrybowane kanały są sprawdzane w tle, a zmiana licznika wywołuje OnNotify w wątku, który
    /// subskrybował (przez jego SynchronizationContext, np. wątek okien). Połączenie:
    /// AbstractMSSQLWrapper.ConnectionString.
    /// </summary>
    public class DbNotifier
    {
        /// <summary>
        /// The table name is concatenated into the SQL text, while channel names and messages
        /// always go in as parameters.
        /// </summary>
        private const string Tabela = "pv_KanalPowiadomien";

        /// <summary>
        /// The interval is used as both the due time and the period of the timer.
        /// </summary>
        private static int _interval = 5000;
        private static Timer _timer;
        private static SynchronizationContext _kontekst;
        /// <summary>
        /// Ticks use TryEnter on this object, so a tick that comes while the previous one is still
        /// reading is skipped, not queued.
        /// </summary>
        private static object _sprawdzanie = new object();
        /// <summary>
        /// Maps a channel name to the last counter seen, as a boxed int; holding a key is what
        /// makes a channel count as subscribed.
        /// </summary>
        private static Hashtable _liczniki = Hashtable.Synchronized(new Hashtable());
        private static Hashtable _dane = Hashtable.Synchronized(new Hashtable());

        public static event NotifiedEventHandler OnNotify;

        /// <summary>
        /// Odstęp sprawdzania kanałów w milisekundach.
        /// </summary>
        public static int Interval
        {
            get { return _interval; }
            set
            {
                _interval = value;
                // Before the first Subscribe there is no timer yet, so the value is only stored
                // and used when the timer is created.
                if (_timer != null)
                    _timer.Change(value, value);
            }
        }

        /// <summary>
        /// Each call opens a new connection, and the callers dispose it through using.
        /// </summary>
        private static SqlConnection Polacz()
        {
            SqlConnection connection = new SqlConnection(AbstractMSSQLWrapper.ConnectionString);
            connection.Open();
            return connection;
        }

        private static bool TabelaIstnieje(SqlConnection connection)
        {
            SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @tabela", connection);
            cmd.Parameters.AddWithValue("@tabela", Tabela);
            return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
        }

        /// <summary>
        /// Czy kanał jest założony w bazie.
        /// </summary>
        public static bool ChannelExistsInDB(string channelName)
        {
            using (SqlConnection connection = Polacz())
            {
                // A missing table gives false instead of an error from the query below.
                if (!TabelaIstnieje(connection))
                    return false;
                SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM " + Tabela + " WHERE kp_Nazwa = @nazwa", connection);
                cmd.Parameters.AddWithValue("@nazwa", channelName);
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// Zakłada kanał w bazie (i tabelę kanałów, gdy jej nie ma).
        /// </summary>
        public static void CreateChannel(string channelName)
        {
            using (SqlConnection connection = Polacz())
            {
                // The table is created on first use, with the name as primary key, so creating a
                // channel that already exists makes the INSERT throw.
                if (!TabelaIstnieje(connection))
                    new SqlCommand("CREATE TABLE " + Tabela + " (kp_Nazwa nvarchar(200) NOT NULL PRIMARY KEY, kp_Licznik int NOT NULL, kp_Dane nvarchar(max) NULL)", connection).ExecuteNonQuery();
                SqlCommand cmd = new SqlCommand("INSERT INTO " + Tabela + " (kp_Nazwa, kp_Licznik, kp_Dane) VALUES (@nazwa, 0, '')", connection);
                cmd.Parameters.AddWithValue("@nazwa", channelName);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Czy ta instancja subskrybuje kanał.
        /// </summary>
        public static bool ChannelExists(string channelName)
        {
            // This checks only the local subscription table and does not touch the database.
            return _liczniki.ContainsKey(channelName);
        }

        /// <summary>
        /// Subskrybuje kanał: od teraz jego powiadomienia wywołują OnNotify.
        /// </summary>
        public static void Subscribe(string channelName)
        {
            using (SqlConnection connection = Polacz())
            {
                SqlCommand cmd = new SqlCommand("SELECT kp_Licznik, kp_Dane FROM " + Tabela + " WHERE kp_Nazwa = @nazwa", connection);
                cmd.Parameters.AddWithValue("@nazwa", channelName);
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    bool jest = reader.Read();
                    // A channel with no row starts at 0, so once it is created and notified,
                    // counter 1 differs from 0 and fires; subscribing again resets the baseline to
                    // the current database value.
                    _liczniki[channelName] = jest ? reader.GetInt32(0) : 0;
                    _dane[channelName] = jest && !reader.IsDBNull(1) ? reader.GetString(1) : "";
                }
            }
            // The timer and the context come only from the first subscriber; if that thread has no
            // SynchronizationContext, _kontekst stays null and no events are posted.
            if (_timer == null)
            {
                _kontekst = SynchronizationContext.Current;
                _timer = new Timer(Sprawdz, null, _interval, _interval);
            }
        }

        /// <summary>
        /// Ostatnia wiadomość kanału.
        /// </summary>
        public static string GetData(string channelName)
        {
            // An unknown channel gives null from the Hashtable, which is returned as "".
            return (string)_dane[channelName] ?? "";
        }

        /// <summary>
        /// Wysyła wiadomość na kanał.
        /// </summary>
        public static void Notify(string channelName, string message)
        {
            using (SqlConnection connection = Polacz())
            {
                // The increment and the message change in one UPDATE; for an unknown name no row
                // changes and no error is raised.
                SqlCommand cmd = new SqlCommand("UPDATE " + Tabela + " SET kp_Licznik = kp_Licznik + 1, kp_Dane = @dane WHERE kp_Nazwa = @nazwa", connection);
                cmd.Parameters.AddWithValue("@dane", message ?? "");
                cmd.Parameters.AddWithValue("@nazwa", channelName);
                cmd.ExecuteNonQuery();
            }
        }

        private static void Sprawdz(object state)
        {
            if (!Monitor.TryEnter(_sprawdzanie))
                return;
            ArrayList zmienione = new ArrayList();
            try
            {
                using (SqlConnection connection = Polacz())
                {
                    SqlCommand cmd = new SqlCommand("SELECT kp_Nazwa, kp_Licznik, kp_Dane FROM " + Tabela, connection);
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string nazwa = reader.GetString(0);
                            // Any difference counts, not just an increase; three Notify calls
                            // between ticks give one event and keep only the last message.
                            if (!_liczniki.ContainsKey(nazwa) || (int)_liczniki[nazwa] == reader.GetInt32(1))
                                continue;
                            _liczniki[nazwa] = reader.GetInt32(1);
                            _dane[nazwa] = reader.IsDBNull(2) ? "" : reader.GetString(2);
                            zmienione.Add(nazwa);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Baza chwilowo niedostępna: następna próba przy kolejnym tyknięciu zegara.
                return;
            }
            finally
            {
                // This runs even when the catch returns, so the lock is always released.
                Monitor.Exit(_sprawdzanie);
            }
            // Bez kontekstu subskrybenta nie ma wątku, w którym można wywołać OnNotify (obsługi sięgają do wspólnego połączenia).
            if (zmienione.Count > 0 && _kontekst != null)
                _kontekst.Post(delegate { Powiadom(zmienione); }, null);
        }

        private static void Powiadom(ArrayList zmienione)
        {
            // Copying the handler first means it cannot become null between the check and the
            // call.
            NotifiedEventHandler handler = OnNotify;
            if (handler != null)
                handler(null, new NotifierEventArgs(zmienione));
        }
    }
}
