using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_KombinacjaKlasyfikacjiPozycja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBKombinacjaKlasyfikacjiPozycja : AbstractMSSQLWrapper
	{
		public DBKombinacjaKlasyfikacjiPozycja()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_KombinacjaKlasyfikacjiPozycja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
