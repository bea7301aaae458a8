using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_SprawozdanieRok; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBSprawozdanieRok : AbstractMSSQLWrapper
	{
		public DBSprawozdanieRok()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_SprawozdanieRok");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
