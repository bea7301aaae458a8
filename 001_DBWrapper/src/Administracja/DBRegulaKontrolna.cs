using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_RegulaKontrolna; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBRegulaKontrolna : AbstractMSSQLWrapper
	{
		public DBRegulaKontrolna()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_RegulaKontrolna");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
