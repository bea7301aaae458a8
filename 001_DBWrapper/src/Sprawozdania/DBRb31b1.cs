/*
 * Wraps sb_Rb31b1 with a plain table select keyed on rb31b1_ID, a select of one report's stored
 * rows, and a delete of those rows that Usun runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The rows of a report in sb_Rb31b1.
	/// </summary>
	public class DBRb31b1 : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRb31b1() : base()
		{
			if (!this.isInCache())
			{
				this.primaryKeyColumnName = "rb31b1_ID";
				this.selectCommand = this.createSelectCommand("sb_Rb31b1");
				// This select joins no row templates, so it returns only lines already stored for
				// @spr_id, and a report with no lines gives an empty result.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand("SELECT * FROM sb_Rb31b1 WHERE rb31b1_spr_ID = @spr_id"), "rb31b1_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_Rb31b1] WHERE [rb31b1_spr_ID] = @spr_ID"));
			}
		}

		/// <summary>
		/// Deletes the rows of the given report.
		/// </summary>
		public void Usun(Guid spr_id)
		{
			// The DELETE removes every row whose rb31b1_spr_ID equals spr_id, and removes nothing
			// when the report has no rows.
			this.attachParameterToCustomCommand("usuniecie", new SqlParameter("@spr_ID", spr_id));
			this.executeNonQuery("usuniecie");
		}
	}
}
