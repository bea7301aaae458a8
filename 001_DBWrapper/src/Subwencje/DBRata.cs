using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_Rata; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBRata : AbstractMSSQLWrapper
	{
		public DBRata()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_Rata");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
