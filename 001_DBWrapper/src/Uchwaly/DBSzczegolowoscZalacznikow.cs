using Velletec.Library.DbWrapper;

namespace DBWrapper.Uchwaly
{
	/// <summary>
	/// The rows of uch_SzczegolowoscZalacznikow; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBSzczegolowoscZalacznikow : AbstractMSSQLWrapper
	{
		public DBSzczegolowoscZalacznikow()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("uch_SzczegolowoscZalacznikow");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
