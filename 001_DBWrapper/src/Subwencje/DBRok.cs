using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_Rok; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBRok : AbstractMSSQLWrapper
	{
		public DBRok()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_Rok");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
