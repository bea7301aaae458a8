using Velletec.Library.DbWrapper;

namespace DBWrapper.Analiza
{
	/// <summary>
	/// The rows of ma_PrzedzialDefinicja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBPrzedzial : AbstractMSSQLWrapper
	{
		public DBPrzedzial()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ma_PrzedzialDefinicja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
