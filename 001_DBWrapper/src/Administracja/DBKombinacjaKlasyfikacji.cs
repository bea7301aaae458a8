using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_KombinacjaKlasyfikacji; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBKombinacjaKlasyfikacji : AbstractMSSQLWrapper
	{
		public DBKombinacjaKlasyfikacji()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_KombinacjaKlasyfikacji");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
