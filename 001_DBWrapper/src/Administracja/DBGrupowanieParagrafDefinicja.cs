using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_GrupowanieParagrafDefinicja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBGrupowanieParagrafDefinicja : AbstractMSSQLWrapper
	{
		public DBGrupowanieParagrafDefinicja()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_GrupowanieParagrafDefinicja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
