using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_GrupowanieJstDefinicja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBGrupowanie : AbstractMSSQLWrapper
	{
		public DBGrupowanie()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_GrupowanieJstDefinicja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				this.setExtendedSelectCommand("ListaGrupowan", new SqlCommand("SELECT * FROM ad_GrupowanieJstDefinicja ORDER BY gjd_Nazwa"), NameFactory.ad_GrupowanieJstDefinicja.ID);
			}
		}

		/// <summary>
		/// The groupings of units.
		/// </summary>
		public DataTable getListaGrupowan()
		{
			return this.GetExtendedTable("ListaGrupowan");
		}
	}
}
