using System;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of one part of a report; each wrapper registers the command "usuniecie" that
	/// deletes the lines of a report (@spr_ID).
	/// </summary>
	public abstract class DBAbstractPozycjeSprawozdania : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		protected DBAbstractPozycjeSprawozdania() : base()
		{
		}

		public void Usun(Guid spr_id)
		{
			this.attachParameterToCustomCommand("usuniecie", new SqlParameter("@spr_ID", spr_id));
			this.executeNonQuery("usuniecie");
		}
	}
}
