using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_WidokObiektu with the class name of their object; the list is filtered by the
	/// object (@obiekt_ID) or by the beginning of the class name (@modul), NULL selects all, and
	/// changed rows are saved by the commands the library builds from the table.
	/// </summary>
	public class DBWidokObiektu : AbstractMSSQLWrapper
	{
		public DBWidokObiektu()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_WidokObiektu");
				SqlCommand cmd = new SqlCommand(@"SELECT w.*, o.slo_Kod AS NazwaKlasyObiektu, c.slo_Nazwa AS NazwaCzynnosci
					FROM ad_WidokObiektu w
					LEFT OUTER JOIN ad_Slownik o ON o.slo_ID = w.wo_Obiekt_slo_ID
					LEFT OUTER JOIN ad_Slownik c ON c.slo_ID = w.wo_Czynnosc_slo_ID
					WHERE (w.wo_ID = @id OR @id IS NULL)
					AND (w.wo_Obiekt_slo_ID = @obiekt_ID OR @obiekt_ID IS NULL)
					AND (o.slo_Kod LIKE @modul + '%' OR @modul IS NULL)
					ORDER BY o.slo_Kod, w.wo_Kolejnosc");
				cmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@obiekt_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@modul", SqlDbType.NVarChar, 255);
				this.setExtendedSelectCommand(cmd, NameFactory.ad_WidokObiektu.ID);
			}
		}
	}
}
