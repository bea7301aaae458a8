using Velletec.Library.DbWrapper;

namespace DBWrapper.Uchwaly
{
	/// <summary>
	/// The rows of uch_ZaleznoscDokumentow; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBDokumentZwiazany : AbstractMSSQLWrapper
	{
		public DBDokumentZwiazany()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("uch_ZaleznoscDokumentow");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
