/*
 * Gives the data layer the stored lines of sb_Rb33d11: a whole-table select, a select of one
 * report's rows and a delete of one report's rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The rows of a report in sb_Rb33d11.
	/// </summary>
	public class DBRb33d11 : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRb33d11() : base()
		{
			if (!this.isInCache())
			{
				this.primaryKeyColumnName = "rb33d11_ID";
				this.selectCommand = this.createSelectCommand("sb_Rb33d11");
				// Returns only the rows already stored for @spr_id; no row definitions are joined
				// in, so no new rows are made up.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand("SELECT * FROM sb_Rb33d11 WHERE rb33d11_spr_ID = @spr_id"), "rb33d11_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_Rb33d11] WHERE [rb33d11_spr_ID] = @spr_ID"));
			}
		}

		/// <summary>
		/// Deletes the rows of the given report.
		/// </summary>
		public void Usun(Guid spr_id)
		{
			// Binds the report key that the delete text needs; a report with no stored rows
			// deletes nothing.
			this.attachParameterToCustomCommand("usuniecie", new SqlParameter("@spr_ID", spr_id));
			this.executeNonQuery("usuniecie");
		}
	}
}
