/*
 * Keeps a register of the applications working on the database in ad_ZalogowaneAplikacje, through
 * commands that the constructor registers by name whenever isInCache() returns false. An
 * application registers under an id of its own and unregisters with the same id. Other methods
 * count the entries, list them with the user's login, or clear them all.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The applications that reported in as working on the database (ad_ZalogowaneAplikacje), which
	/// an update of the database waits for.
	/// </summary>
	public class DBDatabaseUpdate : AbstractMSSQLWrapper
	{
		private const string ILOSC = "IloscZalogowanychAplikacji";
		private const string USUN = "UsunInformacjeOZalogowanychAplikacjach";
		private const string ZAREJESTRUJ = "ZarejestrujAplikacje";
		private const string WYREJESTRUJ = "WyrejestrujAplikacje";

		public DBDatabaseUpdate()
		{
			if (!isInCache())
			{
				// The LEFT OUTER JOIN keeps entries that have no user or whose user is missing
				// from AppUser, with usr_Login NULL. The oldest entry comes first.
				this.setExtendedSelectCommand("PodajZalogowanychUzytkownikow", new SqlCommand(@"SELECT zap_ID, zap_Aplikacja, zap_Host, zap_Data, usr_Login
					FROM ad_ZalogowaneAplikacje LEFT OUTER JOIN AppUser ON usr_ID = zap_usr_ID ORDER BY zap_Data"), "zap_ID");
				this.setCustomCommand(ILOSC, new SqlCommand("SELECT COUNT(*) FROM ad_ZalogowaneAplikacje"));
				// This command has no condition, so it removes the entries of every application,
				// including ones that are still running.
				this.setCustomCommand(USUN, new SqlCommand("DELETE FROM ad_ZalogowaneAplikacje"));

				// The delete and the insert run in one batch. Registering the same id a second
				// time replaces its row, so one row per id remains.
				SqlCommand cmd = new SqlCommand(@"DELETE FROM ad_ZalogowaneAplikacje WHERE zap_ID = @zap_ID
					INSERT INTO ad_ZalogowaneAplikacje (zap_ID, zap_Aplikacja, zap_usr_ID, zap_Host) VALUES (@zap_ID, @zap_Aplikacja, @zap_usr_ID, @zap_Host)");
				cmd.Parameters.Add("@zap_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@zap_Aplikacja", SqlDbType.NVarChar, 255);
				cmd.Parameters.Add("@zap_usr_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@zap_Host", SqlDbType.NVarChar, 255);
				this.setCustomCommand(ZAREJESTRUJ, cmd);

				cmd = new SqlCommand("DELETE FROM ad_ZalogowaneAplikacje WHERE zap_ID = @zap_ID");
				cmd.Parameters.Add("@zap_ID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand(WYREJESTRUJ, cmd);
			}
		}

		public int PodajIloscZalogowanychAplikacji()
		{
			// COUNT(*) gives an int, so the cast does not fail. A result of 0 means no application
			// is registered.
			return (int)executeScalar(ILOSC);
		}

		public void UsunInformacjeOZalogowanychAplikacjach()
		{
			executeNonQuery(USUN);
		}

		/// <summary>
		/// The application (its own zap_ID) reports in as working on the database: anew, with the time now.
		/// </summary>
		public void ZarejestrujAplikacje(Guid id, string aplikacja, object uzytkownikID, string host)
		{
			SimpleParameterCollection parametry = new SimpleParameterCollection();
			parametry.Add("zap_ID", id);
			parametry.Add("zap_Aplikacja", aplikacja);
			parametry.Add("zap_usr_ID", uzytkownikID);
			parametry.Add("zap_Host", host);
			executeNonQuery(ZAREJESTRUJ, parametry);
		}

		public void WyrejestrujAplikacje(Guid id)
		{
			SimpleParameterCollection parametry = new SimpleParameterCollection();
			parametry.Add("zap_ID", id);
			executeNonQuery(WYREJESTRUJ, parametry);
		}
	}
}
