/*
 * Gives access to the rows of one report in sb_Rb27zzna, keyed by rb27zzna_ID and tied to their
 * report by rb27zzna_spr_ID. Unless isInCache() is true, the constructor registers the table
 * select, a select of one report's rows and the usuniecie delete.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The rows of a report in sb_Rb27zzna.
	/// </summary>
	public class DBRb27zzna : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRb27zzna() : base()
		{
			if (!this.isInCache())
			{
				this.primaryKeyColumnName = "rb27zzna_ID";
				this.selectCommand = this.createSelectCommand("sb_Rb27zzna");
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand("SELECT * FROM sb_Rb27zzna WHERE rb27zzna_spr_ID = @spr_id"), "rb27zzna_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_Rb27zzna] WHERE [rb27zzna_spr_ID] = @spr_ID"));
			}
		}

		/// <summary>
		/// Deletes the rows of the given report.
		/// </summary>
		public void Usun(Guid spr_id)
		{
			// The report key is bound to @spr_ID before the delete runs. Every row with that
			// rb27zzna_spr_ID goes, and a report without rows deletes nothing.
			this.attachParameterToCustomCommand("usuniecie", new SqlParameter("@spr_ID", spr_id));
			this.executeNonQuery("usuniecie");
		}
	}
}
