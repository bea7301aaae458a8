using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_Rozdzial; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBRozdzial : AbstractMSSQLWrapper
	{
		public DBRozdzial()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_Rozdzial");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
