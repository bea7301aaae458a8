using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_WidokObiektu; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBWidokObiektu : AbstractMSSQLWrapper
	{
		public DBWidokObiektu()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_WidokObiektu");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
