using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Uchwaly
{
	/// <summary>
	/// The rows of uch_SzczegolowoscZalacznikow; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBSzczegolowoscZalacznikow : AbstractMSSQLWrapper
	{
		public DBSzczegolowoscZalacznikow()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("uch_SzczegolowoscZalacznikow");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				// The layout screen marks rows it adds (new) and rows it leaves out (ignore) in these columns.
				SqlCommand cmd = new SqlCommand("SELECT *, 0 AS [new], 0 AS [ignore] FROM uch_SzczegolowoscZalacznikow WHERE sz_udp_ID = @IdUkladu");
				cmd.Parameters.Add("@IdUkladu", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@StanNaDzien", SqlDbType.DateTime);
				this.setExtendedSelectCommand("KonfiguracjaUkladu", cmd, "sz_ID");

				// From 2008 on a row for each attachment of the template of the layout's detail level: the stored row, or
				// a new one (new = 1) with the template's default columns.
				cmd = new SqlCommand(@"SELECT ISNULL(sz.sz_ID, NEWID()) AS sz_ID, zw.zw_Nadkategoria_slo_ID AS sz_Nadkategoria_slo_ID,
						zw.zw_Zalacznik_slo_ID AS sz_Zalacznik_slo_ID, ISNULL(sz.sz_WypelnianeKolumny, zw.zw_DomyslneKolumny) AS sz_WypelnianeKolumny,
						@IdUkladu AS sz_udp_ID, CASE WHEN sz.sz_ID IS NULL THEN 1 ELSE 0 END AS [new], 0 AS [ignore]
					FROM uch_SzczegolowoscZalacznikowWzor zw LEFT OUTER JOIN uch_SzczegolowoscZalacznikow sz ON sz.sz_udp_ID = @IdUkladu
						AND sz.sz_Nadkategoria_slo_ID = zw.zw_Nadkategoria_slo_ID AND sz.sz_Zalacznik_slo_ID = zw.zw_Zalacznik_slo_ID
					WHERE zw.zw_UchwalyPelnaSzczegolowosc = @pelnaSzczegolowosc");
				cmd.Parameters.Add("@IdUkladu", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@StanNaDzien", SqlDbType.DateTime);
				cmd.Parameters.Add("@pelnaSzczegolowosc", SqlDbType.Bit);
				cmd.Parameters.Add("@rok", SqlDbType.Int);
				this.setExtendedSelectCommand("KonfiguracjaUkladuWgSzczegolowosci", cmd, "sz_ID");

				cmd = new SqlCommand("DELETE FROM uch_SzczegolowoscZalacznikow WHERE sz_udp_ID = @IdUkladu");
				cmd.Parameters.Add("@IdUkladu", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("UsunKonfiguracje", cmd);

				cmd = new SqlCommand("SELECT COUNT(*) FROM uch_SzczegolowoscZalacznikow WHERE sz_udp_ID = @IdUkladu");
				cmd.Parameters.Add("@IdUkladu", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("CzyKonfiguracja", cmd);
			}
		}

		/// <summary>
		/// The detail configuration of the attachments of the layout (IdUkladu).
		/// </summary>
		public DataTable PodajTabele(SimpleParameterCollection parametry)
		{
			return this.GetExtendedTable(parametry, "KonfiguracjaUkladu");
		}

		public DataTable PodajTabele(SimpleParameterCollection parametry, bool pelnaSzczegolowosc, int rok)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			foreach (SimpleParameter p in parametry)
				pc.Add(p.Name, p.Value);
			pc.Add("pelnaSzczegolowosc", pelnaSzczegolowosc);
			pc.Add("rok", rok);
			DataTable tabela = this.GetExtendedTable(pc, "KonfiguracjaUkladuWgSzczegolowosci");
			// A row not stored yet is inserted by the next save.
			foreach (DataRow wiersz in tabela.Rows)
				if ((int)wiersz["new"] == 1)
					wiersz.SetAdded();
			return tabela;
		}

		public void UsunKonfSzczegUkladu(Guid ukladID)
		{
			this.attachParameterValueToCustomCommand("UsunKonfiguracje", "@IdUkladu", ukladID);
			this.executeNonQuery("UsunKonfiguracje");
		}

		public bool SprawdzCzyIstniejeKonfUkl(Guid ukladID)
		{
			this.attachParameterValueToCustomCommand("CzyKonfiguracja", "@IdUkladu", ukladID);
			return Convert.ToInt32(this.executeScalar("CzyKonfiguracja")) > 0;
		}
	}
}
