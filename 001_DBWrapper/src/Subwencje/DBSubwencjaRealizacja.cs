using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_SubwencjaRealizacja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBSubwencjaRealizacja : AbstractMSSQLWrapper
	{
		public DBSubwencjaRealizacja()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_SubwencjaRealizacja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
