using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_SlownikUzupelnien; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBSlownikUzupelnien : AbstractMSSQLWrapper
	{
		public DBSlownikUzupelnien()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_SlownikUzupelnien");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
