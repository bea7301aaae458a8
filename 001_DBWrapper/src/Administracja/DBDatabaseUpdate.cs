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

		public DBDatabaseUpdate()
		{
			if (!isInCache())
			{
				this.setExtendedSelectCommand("PodajZalogowanychUzytkownikow", new SqlCommand(@"SELECT zap_ID, zap_Aplikacja, zap_Host, zap_Data, usr_Login
					FROM ad_ZalogowaneAplikacje LEFT OUTER JOIN AppUser ON usr_ID = zap_usr_ID ORDER BY zap_Data"), "zap_ID");
				this.setCustomCommand(ILOSC, new SqlCommand("SELECT COUNT(*) FROM ad_ZalogowaneAplikacje"));
				this.setCustomCommand(USUN, new SqlCommand("DELETE FROM ad_ZalogowaneAplikacje"));
			}
		}

		public int PodajIloscZalogowanychAplikacji()
		{
			return (int)executeScalar(ILOSC);
		}

		public void UsunInformacjeOZalogowanychAplikacjach()
		{
			executeNonQuery(USUN);
		}
	}
}
