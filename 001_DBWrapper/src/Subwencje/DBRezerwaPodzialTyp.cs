using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_RezerwaPodzialTyp; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBRezerwaPodzialTyp : AbstractMSSQLWrapper
	{
		public DBRezerwaPodzialTyp()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_RezerwaPodzialTyp");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
