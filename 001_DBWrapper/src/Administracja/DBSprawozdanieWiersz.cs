using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The line definitions of the report forms (ad_SprawozdanieWiersz).
	/// </summary>
	public class DBSprawozdanieWiersz : AbstractMSSQLWrapper
	{
		public DBSprawozdanieWiersz()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_SprawozdanieWiersz");
				this.setExtendedSelectCommand(this.selectCommand, NameFactory.ad_SprawozdanieWiersz.ID);
				SqlCommand usun = new SqlCommand("DELETE FROM ad_SprawozdanieWiersz WHERE sw_ID = @id");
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
