using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_AlgorytmParametr; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBAlgorytmParametr : AbstractMSSQLWrapper
	{
		public DBAlgorytmParametr()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_AlgorytmParametr");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
