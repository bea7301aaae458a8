/*
 * Reads WPI position rows for one document, narrowed to a single attachment type chosen by the
 * calling method. The constructor registers one extended select that joins uch_WPIPozycja to
 * uch_Pozycja and filters on both @dokumentID and @zalacznikID. The two public methods differ only
 * in the fixed type GUID they add before running that same command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Uchwaly {
	public class DBPozycjeWPI : AbstractMSSQLWrapper {

		const string POBIERZ_POZYCJE_WPI_DLA_DOKUMENTU = "PobierzPozycjeWPIDlaDokumentu";

		public DBPozycjeWPI() {
			selectCommand = createSelectCommand("uch_WPIPozycja");
			string sql = @"SELECT 
								-- uch_WPIPozycja.*
							wpip_ID,wpip_poz_ID, wpip_Rok, wpip_Zrodlo_slo_ID,wpip_zfi_ID,  wpip_Wartosc
							FROM uch_WPIPozycja INNER JOIN
							uch_Pozycja ON uch_WPIPozycja.wpip_poz_ID = uch_Pozycja.poz_ID
							WHERE (uch_Pozycja.poz_pl_ID = @dokumentID
							AND poz_typ_slo_ID = @zalacznikID)";
			setExtendedSelectCommand(POBIERZ_POZYCJE_WPI_DLA_DOKUMENTU, new SqlCommand(sql));
			attachParametersToExtendedCommand(POBIERZ_POZYCJE_WPI_DLA_DOKUMENTU, new SqlParameter[] { new SqlParameter("@dokumentID", SqlDbType.UniqueIdentifier) });
			attachParametersToExtendedCommand(POBIERZ_POZYCJE_WPI_DLA_DOKUMENTU, new SqlParameter[] { new SqlParameter("@zalacznikID", SqlDbType.UniqueIdentifier) });

		}

		/// <summary>
		/// The caller's collection must already carry dokumentID. This method adds zalacznikID to
		/// that same collection, so the collection passed in is changed by the call.
		/// </summary>
		public DataTable PodajPozycjeWpiDlaDokumentu(SimpleParameterCollection spc) {
			// W tym wypadku załącznikIE są określone na sztywno
			// 136D3863-EEFC-4D8B-BAD3-63B982E1A659
			spc.Add("zalacznikID", new Guid("{136D3863-EEFC-4D8B-BAD3-63B982E1A659}"));
			return GetExtendedTable(spc, POBIERZ_POZYCJE_WPI_DLA_DOKUMENTU);
		}

		public DataTable PodajPozycjeUnijnegoDlaDokumentu(SimpleParameterCollection spc) {
			// W tym wypadku załącznikIE są określone na sztywno
			// 3A35C647-45DE-4122-A8E5-9972914DB15F
			spc.Add("zalacznikID", new Guid("{3A35C647-45DE-4122-A8E5-9972914DB15F}"));
			return GetExtendedTable(spc, POBIERZ_POZYCJE_WPI_DLA_DOKUMENTU);
		}
	}
}
