using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The supplementary information entries (ad_SlownikUzupelnien); a NULL identifier selects them
	/// all, and changed rows are saved by the commands the library builds from the table.
	/// </summary>
	public class DBSlownikUzupelnien : AbstractMSSQLWrapper
	{
		public DBSlownikUzupelnien()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_SlownikUzupelnien");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				SqlCommand cmd = new SqlCommand("SELECT su_ID FROM ad_SlownikUzupelnien WHERE su_jst_ConstID = @constID AND su_Symbol = @symbol");
				cmd.Parameters.Add("@constID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@symbol", SqlDbType.NVarChar, 255);
				this.setExtendedSelectCommand("WgSymbolu", cmd, "su_ID");
			}
		}

		/// <summary>
		/// The entry of the unit with the symbol, or null.
		/// </summary>
		public object PodajIDPozycji(Guid constID, string symbol)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("constID", constID);
			pc.Add("symbol", symbol);
			DataTable dt = this.GetExtendedTable(pc, "WgSymbolu");
			return dt.Rows.Count > 0 ? dt.Rows[0][NameFactory.ad_SlownikUzupelnien.ID] : null;
		}

		/// <summary>
		/// Saves the entry of the package importer over the one of its id, or adds it.
		/// </summary>
		public void Dodaj(DataRow dr)
		{
			this.setCustomCommand("Dodaj", WierszImportu.Polecenie("ad_SlownikUzupelnien", NameFactory.ad_SlownikUzupelnien.ID, dr));
			this.executeNonQuery("Dodaj", WierszImportu.Parametry(dr));
		}
	}
}
