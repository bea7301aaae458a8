using System;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Komunikacja
{
	/// <summary>
	/// The rows of kom_Konfiguracja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBKomSerwSettings : AbstractMSSQLWrapper
	{
		public DBKomSerwSettings()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("kom_Konfiguracja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
				this.setCustomCommand("PobierzLogUslugi", new SqlCommand("SELECT TOP 1 kon_LogUslugi, kon_DataOstOdbioru, kon_DataOstWyslania FROM kom_Konfiguracja"));
			}
		}

		/// <summary>
		/// The log of the communication service and its last times of receiving and sending, as text.
		/// </summary>
		public void PobierzLogUslugi(out string log, out string ostOdbior, out string ostWyslanie)
		{
			log = ostOdbior = ostWyslanie = String.Empty;
			using (SqlDataReader reader = this.executeReader("PobierzLogUslugi"))
			{
				if (reader.Read())
				{
					log = reader[0].ToString();
					ostOdbior = reader[1].ToString();
					ostWyslanie = reader[2].ToString();
				}
			}
		}
	}
}
