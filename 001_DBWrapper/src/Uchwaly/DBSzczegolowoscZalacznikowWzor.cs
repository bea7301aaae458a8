/*
 * Reads attachment detail templates from uch_SzczegolowoscZalacznikowWzor. They come either
 * filtered by the full-detail flag through the unnamed extended select, or as a named list with
 * category and attachment names.
 */
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Uchwaly {
	public class DBSzczegolowoscZalacznikowWzor : AbstractMSSQLWrapper {


		#region constructors
		public DBSzczegolowoscZalacznikowWzor()
			: base() {
			primaryKeyColumnName = "zw_ID";

			selectCommand = createSelectCommand("uch_SzczegolowoscZalacznikowWzor");
			// The INNER JOIN drops templates whose zw_Zalacznik_slo_ID has no ad_Slownik row.
			string sql = @"select *, ad_Slownik.slo_WartoscBitowa
						FROM  uch_SzczegolowoscZalacznikowWzor inner join ad_Slownik on slo_ID = zw_Zalacznik_slo_ID
                        where  zw_UchwalyPelnaSzczegolowosc = @CzyPelnaSzczeg ";

			setExtendedSelectCommand(new SqlCommand(sql), "zw_ID");
			attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter[] { new SqlParameter("@CzyPelnaSzczeg", SqlDbType.Bit) });

			// ad_Slownik is joined twice under two aliases to name both the category and the
			// attachment. Ordering by the bit descending puts full-detail templates (1) before the
			// rest (0), then sorts by category order and attachment order.
			sql = @"select zw_ID,zw_UchwalyPelnaSzczegolowosc, nadkategoria.slo_Nazwa nadkategoria, zalacznik.slo_Nazwa zalacznik,
                        zw_DostepneKolumny,zw_DomyslneKolumny,zw_WymaganeKolumny,zw_DopuszczalneKolumny
						FROM  uch_SzczegolowoscZalacznikowWzor  
						INNER JOIN ad_Slownik nadkategoria on zw_Nadkategoria_slo_ID=nadkategoria.slo_ID
						INNER JOIN ad_Slownik zalacznik on zw_Zalacznik_slo_ID=zalacznik.slo_ID

                        order by uch_SzczegolowoscZalacznikowWzor.zw_UchwalyPelnaSzczegolowosc desc, nadkategoria.slo_Kolejnosc, zalacznik.slo_Kolejnosc
                      ";
			setExtendedSelectCommand("lista", new SqlCommand(sql), "zw_ID");

		}
		#endregion methods

		public DataTable PodajListe() {
			return GetExtendedTable("lista", false);
		}


		public DataTable PodajTabele(bool dlaUkladuPelnejSzczegolowosc) {

			SimpleParameterCollection spc;
			spc = new SimpleParameterCollection();
			// The bool is bound to the Bit parameter @CzyPelnaSzczeg, so true returns only
			// full-detail templates and false only the others.
			spc.Add(new SimpleParameter("CzyPelnaSzczeg", dlaUkladuPelnejSzczegolowosc));
			return GetExtendedTable(spc, false);
		}

	}
}
