using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_Paczka; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBPaczkaSprawozdan : AbstractMSSQLWrapper
	{
		public DBPaczkaSprawozdan()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_Paczka");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
