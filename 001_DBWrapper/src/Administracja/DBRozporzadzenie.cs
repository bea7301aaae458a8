using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_Rozporzadzenie; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBRozporzadzenie : AbstractMSSQLWrapper
	{
		public DBRozporzadzenie()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_Rozporzadzenie");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
