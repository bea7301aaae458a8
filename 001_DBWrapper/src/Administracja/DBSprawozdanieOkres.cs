using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_SprawozdanieOkres; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBSprawozdanieOkres : AbstractMSSQLWrapper
	{
		public DBSprawozdanieOkres()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_SprawozdanieOkres");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
