using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The control rules (ad_RegulaKontrolna); a NULL identifier selects them all, and changed rows
	/// are saved by the commands the library builds from the table.
	/// </summary>
	public class DBRegulaKontrolna : AbstractMSSQLWrapper
	{
		public DBRegulaKontrolna()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_RegulaKontrolna");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				SqlCommand cmd = new SqlCommand("SELECT * FROM ad_RegulaKontrolna WHERE rk_TypDokumentu_slo_ID = @typ ORDER BY rk_Nazwa, rk_Wersja");
				cmd.Parameters.Add("@typ", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("RegulyTypu", cmd, NameFactory.ad_RegulaKontrolna.ID);

				// The rules in force for the type of object the verifier checks.
				cmd = new SqlCommand(@"SELECT * FROM ad_RegulaKontrolna WHERE rk_TypDokumentu_slo_ID = @typObiektu
						AND (rk_DataOd <= GETDATE() OR rk_DataOd IS NULL) AND (rk_DataDo >= GETDATE() OR rk_DataDo IS NULL)
					ORDER BY rk_Nazwa");
				cmd.Parameters.Add("@typObiektu", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("PodajRegulyDlaTypuObiektu", cmd, NameFactory.ad_RegulaKontrolna.ID);
			}
		}

		/// <summary>
		/// The rules of the type of document.
		/// </summary>
		public DataTable podajListeRegulKontrolnych(Guid typDokumentu)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("typ", typDokumentu);
			return this.GetExtendedTable(pc, "RegulyTypu");
		}

		/// <summary>
		/// Saves the rule of the package importer over the one of its id, or adds it.
		/// </summary>
		public void Dodaj(DataRow dr)
		{
			this.setCustomCommand("Dodaj", WierszImportu.Polecenie("ad_RegulaKontrolna", NameFactory.ad_RegulaKontrolna.ID, dr));
			this.executeNonQuery("Dodaj", WierszImportu.Parametry(dr));
		}
	}
}
