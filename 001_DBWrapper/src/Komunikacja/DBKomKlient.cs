/*
 * Stores and reads the client's message traffic. The constructor registers every SQL command under
 * a name once, and each public method attaches values to a named command and runs it, through the
 * helpers Wartosc, Lista and Czas. Outgoing messages are listed by DoWyslania, read with their
 * recipients by PobierzWiadomoscDoWyslania and marked sent by UstawStatusNaZatwierdzona. Received
 * ones are stored by ZapiszWiadomoscDoBazy and listed by time for processing. Each method sets
 * every parameter its command uses right before running it.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Komunikacja
{
	/// <summary>
	/// The client side of the communication server: the messages (kom_Dane; dn_Status 0 to send,
	/// 2 sent, 4 received, 6 draft) with their recipients (kom_DaneInfo), the ticket and the last
	/// times of receiving and sending (kom_Konfiguracja, one row), and the receipts the server has
	/// not confirmed yet (kom_NieZatwierdzone).
	/// </summary>
	public class DBKomKlient : AbstractMSSQLWrapper
	{
		/// <summary>
		/// These codes are concatenated into the SQL text below, so changing one changes the
		/// registered commands rather than a parameter value.
		/// </summary>
		private const int STATUS_DO_WYSLANIA = 0;
		private const int STATUS_WYSLANA = 2;

		public DBKomKlient()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("kom_Dane");

				// TOP 1 reads only the first row, while the Ustaw updates have no WHERE and write
				// every row, so reads and writes agree only while there is a single configuration
				// row.
				this.setCustomCommand("PobierzBilet", new SqlCommand("SELECT TOP 1 kon_Bilet FROM kom_Konfiguracja"));
				this.DodajPolecenie("UstawBilet", "UPDATE kom_Konfiguracja SET kon_Bilet = @bilet", "@bilet", SqlDbType.NVarChar);

				this.setCustomCommand("PobierzCzasOstOdbioru", new SqlCommand("SELECT TOP 1 kon_DataOstOdbioru FROM kom_Konfiguracja"));
				this.DodajPolecenie("UstawOstCzasOdbioru", "UPDATE kom_Konfiguracja SET kon_DataOstOdbioru = @czas", "@czas", SqlDbType.DateTime);
				this.setCustomCommand("PobierzCzasOstWyslania", new SqlCommand("SELECT TOP 1 kon_DataOstWyslania FROM kom_Konfiguracja"));
				this.DodajPolecenie("UstawOstCzasWyslania", "UPDATE kom_Konfiguracja SET kon_DataOstWyslania = @czas", "@czas", SqlDbType.DateTime);
				// MAX over the union gives the later of the two times. MAX skips NULLs, so with
				// only a receive time of 10:00 it returns 10:00. With neither time set it returns
				// NULL, which Czas turns into DateTime.MinValue.
				this.setCustomCommand("PobierzCzasOstSynchronizacji", new SqlCommand(@"SELECT MAX(d) FROM (SELECT kon_DataOstOdbioru AS d FROM kom_Konfiguracja
					UNION SELECT kon_DataOstWyslania FROM kom_Konfiguracja) f"));

				// Oldest first; for equal dn_Data the lower dn_Wersja goes first.
				this.setCustomCommand("DoWyslania", new SqlCommand("SELECT dn_ID FROM kom_Dane WHERE dn_Status = " + STATUS_DO_WYSLANIA + " ORDER BY dn_Data, dn_Wersja"));
				this.DodajPolecenie("Wiadomosc", "SELECT * FROM kom_Dane WHERE dn_ID = @dn_ID", "@dn_ID", SqlDbType.UniqueIdentifier);
				this.DodajPolecenie("Odbiorcy", "SELECT di_Do FROM kom_DaneInfo WHERE di_dn_ID = @dn_ID", "@dn_ID", SqlDbType.UniqueIdentifier);
				this.DodajPolecenie("CzyJest", "SELECT COUNT(*) FROM kom_Dane WHERE dn_ID = @dn_ID", "@dn_ID", SqlDbType.UniqueIdentifier);

				// dn_Status and dn_Podpis are bound as text; ZapiszWiadomoscDoBazy converts its
				// numbers with ToString before binding them.
				SqlCommand cmd = new SqlCommand(@"INSERT INTO kom_Dane (dn_ID, dn_Opis, dn_Dane, dn_Podpis, dn_Status, dn_Data, dn_Nazwa, dn_Wersja, dn_NazwaKlasy, dn_Od, dn_Zawartosc)
					VALUES (@dn_ID, @dn_Opis, @dn_Dane, @dn_Podpis, @dn_Status, @dn_Data, @dn_Nazwa, @dn_Wersja, @dn_NazwaKlasy, @dn_Od, @dn_Zawartosc)");
				cmd.Parameters.Add("@dn_ID", SqlDbType.UniqueIdentifier);
				// Size -1 maps to the max types (nvarchar(max), varbinary(max)), so the content
				// length is not capped by the parameter.
				cmd.Parameters.Add("@dn_Opis", SqlDbType.NVarChar, -1);
				cmd.Parameters.Add("@dn_Dane", SqlDbType.VarBinary, -1);
				cmd.Parameters.Add("@dn_Podpis", SqlDbType.NVarChar, 255);
				cmd.Parameters.Add("@dn_Status", SqlDbType.NVarChar, 255);
				cmd.Parameters.Add("@dn_Data", SqlDbType.DateTime);
				cmd.Parameters.Add("@dn_Nazwa", SqlDbType.NVarChar, 255);
				cmd.Parameters.Add("@dn_Wersja", SqlDbType.Int);
				cmd.Parameters.Add("@dn_NazwaKlasy", SqlDbType.NVarChar, 255);
				cmd.Parameters.Add("@dn_Od", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@dn_Zawartosc", SqlDbType.NVarChar, -1);
				this.setCustomCommand("ZapiszDane", cmd);

				// One row per recipient, each with its own NEWID key; a message with three
				// recipients gets three rows.
				cmd = new SqlCommand("INSERT INTO kom_DaneInfo (di_ID, di_dn_ID, di_Do, di_DataOdbioru) VALUES (NEWID(), @dn_ID, @do, @dataOdbioru)");
				cmd.Parameters.Add("@dn_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@do", SqlDbType.NVarChar, 255);
				cmd.Parameters.Add("@dataOdbioru", SqlDbType.DateTime);
				this.setCustomCommand("ZapiszOdbiorce", cmd);

				// Marks the message sent and overwrites dn_Data with the send time, so dn_Data no
				// longer holds the time the message was queued.
				cmd = new SqlCommand("UPDATE kom_Dane SET dn_Status = " + STATUS_WYSLANA + ", dn_Data = @czas WHERE dn_ID = @dn_ID");
				cmd.Parameters.Add("@dn_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@czas", SqlDbType.DateTime);
				this.setCustomCommand("Zatwierdzona", cmd);

				// The received messages from after the last processed one up to the given time, oldest first.
				cmd = new SqlCommand(@"SELECT dn_ID FROM kom_Dane WHERE dn_Status = 4 AND dn_Data <= @doCzasu AND (dn_Data > @odCzasu OR @odCzasu IS NULL)
					ORDER BY dn_Data");
				// The lower bound is exclusive and the upper inclusive. With @odCzasu 10:00 and
				// @doCzasu 12:00, a message at 10:00 is skipped and one at 12:00 is taken. A NULL
				// @odCzasu drops the lower bound.
				cmd.Parameters.Add("@odCzasu", SqlDbType.DateTime);
				cmd.Parameters.Add("@doCzasu", SqlDbType.DateTime);
				this.setCustomCommand("DoPrzetworzenia", cmd);

				// The join yields one row per recipient still lacking a receipt date, so DISTINCT
				// returns each message once.
				this.setCustomCommand("DoSprOdbioru", new SqlCommand(@"SELECT DISTINCT dn_ID FROM kom_Dane INNER JOIN kom_DaneInfo ON di_dn_ID = dn_ID
					WHERE dn_Status = " + STATUS_WYSLANA + " AND di_DataOdbioru IS NULL"));
				// Fills only the empty receipt dates, for every recipient of the message at once;
				// dates already set are kept.
				cmd = new SqlCommand("UPDATE kom_DaneInfo SET di_DataOdbioru = @data WHERE di_dn_ID = @dn_ID AND di_DataOdbioru IS NULL");
				cmd.Parameters.Add("@dn_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@data", SqlDbType.DateTime);
				this.setCustomCommand("UstawDateOdbioru", cmd);

				// IF NOT EXISTS means a repeated call for the same message adds no second row.
				this.DodajPolecenie("DodajNieZatw", @"IF NOT EXISTS (SELECT * FROM kom_NieZatwierdzone WHERE nzw_dn_ID = @dn_ID)
					INSERT INTO kom_NieZatwierdzone (nzw_ID, nzw_dn_ID) VALUES (NEWID(), @dn_ID)", "@dn_ID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("NieZatw", new SqlCommand("SELECT nzw_dn_ID FROM kom_NieZatwierdzone"));
				this.DodajPolecenie("UsunNieZatw", "DELETE FROM kom_NieZatwierdzone WHERE nzw_dn_ID = @dn_ID", "@dn_ID", SqlDbType.UniqueIdentifier);
			}
		}

		/// <summary>
		/// Registers a command with exactly one parameter, given only a type and no size.
		/// </summary>
		private void DodajPolecenie(string nazwa, string sql, string parametr, SqlDbType typ)
		{
			SqlCommand cmd = new SqlCommand(sql);
			cmd.Parameters.Add(parametr, typ);
			this.setCustomCommand(nazwa, cmd);
		}

		/// <summary>
		/// Attaches the single value and returns the scalar result of the named command.
		/// </summary>
		private object Wartosc(string polecenie, string parametr, object wartosc)
		{
			this.attachParameterValueToCustomCommand(polecenie, parametr, wartosc);
			return this.executeScalar(polecenie);
		}

		/// <summary>
		/// Anything that is not a DateTime, DBNull and null included, becomes DateTime.MinValue, so
		/// callers see MinValue where no time is stored.
		/// </summary>
		private static DateTime Czas(object wartosc)
		{
			return wartosc is DateTime ? (DateTime)wartosc : DateTime.MinValue;
		}

		/// <summary>
		/// Collects column 0 of every row; the using block disposes the reader even when reading
		/// throws.
		/// </summary>
		private ArrayList Lista(string polecenie)
		{
			ArrayList lista = new ArrayList();
			using (SqlDataReader dr = this.executeReader(polecenie))
			{
				while (dr.Read())
					lista.Add(dr.GetValue(0));
			}
			return lista;
		}

		#region Ticket and times

		/// <summary>
		/// The ticket of the communication, Guid.Empty where there is none.
		/// </summary>
		public Guid PobierzBilet()
		{
			object bilet = this.executeScalar("PobierzBilet");
			Guid guid;
			// The ticket is stored as text; DBNull, a missing result or text that is not a Guid
			// all give Guid.Empty.
			return bilet != null && bilet != DBNull.Value && Guid.TryParse(bilet.ToString(), out guid) ? guid : Guid.Empty;
		}

		public void UstawBilet(Guid bilet)
		{
			// Written in the Guid's default text form, which Guid.TryParse in PobierzBilet reads
			// back.
			this.attachParameterValueToCustomCommand("UstawBilet", "@bilet", bilet.ToString());
			this.executeNonQuery("UstawBilet");
		}

		public DateTime PobierzCzasOstOdbioru()
		{
			return Czas(this.executeScalar("PobierzCzasOstOdbioru"));
		}

		public void UstawOstCzasOdbioru(DateTime czas)
		{
			this.attachParameterValueToCustomCommand("UstawOstCzasOdbioru", "@czas", czas);
			this.executeNonQuery("UstawOstCzasOdbioru");
		}

		public DateTime PobierzCzasOstWyslania()
		{
			return Czas(this.executeScalar("PobierzCzasOstWyslania"));
		}

		public void UstawOstCzasWyslania(DateTime czas)
		{
			this.attachParameterValueToCustomCommand("UstawOstCzasWyslania", "@czas", czas);
			this.executeNonQuery("UstawOstCzasWyslania");
		}

		public DateTime PobierzCzasOstSynchronizacji()
		{
			return Czas(this.executeScalar("PobierzCzasOstSynchronizacji"));
		}

		#endregion

		#region Messages

		public ArrayList PobierzGuidyWiadomosciDoWyslania()
		{
			return Lista("DoWyslania");
		}

		/// <summary>
		/// The message with its recipients; dane gets its content.
		/// </summary>
		public RekordWiad PobierzWiadomoscDoWyslania(Guid guid, out byte[] dane)
		{
			RekordWiad rekord = new RekordWiad();
			dane = null;
			this.attachParameterValueToCustomCommand("Wiadomosc", "@dn_ID", guid);
			using (SqlDataReader dr = this.executeReader("Wiadomosc"))
			{
				// When no row matches, the record keeps its defaults and dane stays null, yet the
				// recipients are still read below.
				if (dr.Read())
				{
					rekord.DaneID = guid;
					rekord.Opis = dr["dn_Opis"] as string;
					// The same array is both returned through dane and kept in the record.
					rekord.Dane = dane = dr["dn_Dane"] as byte[];
					// Liczba turns text or a bool into a number; a value above 255 makes
					// Convert.ToByte throw OverflowException.
					rekord.Podpis = Convert.ToByte(Liczba(dr["dn_Podpis"]));
					rekord.Status = (int)Liczba(dr["dn_Status"]);
					// Kept as the raw column value, DBNull included; ZapiszWiadomoscDoBazy binds
					// it back unchanged.
					rekord.DataPrzyjscia = dr["dn_Data"];
					rekord.Nazwa = dr["dn_Nazwa"] as string;
					rekord.Wersja = Liczba(dr["dn_Wersja"]);
					rekord.NazwaKlasy = dr["dn_NazwaKlasy"] as string ?? string.Empty;
					// A NULL sender becomes Guid.Empty.
					rekord.Od = dr["dn_Od"] is Guid ? (Guid)dr["dn_Od"] : Guid.Empty;
					rekord.Zawartosc = dr["dn_Zawartosc"] as string;
				}
			}
			this.attachParameterValueToCustomCommand("Odbiorcy", "@dn_ID", guid);
			foreach (object odbiorca in Lista("Odbiorcy"))
			{
				Guid id;
				// Text that parses as a Guid is stored as a Guid; anything else, DBNull included,
				// is kept as read.
				object wartosc = odbiorca != DBNull.Value && Guid.TryParse(odbiorca.ToString(), out id) ? (object)id : odbiorca;
				// Each recipient goes into both lists, so ZapiszWiadomoscDoBazy, which takes lDo
				// when it has entries, writes it once.
				rekord.lIDs.Add(wartosc);
				rekord.lDo.Add(wartosc);
			}
			return rekord;
		}

		/// <summary>
		/// null and DBNull give 0, and a bool gives 1 or 0. Other values are parsed from their
		/// text: "12" gives 12, while "1.5" or "abc" gives 0.
		/// </summary>
		private static long Liczba(object wartosc)
		{
			long liczba;
			if (wartosc == null || wartosc == DBNull.Value)
				return 0;
			if (wartosc is bool)
				return (bool)wartosc ? 1 : 0;
			return long.TryParse(wartosc.ToString(), out liczba) ? liczba : 0;
		}

		/// <summary>
		/// Stores a received (or recovered) message with its recipients.
		/// </summary>
		public void ZapiszWiadomoscDoBazy(RekordWiad rekord)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("dn_ID", rekord.DaneID);
			// A null string or array is bound as DBNull, so the column gets NULL.
			pc.Add("dn_Opis", (object)rekord.Opis ?? DBNull.Value);
			pc.Add("dn_Dane", (object)rekord.Dane ?? DBNull.Value);
			pc.Add("dn_Podpis", rekord.Podpis.ToString());
			pc.Add("dn_Status", rekord.Status.ToString());
			pc.Add("dn_Data", rekord.DataPrzyjscia ?? DBNull.Value);
			pc.Add("dn_Nazwa", (object)rekord.Nazwa ?? DBNull.Value);
			pc.Add("dn_Wersja", (int)rekord.Wersja);
			pc.Add("dn_NazwaKlasy", (object)rekord.NazwaKlasy ?? DBNull.Value);
			pc.Add("dn_Od", rekord.Od);
			pc.Add("dn_Zawartosc", (object)rekord.Zawartosc ?? DBNull.Value);
			this.executeNonQuery("ZapiszDane", pc);

			// lDo is used when it has entries, else lIDs. With lDo empty and two ids in lIDs, two
			// recipient rows are written.
			ArrayList odbiorcy = rekord.lDo != null && rekord.lDo.Count > 0 ? rekord.lDo : rekord.lIDs;
			// With no recipient list at all, the message is stored without kom_DaneInfo rows.
			if (odbiorcy == null)
				return;
			foreach (object odbiorca in odbiorcy)
			{
				SimpleParameterCollection info = new SimpleParameterCollection();
				info.Add("dn_ID", rekord.DaneID);
				// Recipients are stored as text, so Guid recipients are written in their string
				// form.
				info.Add("do", odbiorca == null ? (object)DBNull.Value : odbiorca.ToString());
				// Every recipient gets the record's single receipt date, or NULL when it has none.
				info.Add("dataOdbioru", rekord.DataOdbioru ?? DBNull.Value);
				this.executeNonQuery("ZapiszOdbiorce", info);
			}
		}

		public bool CzyOdebranoJuzTaWiadomosc(Guid guid)
		{
			// COUNT(*) by dn_ID, so true means a row with that id exists, whatever its status.
			return Convert.ToInt32(Wartosc("CzyJest", "@dn_ID", guid)) > 0;
		}

		public bool CzyOdebranoJuzTakieDane(Guid guid)
		{
			// Checks the same dn_ID test as CzyOdebranoJuzTaWiadomosc.
			return CzyOdebranoJuzTaWiadomosc(guid);
		}

		/// <summary>
		/// The message went to the server at the given time.
		/// </summary>
		public void UstawStatusNaZatwierdzona(Guid daneID, DateTime czasWyslania)
		{
			this.attachParameterValueToCustomCommand("Zatwierdzona", "@dn_ID", daneID);
			this.attachParameterValueToCustomCommand("Zatwierdzona", "@czas", czasWyslania);
			this.executeNonQuery("Zatwierdzona");
		}

		/// <summary>
		/// The ids of the received messages after the last processed one (a time, or DBNull for
		/// all) up to the given time.
		/// </summary>
		public ArrayList PobierzDoPrzetworznia(object poOstatniej, DateTime doCzasu)
		{
			// A null poOstatniej becomes DBNull, which the query reads as no lower bound.
			this.attachParameterValueToCustomCommand("DoPrzetworzenia", "@odCzasu", poOstatniej ?? DBNull.Value);
			this.attachParameterValueToCustomCommand("DoPrzetworzenia", "@doCzasu", doCzasu);
			return Lista("DoPrzetworzenia");
		}

		/// <summary>
		/// The sent messages some recipient has not received yet.
		/// </summary>
		public ArrayList PobierzIdDoSprOdbioru()
		{
			return Lista("DoSprOdbioru");
		}

		public void UstawDateOdbioru(Guid daneID, DateTime dataOdbioru)
		{
			this.attachParameterValueToCustomCommand("UstawDateOdbioru", "@dn_ID", daneID);
			this.attachParameterValueToCustomCommand("UstawDateOdbioru", "@data", dataOdbioru);
			this.executeNonQuery("UstawDateOdbioru");
		}

		#endregion

		#region Receipts not confirmed to the server

		public void DodajNieZatwWiadPrzyOdbieraniu(Guid guid)
		{
			this.attachParameterValueToCustomCommand("DodajNieZatw", "@dn_ID", guid);
			this.executeNonQuery("DodajNieZatw");
		}

		public ArrayList GuidyNieZatwWiadPrzyOdbieraniu()
		{
			// Returns the nzw_dn_ID values as read, one per unconfirmed message.
			return Lista("NieZatw");
		}

		public void UsunNieZatwWiadPrzyOdbieraniu(Guid guid)
		{
			// Deletes by message id; an id not in the table deletes nothing.
			this.attachParameterValueToCustomCommand("UsunNieZatw", "@dn_ID", guid);
			this.executeNonQuery("UsunNieZatw");
		}

		#endregion
	}
}
