using Velletec.Library.DbWrapper;

namespace DBWrapper.Analiza
{
	/// <summary>
	/// The rows of ma_Parametr; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBParametr : AbstractMSSQLWrapper
	{
		public DBParametr()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ma_Parametr");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
