using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_DanaKontrolnaPozycja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBPozycjaKontrolna : AbstractMSSQLWrapper
	{
		public DBPozycjaKontrolna()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_DanaKontrolnaPozycja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
