using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_KwotaSubwencjiDefinicja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBKwotaSubwencjiDefinicja : AbstractMSSQLWrapper
	{
		public DBKwotaSubwencjiDefinicja()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_KwotaSubwencjiDefinicja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}
	}
}
