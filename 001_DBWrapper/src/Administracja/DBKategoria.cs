using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_KategorieEksportStatistica; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBKategoria : AbstractMSSQLWrapper
	{
		public DBKategoria()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_KategorieEksportStatistica");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
