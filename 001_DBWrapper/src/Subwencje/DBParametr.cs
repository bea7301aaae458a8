using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_ParametrDefinicja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBParametr : AbstractMSSQLWrapper
	{
		public DBParametr()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_ParametrDefinicja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
