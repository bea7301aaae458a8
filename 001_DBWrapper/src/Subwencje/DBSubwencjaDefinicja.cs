using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_SubwencjaDefinicja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBSubwencjaDefinicja : AbstractMSSQLWrapper
	{
		public DBSubwencjaDefinicja()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_SubwencjaDefinicja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
