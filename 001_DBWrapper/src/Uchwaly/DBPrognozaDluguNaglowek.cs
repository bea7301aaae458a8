/*
 * Wraps the uch_PrognozaDluguNaglowek header table with a base select and a count-based existence
 * check. Its two position queries are handed to a new DBPrognozaDluguPozycja on each call, and the
 * second overload fills a table the caller supplies.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Velletec.Library.DbWrapper;
using Velletec.Library.KeysGenerator;

namespace DBWrapper.Uchwaly {
	public class DBPrognozaDluguNaglowek : AbstractMSSQLWrapper {
		private const string SPRAWDZ_CZY_ISTNIEJE_DOKUMENT = "SprawdzCzyIstniejeDokument";

		public DBPrognozaDluguNaglowek() {
			createCommands();
		}

		#region methods
		private void createCommands() {
			selectCommand = createSelectCommand("uch_PrognozaDluguNaglowek");
			string sql="select count(*) from uch_PrognozaDluguNaglowek where pdn_ID = @dokumentID";
			setCustomCommand(SPRAWDZ_CZY_ISTNIEJE_DOKUMENT, new SqlCommand(sql));
			attachParameterToCustomCommand(SPRAWDZ_CZY_ISTNIEJE_DOKUMENT, new SqlParameter("@dokumentID", SqlDbType.UniqueIdentifier));
		}
		#endregion

		/// <summary>
		/// A new position wrapper is created per call, so this header wrapper holds no position
		/// state of its own.
		/// </summary>
		public DataTable PodajTablePozycjiDlaNaglowka(Guid NaglowekID, Guid wzorzecID) {
			DBPrognozaDluguPozycja dbPozycja = new DBPrognozaDluguPozycja();
			return dbPozycja.PodajTablePozycjiDlaNaglowka(NaglowekID, wzorzecID);
		}

		public DataTable PodajTablePozycjiDlaNaglowka(Guid naglowekID, Guid wzorzecID, DataTable table){
			DBPrognozaDluguPozycja dbPozycja = new DBPrognozaDluguPozycja();
			return dbPozycja.PodajTablePozycjiDlaNaglowka(naglowekID, wzorzecID, table);
		}

		public bool SprawdzCzyIstniejeDokument(Guid id) {
			SimpleParameterCollection spc = new SimpleParameterCollection();
			spc.Add("dokumentID", id);
			// count(*) comes back as an int, and any non-zero count converts to true: 1 gives true
			// and 0 gives false.
			return Convert.ToBoolean((int)executeScalar(SPRAWDZ_CZY_ISTNIEJE_DOKUMENT, spc));
		}
	}
}
