/*
 * Finds the debt forecast template that applies to a given year, using a custom scalar command on
 * uch_ProgDlWzorzec.
 */
using System.Data;
using System.Data.SqlClient;

using Velletec.Library.DbWrapper;
using Velletec.Library.KeysGenerator;

namespace DBWrapper.Uchwaly {
	public class DBPrognozaDluguWzorzec : AbstractMSSQLWrapper {

		#region constants
		private const string PODAJ_WZORZEC_NA_ROK = "PodajWzorzecNaRok";
		#endregion

		#region constructor
		public DBPrognozaDluguWzorzec() : base() {
			selectCommand = createSelectCommand("uch_ProgDlWzorzec");
			// A template matches when its range covers the year, and a null pdw_RokDo leaves the
			// range open. For @rok = 2015, a template with RokOd 2010 and RokDo null matches,
			// while one with RokOd 2016 does not.
			string sql = @"SELECT pdw_ID
							FROM uch_ProgDlWzorzec
							WHERE (pdw_RokOd <= @rok) AND (pdw_RokDo >= @rok OR
							pdw_RokDo IS NULL)";
			setCustomCommand(PODAJ_WZORZEC_NA_ROK, new SqlCommand(sql));
			attachParameterToCustomCommand(PODAJ_WZORZEC_NA_ROK, new SqlParameter("@rok", SqlDbType.Int));
		}
		#endregion

		#region methods
		/// <summary>
		/// Pobiera wzorzec który obowi¹zuje dla okreœlonego roku.
		/// </summary>
		/// <param name="rok">rok, dla którego szukany jest wzorzec</param>
		/// <returns>identyfikator wzorca</returns>
		public object PodajWzorzecNaRok(int rok){
			attachParameterValueToCustomCommand(PODAJ_WZORZEC_NA_ROK,"@rok",rok);
			return executeScalar(PODAJ_WZORZEC_NA_ROK);
		}
		#endregion
	}
}
