using Velletec.Library.DbWrapper;

namespace DBWrapper.Uchwaly
{
	/// <summary>
	/// The rows of ad_Tytul; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBTytul : AbstractMSSQLWrapper
	{
		public DBTytul()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_Tytul");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
