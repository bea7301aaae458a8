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

				// From 2008 on only the attachments the template of the layout's detail level has.
				cmd = new SqlCommand(@"SELECT sz.*, 0 AS [new], 0 AS [ignore] FROM uch_SzczegolowoscZalacznikow sz
					WHERE sz.sz_udp_ID = @IdUkladu AND EXISTS (SELECT * FROM uch_SzczegolowoscZalacznikowWzor zw
						WHERE zw.zw_Nadkategoria_slo_ID = sz.sz_Nadkategoria_slo_ID AND zw.zw_Zalacznik_slo_ID = sz.sz_Zalacznik_slo_ID
							AND zw.zw_UchwalyPelnaSzczegolowosc = @pelnaSzczegolowosc)");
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
			return this.GetExtendedTable(pc, "KonfiguracjaUkladuWgSzczegolowosci");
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
