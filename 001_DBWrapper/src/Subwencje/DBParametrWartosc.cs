using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_ParametrWartosc; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBParametrWartosc : AbstractMSSQLWrapper
	{
		public DBParametrWartosc()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_ParametrWartosc");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
