using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Uchwaly
{
	/// <summary>
	/// The rows of ad_Tytul; the list reads the titles of one type (@typ), changed rows are saved
	/// by the commands the library builds from the table.
	/// </summary>
	public class DBTytul : AbstractMSSQLWrapper
	{
		public DBTytul()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_Tytul");
				this.setExtendedSelectCommand(new SqlCommand("SELECT * FROM ad_Tytul WHERE tyt_Typ_slo_ID = @typ"), "tyt_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter[] { new SqlParameter("@typ", SqlDbType.UniqueIdentifier) });
			}
		}
	}
}
