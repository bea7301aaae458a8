using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_AlgorytmDefinicja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBAlgorytm : AbstractMSSQLWrapper
	{
		public DBAlgorytm()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_AlgorytmDefinicja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
