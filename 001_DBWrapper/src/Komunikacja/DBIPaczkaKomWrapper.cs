using Velletec.Library.DbWrapper;

namespace DBWrapper.Komunikacja
{
	/// <summary>
	/// The rows of kom_Dane; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBIPaczkaKomWrapper : AbstractMSSQLWrapper
	{
		public DBIPaczkaKomWrapper()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("kom_Dane");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
