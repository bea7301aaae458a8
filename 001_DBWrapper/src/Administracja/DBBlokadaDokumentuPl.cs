using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_Blokada; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBBlokadaDokumentuPl : AbstractMSSQLWrapper
	{
		public DBBlokadaDokumentuPl()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_Blokada");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
