using Velletec.Library.DbWrapper;

namespace DBWrapper.Uchwaly
{
	/// <summary>
	/// The rows of uch_Pozycja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBPozycja : AbstractMSSQLWrapper
	{
		public DBPozycja()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("uch_Pozycja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
