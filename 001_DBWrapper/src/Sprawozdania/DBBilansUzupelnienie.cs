/*
 * Reads the sb_BilansUzupelnienie rows of one report by @spr_id and deletes all of them through
 * "usuniecie". Unlike the Bil-A and Bil-P wrappers, its select returns stored rows only, with no
 * row definitions joined in and no Nowy column.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The rows of a report in sb_BilansUzupelnienie.
	/// </summary>
	public class DBBilansUzupelnienie : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBBilansUzupelnienie() : base()
		{
			if (!this.isInCache())
			{
				this.primaryKeyColumnName = "bu_ID";
				this.selectCommand = this.createSelectCommand("sb_BilansUzupelnienie");
				// The select filters by the report key alone, so a report with no rows returns an
				// empty set.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand("SELECT * FROM sb_BilansUzupelnienie WHERE bu_spr_ID = @spr_id"), "bu_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_BilansUzupelnienie] WHERE [bu_spr_ID] = @spr_ID"));
			}
		}

		/// <summary>
		/// Deletes the rows of the given report.
		/// </summary>
		public void Usun(Guid spr_id)
		{
			// @spr_ID must match the placeholder in the "usuniecie" text.
			this.attachParameterToCustomCommand("usuniecie", new SqlParameter("@spr_ID", spr_id));
			this.executeNonQuery("usuniecie");
		}
	}
}
