using System;
using Velletec.Library.DbWrapper;
using System.Security;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;

namespace DBWrapper.Komunikacja
{
	/// <summary>
	/// Klasa wspomagajca obsug list podpisw, ktre maj by zaadowane na 
	/// podpisywany dokument (wiadomo komunikacyjn).
	/// </summary>
	public class DBListaCertyfikatow : AbstractMSSQLWrapper 
	{
		/// <summary>
		/// Konstruktor
		/// </summary>
		public DBListaCertyfikatow() 
		{
			// Commands are built only when the wrapper has not already cached them for this type,
			// so later instances reuse the cached select.
			if (!isInCache())
			{
				selectCommand = createSelectCommand("kom_Podpisy");
			}
		}

		/// <summary>
		/// Pobiera podpis o podanym identyfikatorze. Jeli podpis nie istnieje w bazie, zwracany jest nowy wiersz z podanym identyfikatorem.
		/// </summary>
		/// <param name="id">Identyfikator podpisu</param>
		/// <returns>Wiersz podpisu</returns>
		public DataRow PobierzPodpis(Guid id)
		{
			DataTable result = GetItem(id);

			// A missing signature yields a new detached-from-database row carrying the requested
			// id, so saving it later inserts rather than updates.
			if (result.Rows.Count > 0)
				return result.Rows[0];
			else
			{
				DataRow row = result.NewRow();
				row["kpod_id"] = id;
				result.Rows.Add(row);
				return row;
			}
		}

		/// <summary>
		/// Zapisuje podpis w bazie danych
		/// </summary>
		/// <param name="podpis">Wiersz zawierajcy podpis</param>
		/// <returns>True - jeli zapisany pomylnie</returns>
		public bool ZapiszPodpis(DataRow podpis)
		{
			// Success means at least one row was affected by the wrapper's update.
			return UpdateRow(podpis) > 0;
		}
	}
}
