using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The entries of the dictionaries (ad_Slownik); a NULL identifier selects them all, and changed
	/// rows are saved by the commands the library builds from the table.
	/// </summary>
	public class DBSlownik : AbstractMSSQLWrapper
	{
		public DBSlownik()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_Slownik");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				SqlCommand cmd = new SqlCommand("SELECT * FROM ad_Slownik WHERE slo_mslo_ID = @mslo_ID ORDER BY slo_Kolejnosc, slo_Kod");
				cmd.Parameters.Add("@mslo_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("PozycjeMetaSlownika", cmd, NameFactory.ad_Slownik.ID);

				this.setExtendedSelectCommand("Wszystkie", new SqlCommand("SELECT * FROM ad_Slownik ORDER BY slo_mslo_ID, slo_Kolejnosc, slo_Kod"), NameFactory.ad_Slownik.ID);
			}
		}

		public DataTable PodajPozycjeSlownikaDlaDanegoMetaSlownika(Guid mslo_ID)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("mslo_ID", mslo_ID);
			return this.GetExtendedTable(pc, "PozycjeMetaSlownika");
		}

		public DataTable PodajWszystkie()
		{
			return this.GetExtendedTable("Wszystkie");
		}
	}
}
