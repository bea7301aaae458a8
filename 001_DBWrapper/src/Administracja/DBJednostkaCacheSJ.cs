using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_Jednostka; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBJednostkaCacheSJ : AbstractMSSQLWrapper
	{
		public DBJednostkaCacheSJ()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_Jednostka");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
