using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_RezerwaCel; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBRezerwaCel : AbstractMSSQLWrapper
	{
		public DBRezerwaCel()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_RezerwaCel");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
