using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_SprawozdanieKolumnaDBF; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBSprawozdanieKolumnaDBF : AbstractMSSQLWrapper
	{
		public DBSprawozdanieKolumnaDBF()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_SprawozdanieKolumnaDBF");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
