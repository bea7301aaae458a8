using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_Slownik; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBSlownik : AbstractMSSQLWrapper
	{
		public DBSlownik()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_Slownik");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
