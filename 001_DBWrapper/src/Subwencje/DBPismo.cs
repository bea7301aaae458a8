using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The subsidy letters (sub_Pismo); the extended select gives the one of @id or those of a year, of a kind and of the
	/// templates given, a NULL parameter leaving its condition out.
	/// </summary>
	public class DBPismo : AbstractMSSQLWrapper
	{
		public DBPismo()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_Pismo");
				SqlCommand cmd = new SqlCommand(@"SELECT * FROM sub_Pismo
					WHERE (@id IS NULL OR psm_ID = @id) AND (@rok_ID IS NULL OR psm_rok_ID = @rok_ID) AND (@Typ IS NULL OR psm_Typ = @Typ)
					AND (@tmp_ID IS NULL OR psm_tmp_ID = @tmp_ID) AND (@Zalacznik_tmp_ID IS NULL OR psm_Zalacznik_tmp_ID = @Zalacznik_tmp_ID)
					ORDER BY psm_DataWygenerowania DESC, psm_Numer");
				cmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier).Value = System.DBNull.Value;
				cmd.Parameters.Add("@rok_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@Typ", SqlDbType.Int);
				cmd.Parameters.Add("@tmp_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@Zalacznik_tmp_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("defaultExtendedAdapter", cmd, "psm_ID");
			}
		}
	}
}
