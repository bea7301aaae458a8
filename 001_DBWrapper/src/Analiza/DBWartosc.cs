using Velletec.Library.DbWrapper;

namespace DBWrapper.Analiza
{
	/// <summary>
	/// The rows of ma_WartoscProgowa; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBWartosc : AbstractMSSQLWrapper
	{
		public DBWartosc()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ma_WartoscProgowa");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
