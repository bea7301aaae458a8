using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The years of the subsidies (sub_Rok); a NULL identifier selects them all, and changed rows
	/// are saved by the commands the library builds from the table.
	/// </summary>
	public class DBRok : AbstractMSSQLWrapper
	{
		public DBRok()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_Rok");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				this.setExtendedSelectCommand("Posortowane", new SqlCommand("SELECT * FROM sub_Rok ORDER BY rok_Wartosc"), "rok_ID");
				this.setCustomCommand("OstatniRok", new SqlCommand("SELECT TOP 1 rok_ID FROM sub_Rok ORDER BY rok_Wartosc DESC"));

				SqlCommand cmd = new SqlCommand("SELECT rok_Wartosc FROM sub_Rok WHERE rok_ID = @rok_ID");
				cmd.Parameters.Add("@rok_ID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("Rok", cmd);

				cmd = new SqlCommand(@"SELECT d.rez_rok_ID FROM sub_RezerwaPodzial p INNER JOIN sub_RezerwaDefinicja d ON p.rep_rez_ID = d.rez_ID WHERE p.rep_ID = @rep_ID");
				cmd.Parameters.Add("@rep_ID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("RokPodzialu", cmd);
			}
		}

		/// <summary>
		/// The id of the latest year (null where there is none).
		/// </summary>
		public object GetOstatniRokGuid()
		{
			return this.executeScalar("OstatniRok");
		}

		/// <summary>
		/// The year's number, DBNull for an unknown year.
		/// </summary>
		public object GetRok(Guid rok_ID)
		{
			this.attachParameterValueToCustomCommand("Rok", "@rok_ID", rok_ID);
			return this.executeScalar("Rok") ?? DBNull.Value;
		}

		/// <summary>
		/// The year of the reserve the division belongs to.
		/// </summary>
		public object GetRokByPodzialRezerwy(Guid rep_ID)
		{
			this.attachParameterValueToCustomCommand("RokPodzialu", "@rep_ID", rep_ID);
			return this.executeScalar("RokPodzialu") ?? DBNull.Value;
		}

		public DataTable GetRokPosortowany()
		{
			return this.GetExtendedTable("Posortowane");
		}

		/// <summary>
		/// Saves a new year with what it copies from the previous one, in one transaction.
		/// </summary>
		public bool UpdateAll(DataTable rok, DataTable subwencje, DataTable czesci, DataTable kwoty, DataTable subwencjeRezerwy, DataTable rezerwy, DataTable szablonyDefinicje, DataTable szablony)
		{
			Tabela.Zapisz(new string[] { "sub_Rok", "sub_SubwencjaDefinicja", "sub_CzescSubwencjiDefinicja", "sub_KwotaSubwencjiDefinicja", "sub_RezerwaDefinicja", "sub_SubwencjaRezerwa", "sub_RataSzablonDefinicja", "sub_RataSzablon" },
				rok, subwencje, czesci, kwoty, rezerwy, subwencjeRezerwy, szablonyDefinicje, szablony);
			return true;
		}
	}
}
