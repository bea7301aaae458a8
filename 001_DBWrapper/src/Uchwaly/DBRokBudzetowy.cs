using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Uchwaly {

	/// <summary>
	/// abstrakcja dostêpu do danych rok budzetowego
	/// </summary>
	public class DBRokBudzetowy : AbstractMSSQLWrapper {

		#region constants

		/// <summary>
		/// nazwa komendy pobierania ostatniego roku budzetowego 
		/// </summary>
		private const string PODAJ_OSTATNI_ROK = "podajOstatniRok";

		/// <summary>
		/// nazwa komendy pobierania roku budzetowego na podstawie roku
		/// </summary>
		private const string PODAJ_ROK = "podajRok";


		/// <summary>
		/// nazwa komendy do sprawdzania istnienia roku budzetowego 
		/// </summary>
		private const string CZY_ISTNIEJE_GUID = "CzyRokBudzetowyIstniejeGuid";


		#endregion

		#region constructors
		/// <summary>
		/// Key column rb_ID; the default extended select lists years newest first.
		/// </summary>
		public DBRokBudzetowy() {

			config.PrimaryKeyColumnName = "rb_ID";

			selectCommand = this.createSelectCommand("uch_RokBudzetowy");

			setExtendedSelectCommand(new SqlCommand(@"select * from uch_RokBudzetowy order by rb_rok desc;"), "rb_ID");
			setExtendedSelectCommand(PODAJ_ROK, new SqlCommand(@"select * from uch_RokBudzetowy where rb_rok=@rok"), "rb_ID");

			attachParametersToExtendedCommand(PODAJ_ROK, new SqlParameter[] { new SqlParameter("@rok", SqlDbType.Int) });

			setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [uch_RokBudzetowy] WHERE [rb_ID] = @rb_ID"));

			setCustomCommand(PODAJ_OSTATNI_ROK, new SqlCommand("select max(rb_rok) from uch_RokBudzetowy"));

			setExtendedSelectCommand(CZY_ISTNIEJE_GUID, new SqlCommand("select count(*) from uch_RokBudzetowy where rb_ID = @rb_ID"));
			attachParametersToExtendedCommand(CZY_ISTNIEJE_GUID, new SqlParameter[] { new SqlParameter("@rb_ID", SqlDbType.UniqueIdentifier) });
		}
		#endregion methods

		#region methods

		/// <summary>
		/// Pobiera tabelê przypisan¹ danemu rokowi
		/// </summary>
		/// <param name="rok">rok dla którego pobieramy danane</param>
		/// <returns>Datatable</returns>
		public DataTable GetTable(int rok) {
			attachParameterToExtendedCommand(PODAJ_ROK, "@rok", rok);
			return GetExtendedTable(PODAJ_ROK);
		}

		/// <summary>
		/// Pobiera najnowszy rok budzetowy wpisany do bazy danych
		/// </summary>
		/// <returns>numer roku</returns>
		public int PodajOstatniRok() {
			// MAX over an empty table returns DBNull; then 2004.
			object res = executeScalar(PODAJ_OSTATNI_ROK);
			if (res == null || res is DBNull)
				return 2004;
			return (int)res;

		}

		/// <summary>
		/// Funkcja u¿ywana podczas próby usuniêcia roku budzetowego.
		/// </summary>
		/// <param name="id">id roku budzetowego, który ma zostaæ usuniêty</param>
		/// <returns>kod operacji</returns>
		public ReturnCode UsunRok(Guid id) {
			// Deletion happens only when no document refers to the year; otherwise the table is
			// untouched and IstniejaPowiazaneDokumenty is returned.
			ReturnCode code = ReturnCode.Ok;
			code = ReturnCode.Ok;
			//Sprawdzamy czy przypisany jest do jakiegoœ dokumentu
			DBDokument dbDocument = new DBDokument();
			if (dbDocument.SprawdzCzyRokBudzetowyPowiazany(id)) {
				code = ReturnCode.IstniejaPowiazaneDokumenty;
			} else {
				//usuwamy
				SqlParameter param = new SqlParameter("@rb_ID", id);
				attachParameterToCustomCommand("usuniecie", param);
				executeNonQuery("usuniecie");
			}
			return code;
		}

		/// <summary>
		/// Kody odpowiedzi dotycz¹cy rokow budzetowych
		/// </summary>
		public enum ReturnCode {
			Ok = 0,
			IstniejaPowiazaneDokumenty,
			Nie,
			Success = Ok,
			RowInUse = IstniejaPowiazaneDokumenty
		}

		/// <summary>
		/// Sprawdzamy czy istnieje rok budzetowy. 
		/// </summary>
		/// <param name="rb_ID">wartoœæ GUID do sprawdzenia</param>
		/// <returns>false - je¿eli nie istnieje, wpp true</returns>
		public bool CzyRokBudzetowyIstniejeGuid(Guid rb_ID) {
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add(new SimpleParameter("rb_ID", rb_ID));

			try {
				// Uses an extended table for a count; the single cell holds the number of rows
				// with this rb_ID.
				if (Convert.ToInt32(GetExtendedTable(pc, CZY_ISTNIEJE_GUID).Rows[0][0]) == 0) {
					return false;
				} else {
					return true;
				}
			} catch (Exception e) {
				throw e;
			}
		}
		#endregion methods
	}
}
