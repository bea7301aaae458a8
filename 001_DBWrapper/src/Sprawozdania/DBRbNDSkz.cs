/*
 * Reads and deletes the stored rows of one report in sb_RbNDSkz, keyed by rbndskz_ID. Nothing here
 * joins row definitions, computes a Nowy flag or defines an update command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The rows of a report in sb_RbNDSkz.
	/// </summary>
	public class DBRbNDSkz : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbNDSkz() : base()
		{
			if (!this.isInCache())
			{
				this.primaryKeyColumnName = "rbndskz_ID";
				this.selectCommand = this.createSelectCommand("sb_RbNDSkz");
				// Returns only rows already stored for @spr_id, so a report with none returns no
				// rows.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand("SELECT * FROM sb_RbNDSkz WHERE rbndskz_spr_ID = @spr_id"), "rbndskz_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbNDSkz] WHERE [rbndskz_spr_ID] = @spr_ID"));
			}
		}

		/// <summary>
		/// Deletes the rows of the given report.
		/// </summary>
		public void Usun(Guid spr_id)
		{
			this.attachParameterToCustomCommand("usuniecie", new SqlParameter("@spr_ID", spr_id));
			this.executeNonQuery("usuniecie");
		}
	}
}
