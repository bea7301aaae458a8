using System.Data;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The supplementary information entries (ad_SlownikUzupelnien); a NULL identifier selects them
	/// all, and changed rows are saved by the commands the library builds from the table.
	/// </summary>
	public class DBSlownikUzupelnien : AbstractMSSQLWrapper
	{
		public DBSlownikUzupelnien()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_SlownikUzupelnien");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}

		/// <summary>
		/// Saves the entry of the package importer over the one of its id, or adds it.
		/// </summary>
		public void Dodaj(DataRow dr)
		{
			this.setCustomCommand("Dodaj", WierszImportu.Polecenie("ad_SlownikUzupelnien", NameFactory.ad_SlownikUzupelnien.ID, dr));
			this.executeNonQuery("Dodaj", WierszImportu.Parametry(dr));
		}
	}
}
