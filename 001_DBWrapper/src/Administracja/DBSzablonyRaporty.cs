using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_SzablonRaportu; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBSzablonyRaporty : AbstractMSSQLWrapper
	{
		public DBSzablonyRaporty()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_SzablonRaportu");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
