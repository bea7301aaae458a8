/*
 * Reads and writes rows of the ad_Dzial table through the command registry inherited from the base
 * class. The constructor builds every SQL command once and registers it under a name. The public
 * methods then run those commands by name. Each SELECT includes the fragment returned by
 * GetWystepujeWTypieJednostki. PodajDzialyHierarchicznie joins two query results into a
 * parent/child DataRelation on ConstID. Dodaj copies a DataRow into the parameters of an
 * update-or-insert command and executes it.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	public class DBDzial : DBWystepujeWTypieJednostki
	{
		private const string LISTA_DZIALOW_DANEGO_ROZPORZADZENIA = "ListaDzialowDanegoRozporzadzenia";
		private const string DZIAL_O_PODANYM_SYMBOLU = "DzialOPodanymSymbolu";

		private const string LISTA_DZIALOW_Z_NAJNOWSZA_DATA = "ListaDzialowZNajnowszaData";
		private const string LISTA_DZIALOW_BEZ_NAJNOWSZEJ_DATY = "ListaDzialowBezNajnowszejDaty";

		private const string DODAJ_DZIAL = "DodajDzial";

		public DBDzial()
		{
			// The fragment is placed between "SELECT" and the column list of every query below, so
			// whatever it returns must be valid SQL in that position; an empty string gives a
			// plain "SELECT dz.*".
			string wystepujeWTypieJednostki = "";
			wystepujeWTypieJednostki = this.GetWystepujeWTypieJednostki("ad_Dzial", "ad_dz", "dz_ID", "dz_WystepujeWTypieJednostki", "dz");

			this.selectCommand = this.createSelectCommand("ad_Dzial");
			// The "@id IS NULL" alternative makes the filter optional: a null id returns every
			// section row.
			this.selectCommand.CommandText = "SELECT" + wystepujeWTypieJednostki + " dz.* FROM ad_Dzial dz WHERE (dz.dz_ID=@id OR @id IS NULL)";

			string tmpSelectString = "SELECT" + wystepujeWTypieJednostki + " dz.* FROM ad_Dzial dz WHERE dz.dz_rozp_ID = @dz_rozp_ID";
			this.setExtendedSelectCommand(LISTA_DZIALOW_DANEGO_ROZPORZADZENIA, new SqlCommand(tmpSelectString), DBWrapper.NameFactory.ad_Dzial.ID);

			// The same SqlCommand object is registered a second time as an extended command under
			// "defaultExtendedAdapter".
			this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand, DBWrapper.NameFactory.ad_Dzial.ID);
			
			// Either filter is skipped when its parameter is NULL. TOP 1 combined with ORDER BY
			// dz_DataOd DESC keeps only the match with the latest DataOd, so of two rows with the
			// same symbol, the one starting later wins.
			tmpSelectString = "SELECT" + wystepujeWTypieJednostki + " TOP 1 * FROM ad_Dzial dz WHERE (dz.dz_rozp_ID = @dz_rozp_ID OR @dz_rozp_ID IS NULL) AND (dz.dz_Symbol = @dz_Symbol OR @dz_Symbol IS NULL) ORDER BY dz.dz_DataOd DESC";
			this.setExtendedSelectCommand(DZIAL_O_PODANYM_SYMBOLU, new SqlCommand(tmpSelectString), DBWrapper.NameFactory.ad_Dzial.ID);
			// PodajDzial leaves these parameters out for Guid.Empty or a null symbol; the IS NULL
			// branches in the query are what let a filter drop out.
			this.attachParametersToExtendedCommand(DZIAL_O_PODANYM_SYMBOLU, new SqlParameter("@dz_rozp_ID", System.Data.SqlDbType.UniqueIdentifier));
			this.attachParametersToExtendedCommand(DZIAL_O_PODANYM_SYMBOLU, new SqlParameter("@dz_Symbol", System.Data.SqlDbType.NVarChar));

			// The correlated subquery keeps, for each dz_ConstID, the row or rows whose dz_DataOd
			// equals the group maximum. For a ConstID with rows dated d1 < d2, only the d2 row
			// appears here. The inner join drops sections with no matching ad_Rozporzadzenie row.
			tmpSelectString = "SELECT" + wystepujeWTypieJednostki + " dz.*, r.rozp_DziennikUstaw FROM ad_Dzial dz INNER JOIN ad_Rozporzadzenie r ON (dz_rozp_ID = rozp_ID) WHERE dz_DataOd  = (SELECT MAX(dz_DataOd) FROM ad_dzial dd WHERE dz.dz_ConstID = dd.dz_ConstID)";
			this.setExtendedSelectCommand(LISTA_DZIALOW_Z_NAJNOWSZA_DATA, new SqlCommand(tmpSelectString), DBWrapper.NameFactory.ad_Dzial.ID);

			// This is the complement of the previous query, so the d1 row from that example lands
			// here. A row with NULL dz_DataOd appears in neither list, because both = and !=
			// against NULL are unknown.
			tmpSelectString = "SELECT" + wystepujeWTypieJednostki + " dz.*, r.rozp_DziennikUstaw FROM ad_Dzial dz INNER JOIN ad_Rozporzadzenie r ON (dz_rozp_ID = rozp_ID) WHERE dz_DataOd  != (SELECT MAX(dz_DataOd) FROM ad_dzial dd WHERE dz.dz_ConstID = dd.dz_ConstID)";
			this.setExtendedSelectCommand(LISTA_DZIALOW_BEZ_NAJNOWSZEJ_DATY, new SqlCommand(tmpSelectString), DBWrapper.NameFactory.ad_Dzial.ID);

			// A single batch updates the row when dz_ID already exists and otherwise inserts it,
			// so the same command serves both new and edited sections.
			SqlCommand customSqlCommand = new SqlCommand(@"
                IF EXISTS (SELECT * FROM ad_Dzial where dz_ID = @dz_ID)
                    BEGIN
                    UPDATE ad_Dzial
                        SET
                        dz_ID = @dz_ID,
                        dz_ConstID = @dz_ConstID,
                        dz_Symbol = @dz_Symbol ,
                        dz_Tekst = @dz_Tekst ,
                        dz_Uwagi = @dz_Uwagi ,
                        dz_Wersja = @dz_Wersja ,
                        dz_DataOd = @dz_DataOd ,
                        dz_DataDo = @dz_DataDo ,
                        dz_rozp_ID = @dz_rozp_ID ,
                        dz_Atrybut = @dz_Atrybut ,
                        dz_WystepujeWTypieJednostki = @dz_WystepujeWTypieJednostki                    
                    WHERE dz_ID = @dz_ID
                    END
                ELSE
                    BEGIN
                    INSERT INTO ad_Dzial
                               (dz_ID,dz_ConstID,dz_Symbol,dz_Tekst,dz_Uwagi,dz_Wersja,dz_DataOd,
                                dz_DataDo,dz_rozp_ID,dz_Atrybut,dz_WystepujeWTypieJednostki)
                    VALUES
                               (@dz_ID,@dz_ConstID,@dz_Symbol,@dz_Tekst,@dz_Uwagi,@dz_Wersja,@dz_DataOd,
                                @dz_DataDo,@dz_rozp_ID,@dz_Atrybut,@dz_WystepujeWTypieJednostki)
                    END");
			customSqlCommand.Parameters.Add("@dz_ID", System.Data.SqlDbType.UniqueIdentifier);
			customSqlCommand.Parameters.Add("@dz_ConstID", System.Data.SqlDbType.UniqueIdentifier);
			customSqlCommand.Parameters.Add("@dz_Symbol", System.Data.SqlDbType.VarChar);
			customSqlCommand.Parameters.Add("@dz_Tekst", System.Data.SqlDbType.NVarChar);
			customSqlCommand.Parameters.Add("@dz_Uwagi", System.Data.SqlDbType.NText);
			customSqlCommand.Parameters.Add("@dz_Wersja", System.Data.SqlDbType.Int);
			customSqlCommand.Parameters.Add("@dz_DataOd", System.Data.SqlDbType.DateTime);
			customSqlCommand.Parameters.Add("@dz_DataDo", System.Data.SqlDbType.DateTime);
			customSqlCommand.Parameters.Add("@dz_rozp_ID", System.Data.SqlDbType.UniqueIdentifier);
			customSqlCommand.Parameters.Add("@dz_Atrybut", System.Data.SqlDbType.BigInt);
			customSqlCommand.Parameters.Add("@dz_WystepujeWTypieJednostki", System.Data.SqlDbType.BigInt);

			this.setCustomCommand(DODAJ_DZIAL, customSqlCommand);
		}

		/// <summary>
		/// Returns at most one row, because of TOP 1. Passing Guid.Empty or null widens the search
		/// to every decree or every symbol.
		/// </summary>
		public DataTable PodajDzial(Guid rozporzadzenieID, string symbol)
		{
			SimpleParameterCollection parameters = new SimpleParameterCollection();
			if (rozporzadzenieID != Guid.Empty)
				parameters.Add("dz_rozp_ID", rozporzadzenieID);
			if (symbol != null)
				parameters.Add("dz_Symbol", symbol);

			return base.GetExtendedTable(parameters, DZIAL_O_PODANYM_SYMBOLU);
		}

		public DataTable PodajDzialyZNajnowszaData()
		{
			return base.GetExtendedTable(LISTA_DZIALOW_Z_NAJNOWSZA_DATA);
		}

		public DataTable PodajDzialyBezNajnowszejDaty()
		{
			return base.GetExtendedTable(LISTA_DZIALOW_BEZ_NAJNOWSZEJ_DATY);
		}

		/// <summary>
		/// Both tables are placed in one new DataSet so that a relation can link them. Passing
		/// false for createConstraints means parent ConstID values need not be unique and child
		/// rows need not have a parent. Callers get older versions through
		/// GetChildRows("DzialyHierarchicznie") on rows of the returned table.
		/// </summary>
		public DataTable PodajDzialyHierarchicznie()
		{
			DataSet ds = new DataSet();
			DataTable NowszeMapUstaw = PodajDzialyZNajnowszaData();
			DataTable PoprzednieMapUstaw = PodajDzialyBezNajnowszejDaty();
			ds.Tables.Add(NowszeMapUstaw);
			ds.Tables.Add(PoprzednieMapUstaw);

			DataRelation relation = new DataRelation("DzialyHierarchicznie", NowszeMapUstaw.Columns[DBWrapper.NameFactory.ad_Dzial.ConstID], PoprzednieMapUstaw.Columns[DBWrapper.NameFactory.ad_Dzial.ConstID], false);
			ds.Relations.Add(relation);

			return NowszeMapUstaw;
		}

		/// <summary>
		/// The Guid columns are parsed from ToString, so a DBNull value yields an empty string and
		/// new Guid throws FormatException. Convert.ToInt32 and Convert.ToInt64 throw on DBNull. A
		/// DBNull Uwagi is stored as an empty string rather than NULL.
		/// </summary>
		public void Dodaj(DataRow dr)
		{
			base.attachParameterValueToCustomCommand(DODAJ_DZIAL, "@dz_ID", new Guid(dr[DBWrapper.NameFactory.ad_Dzial.ID].ToString()));
			base.attachParameterValueToCustomCommand(DODAJ_DZIAL, "@dz_ConstID", new Guid(dr[DBWrapper.NameFactory.ad_Dzial.ConstID].ToString()));
			base.attachParameterValueToCustomCommand(DODAJ_DZIAL, "@dz_Symbol", dr[DBWrapper.NameFactory.ad_Dzial.Symbol].ToString());
			base.attachParameterValueToCustomCommand(DODAJ_DZIAL, "@dz_Tekst", dr[DBWrapper.NameFactory.ad_Dzial.Tekst].ToString());
			base.attachParameterValueToCustomCommand(DODAJ_DZIAL, "@dz_Uwagi", dr[DBWrapper.NameFactory.ad_Dzial.Uwagi].ToString());
			base.attachParameterValueToCustomCommand(DODAJ_DZIAL, "@dz_Wersja", Convert.ToInt32(dr[DBWrapper.NameFactory.ad_Dzial.Wersja]));
			base.attachParameterValueToCustomCommand(DODAJ_DZIAL, "@dz_DataOd", Convert.ToDateTime(dr[DBWrapper.NameFactory.ad_Dzial.DataOd]));
			// DataDo is the only column for which DBNull is translated into a database NULL.
			if (!(dr[DBWrapper.NameFactory.ad_Dzial.DataDo] is DBNull))
			{
				base.attachParameterValueToCustomCommand(DODAJ_DZIAL, "@dz_DataDo", Convert.ToDateTime(dr[DBWrapper.NameFactory.ad_Dzial.DataDo]));
			}
			else
			{
				// SqlDateTime.Null writes NULL, which leaves the period without an end date.
				base.attachParameterValueToCustomCommand(DODAJ_DZIAL, "@dz_DataDo", System.Data.SqlTypes.SqlDateTime.Null);
			}
			base.attachParameterValueToCustomCommand(DODAJ_DZIAL, "@dz_rozp_ID", new Guid(dr[DBWrapper.NameFactory.ad_Dzial.rozp_ID].ToString()));
			base.attachParameterValueToCustomCommand(DODAJ_DZIAL, "@dz_Atrybut", Convert.ToInt64(dr[DBWrapper.NameFactory.ad_Dzial.Atrybut]));
			base.attachParameterValueToCustomCommand(DODAJ_DZIAL, "@dz_WystepujeWTypieJednostki", Convert.ToInt64(dr[DBWrapper.NameFactory.ad_Dzial.WystepujeWTypieJednostki]));
			// Runs the upsert with the values attached above; rows are written one per call.
			base.ExecuteNonQuery(DODAJ_DZIAL);
		}
	}
}
