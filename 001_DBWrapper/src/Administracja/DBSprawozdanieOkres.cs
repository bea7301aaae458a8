using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_SprawozdanieOkres; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBSprawozdanieOkres : AbstractMSSQLWrapper
	{
		public DBSprawozdanieOkres()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_SprawozdanieOkres");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
				SqlCommand usun = new SqlCommand("DELETE FROM ad_SprawozdanieOkres WHERE so_ID = @id");
				usun.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("Usun", usun);
			}
		}

		/// <summary>
		/// Deletes the row of the key.
		/// </summary>
		public void Usun(Guid id)
		{
			this.attachParameterValueToCustomCommand("Usun", "@id", id);
			this.executeNonQuery("Usun");
		}
	}
}
