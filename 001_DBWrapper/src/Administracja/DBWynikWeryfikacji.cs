using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// Results of the control rules (ad_WynikWeryfikacji) found for a report or a document.
	/// </summary>
	public class DBWynikWeryfikacji : AbstractMSSQLWrapper
	{
		private const string USUN = "Usun";

		public DBWynikWeryfikacji()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_WynikWeryfikacji");
				this.setExtendedSelectCommand(this.selectCommand, NameFactory.ad_WynikWeryfikacji.ID);

				SqlCommand cmd = new SqlCommand("DELETE FROM ad_WynikWeryfikacji WHERE ww_IdObiektu = @IdObiektu");
				cmd.Parameters.Add("@IdObiektu", SqlDbType.UniqueIdentifier);
				this.setCustomCommand(USUN, cmd);
			}
		}

		/// <summary>
		/// Deletes the results found for the object (report or document).
		/// </summary>
		public void Usun(Guid idObiektu)
		{
			this.attachParameterValueToCustomCommand(USUN, "@IdObiektu", idObiektu);
			this.executeNonQuery(USUN);
		}
	}
}
