using Velletec.Library.DbWrapper;

namespace DBWrapper.Komunikacja
{
	/// <summary>
	/// The rows of kom_Konfiguracja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBKomSerwSettings : AbstractMSSQLWrapper
	{
		public DBKomSerwSettings()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("kom_Konfiguracja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
