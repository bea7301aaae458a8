using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_MetaSlownik; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBMetaSlownik : AbstractMSSQLWrapper
	{
		public DBMetaSlownik()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_MetaSlownik");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
