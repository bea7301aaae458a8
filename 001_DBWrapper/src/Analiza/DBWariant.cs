using Velletec.Library.DbWrapper;

namespace DBWrapper.Analiza
{
	/// <summary>
	/// The rows of ma_Wariant; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBWariant : AbstractMSSQLWrapper
	{
		public DBWariant()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ma_Wariant");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				// The names of the simulations the variants belong to.
				this.setExtendedSelectCommand("getSymulacje", new System.Data.SqlClient.SqlCommand(
					@"SELECT DISTINCT war_Symulacja FROM ma_Wariant WHERE war_Symulacja IS NOT NULL ORDER BY war_Symulacja"), null);
			}
		}
	}
}
