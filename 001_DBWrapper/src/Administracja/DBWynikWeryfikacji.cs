using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// Results of the control rules (ad_WynikWeryfikacji) found for a report or a document, with the
	/// name, legal basis, category and attributes of their rule and the name of their type.
	/// </summary>
	public class DBWynikWeryfikacji : AbstractMSSQLWrapper
	{
		private const string USUN = "Usun";

		public DBWynikWeryfikacji()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_WynikWeryfikacji");

				// The results of one object with what the verifier shows and writes of each rule.
				SqlCommand wyniki = new SqlCommand(@"SELECT ad_WynikWeryfikacji.*, rk_Nazwa AS NazwaReguly, rk_PodstawaPrawna AS PodstawaPrawnaReguly,
						Typ.slo_Nazwa AS Typ, Kategoria.slo_Nazwa AS Kategoria, ISNULL(rk_Atrybut, CONVERT(bigint, 0)) AS Atrybut
					FROM ad_WynikWeryfikacji LEFT OUTER JOIN ad_RegulaKontrolna ON rk_ID = ww_rk_ID
						LEFT OUTER JOIN ad_Slownik Typ ON Typ.slo_ID = ww_Typ_Slo_ID
						LEFT OUTER JOIN ad_Slownik Kategoria ON Kategoria.slo_ID = rk_Kategoria_slo_ID
					WHERE ww_IdObiektu = @IdObiektu");
				wyniki.Parameters.Add("@IdObiektu", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand(wyniki, NameFactory.ad_WynikWeryfikacji.ID);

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
