using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The items of one analysis category (ad_KategoriaPozycja); changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBKategoriaItem : AbstractMSSQLWrapper
	{
		public DBKategoriaItem(Guid kategoriaID)
		{
			this.useCache = false;
			this.primaryKeyColumnName = "kap_ID";
			this.selectCommand = new SqlCommand("SELECT * FROM ad_KategoriaPozycja WHERE kap_kat_ID = @kategoriaID");
			this.selectCommand.Parameters.Add("@kategoriaID", SqlDbType.UniqueIdentifier).Value = kategoriaID;
		}
	}
}
