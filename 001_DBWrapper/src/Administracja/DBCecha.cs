using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_CechaJst; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBCecha : AbstractMSSQLWrapper
	{
		public DBCecha()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_CechaJst");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
