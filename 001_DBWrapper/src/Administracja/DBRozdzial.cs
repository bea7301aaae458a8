using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// Chapters of the budget classification (ad_Rozdzial), kept in versions (roz_ConstID).
	/// </summary>
	public class DBRozdzial : AbstractMSSQLWrapper
	{
		private const string ROZDZIAL_O_SYMBOLU = "RozdzialOSymbolu";
		private const string ROZDZIALY_NAJNOWSZE = "RozdzialyZNajnowszaData";
		private const string ROZDZIALY_STARSZE = "RozdzialyBezNajnowszejDaty";
		private const string DODAJ = "DodajRozdzial";

		public DBRozdzial()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_Rozdzial");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				SqlCommand cmd = new SqlCommand("SELECT TOP 1 * FROM ad_Rozdzial WHERE (roz_rozp_ID = @roz_rozp_ID OR @roz_rozp_ID IS NULL) AND roz_Symbol = @roz_Symbol ORDER BY roz_DataOd DESC");
				cmd.Parameters.Add("@roz_rozp_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@roz_Symbol", SqlDbType.NVarChar, 255);
				this.setExtendedSelectCommand(ROZDZIAL_O_SYMBOLU, cmd, NameFactory.ad_Rozdzial.ID);

				this.setExtendedSelectCommand(ROZDZIALY_NAJNOWSZE, new SqlCommand(@"SELECT r.*, rozp_DziennikUstaw FROM ad_Rozdzial r LEFT OUTER JOIN ad_Rozporzadzenie ON r.roz_rozp_ID = rozp_ID
					WHERE r.roz_DataOd = (SELECT MAX(rr.roz_DataOd) FROM ad_Rozdzial rr WHERE rr.roz_ConstID = r.roz_ConstID) ORDER BY r.roz_Symbol"), NameFactory.ad_Rozdzial.ID);
				this.setExtendedSelectCommand(ROZDZIALY_STARSZE, new SqlCommand(@"SELECT r.*, rozp_DziennikUstaw FROM ad_Rozdzial r LEFT OUTER JOIN ad_Rozporzadzenie ON r.roz_rozp_ID = rozp_ID
					WHERE r.roz_DataOd <> (SELECT MAX(rr.roz_DataOd) FROM ad_Rozdzial rr WHERE rr.roz_ConstID = r.roz_ConstID) ORDER BY r.roz_Symbol, r.roz_DataOd DESC"), NameFactory.ad_Rozdzial.ID);
			}
		}

		/// <summary>
		/// The newest version of the chapter of the symbol (in the regulation, where given).
		/// </summary>
		public DataTable PodajRozdzial(Guid rozporzadzenieID, string symbol)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("roz_rozp_ID", rozporzadzenieID == Guid.Empty ? (object)DBNull.Value : rozporzadzenieID);
			pc.Add("roz_Symbol", symbol);
			return this.GetExtendedTable(pc, ROZDZIAL_O_SYMBOLU);
		}

		/// <summary>
		/// The newest versions, their older versions reached through the relation
		/// "RozdzialyHierarchicznie" on roz_ConstID.
		/// </summary>
		public DataTable PodajRozdzialyHierarchicznie()
		{
			DataTable nowsze = this.GetExtendedTable(ROZDZIALY_NAJNOWSZE);
			DataTable starsze = this.GetExtendedTable(ROZDZIALY_STARSZE);
			DataSet ds = new DataSet();
			ds.Tables.Add(nowsze);
			ds.Tables.Add(starsze);
			ds.Relations.Add(new DataRelation("RozdzialyHierarchicznie", nowsze.Columns[NameFactory.ad_Rozdzial.ConstID], starsze.Columns[NameFactory.ad_Rozdzial.ConstID], false));
			return nowsze;
		}

		/// <summary>
		/// Saves the chapter of the package importer over the one of its id, or adds it.
		/// </summary>
		public void Dodaj(DataRow dr)
		{
			this.setCustomCommand(DODAJ, WierszImportu.Polecenie("ad_Rozdzial", NameFactory.ad_Rozdzial.ID, dr));
			this.executeNonQuery(DODAJ, WierszImportu.Parametry(dr));
		}
	}
}
