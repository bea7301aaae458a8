/*
 * Reads entries of the uch_czRegulacyjnaSlownik dictionary together with their type and
 * meta-dictionary names.
 */
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Uchwaly {
	/// <summary>
	/// abstrakcja dostêpu do danych s³ownika upowa¿nieñ
	/// </summary>
	public class DBSlownikUpowaznien : AbstractMSSQLWrapper {

		#region constructors
		public DBSlownikUpowaznien() {
			selectCommand = createSelectCommand("uch_czRegulacyjnaSlownik");
			// The LEFT OUTER JOINs keep entries whose type or meta-dictionary ID has no match,
			// returning null names for them. A null @id returns all entries.
			setExtendedSelectCommand(new SqlCommand(@"	SELECT  crs_ID, crs_nazwa, crs_DataOd, crs_DataDo, 
															mslo_Nazwa, slo_Nazwa, crs_Typ_slo_ID, crs_mslo_ID
															FROM uch_czRegulacyjnaSlownik LEFT OUTER JOIN
															ad_Slownik ON crs_Typ_slo_ID = slo_ID LEFT OUTER JOIN
															ad_MetaSlownik ON crs_mslo_ID = mslo_ID
															WHERE crs_ID = @id or @id IS NULL"), "crs_ID");
			// The unnamed extended select above is addressed here by the name
			// defaultExtendedAdapter.
			attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter[] { new SqlParameter("@id", SqlDbType.UniqueIdentifier) });
		}


		#endregion methods
	}
}
