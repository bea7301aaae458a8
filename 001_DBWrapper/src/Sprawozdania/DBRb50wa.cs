/*
 * Reads and deletes the stored rows of sb_Rb50wa by report. The constructor registers a select, a
 * report-filtered select and a delete only when isInCache is false. Usun runs the delete for the
 * given report ID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The rows of a report in sb_Rb50wa.
	/// </summary>
	public class DBRb50wa : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRb50wa() : base()
		{
			if (!this.isInCache())
			{
				this.primaryKeyColumnName = "rb50wa_ID";
				this.selectCommand = this.createSelectCommand("sb_Rb50wa");
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand("SELECT * FROM sb_Rb50wa WHERE rb50wa_spr_ID = @spr_id"), "rb50wa_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_Rb50wa] WHERE [rb50wa_spr_ID] = @spr_ID"));
			}
		}

		/// <summary>
		/// Deletes the rows of the given report.
		/// </summary>
		public void Usun(Guid spr_id)
		{
			// Every row whose rb50wa_spr_ID equals spr_id is deleted; if none match, the statement
			// affects no rows.
			this.attachParameterToCustomCommand("usuniecie", new SqlParameter("@spr_ID", spr_id));
			this.executeNonQuery("usuniecie");
		}
	}
}
