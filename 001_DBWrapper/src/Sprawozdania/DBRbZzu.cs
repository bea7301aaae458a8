/*
 * Reads and deletes the stored rows of one report in sb_RbZzu, keyed by rbzzu_ID. The extended
 * select returns only rows already saved for that report, so a report with nothing stored yields
 * an empty table rather than one row per definition.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The rows of a report in sb_RbZzu.
	/// </summary>
	public class DBRbZzu : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbZzu() : base()
		{
			if (!this.isInCache())
			{
				this.primaryKeyColumnName = "rbzzu_ID";
				this.selectCommand = this.createSelectCommand("sb_RbZzu");
				// The parameter is created here with its type only and carries no value yet.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand("SELECT * FROM sb_RbZzu WHERE rbzzu_spr_ID = @spr_id"), "rbzzu_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbZzu] WHERE [rbzzu_spr_ID] = @spr_ID"));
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
