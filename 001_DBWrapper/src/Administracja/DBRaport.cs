using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of rt_report; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBRaport : AbstractMSSQLWrapper
	{
		public DBRaport()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("rt_report");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
