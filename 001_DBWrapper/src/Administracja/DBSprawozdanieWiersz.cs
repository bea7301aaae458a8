using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The line definitions of the report forms (ad_SprawozdanieWiersz).
	/// </summary>
	public class DBSprawozdanieWiersz : AbstractMSSQLWrapper
	{
		public DBSprawozdanieWiersz()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_SprawozdanieWiersz");
				this.setExtendedSelectCommand(this.selectCommand, NameFactory.ad_SprawozdanieWiersz.ID);
			}
		}
	}
}
