using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Uchwaly
{
	/// <summary>
	/// The rows of uch_ZaleznoscDokumentow; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBDokumentZwiazany : AbstractMSSQLWrapper
	{
		public DBDokumentZwiazany()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("uch_ZaleznoscDokumentow");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				// The documents that refine the document (they name it as the one they relate to).
				SqlCommand cmd = new SqlCommand(@"SELECT p.* FROM uch_Plan p INNER JOIN uch_ZaleznoscDokumentow z ON z.zdt_Dokument_pl_ID = p.pl_ID
					WHERE z.zdt_DokumentZwiazany_pl_ID = @pl_ID ORDER BY p.pl_DataWejscia, p.pl_Kolejnosc");
				cmd.Parameters.Add("@pl_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("PodajDokumentyUszczegolawiajace", cmd, "pl_ID");
			}
		}
	}
}
