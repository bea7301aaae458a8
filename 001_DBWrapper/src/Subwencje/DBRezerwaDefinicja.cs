using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_RezerwaDefinicja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBRezerwaDefinicja : AbstractMSSQLWrapper
	{
		public DBRezerwaDefinicja()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_RezerwaDefinicja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
