using Velletec.Library.DbWrapper;

namespace DBWrapper.Uchwaly
{
	/// <summary>
	/// The rows of uch_PozycjaInformatora; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBPozycjaInformatora : AbstractMSSQLWrapper
	{
		public DBPozycjaInformatora()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("uch_PozycjaInformatora");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
