using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The reports of units aggregated into a report (sb_Agregacja).
	/// </summary>
	public class DBWynikAgregacji : AbstractMSSQLWrapper
	{
		private const string USUN = "Usun";

		public DBWynikAgregacji()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sb_Agregacja");

				// The rows of one summary report, with the version described as the aggregation grid shows it.
				SqlCommand agregacje = new SqlCommand(@"SELECT sb_Agregacja.*, CASE agr_Wersja WHEN 0 THEN N'Pierwotna' ELSE N'Korekta nr ' + CONVERT(nvarchar(10), agr_Wersja) END AS WersjaOpis
					FROM sb_Agregacja WHERE agr_spr_ID = @id");
				agregacje.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand(agregacje, "agr_ID");

				SqlCommand cmd = new SqlCommand("DELETE FROM sb_Agregacja WHERE agr_spr_ID = @spr_ID");
				cmd.Parameters.Add("@spr_ID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand(USUN, cmd);
			}
		}

		/// <summary>
		/// Deletes the aggregation rows of the report.
		/// </summary>
		public void Usun(Guid spr_id)
		{
			this.attachParameterValueToCustomCommand(USUN, "@spr_ID", spr_id);
			this.executeNonQuery(USUN);
		}
	}
}
