/*
 * Keeps a per-connection selection of units in the temp table #zaznaczoneJst and lists every unit
 * active on a dictionary date, with a Zaznacz flag taken from that selection. The constructor
 * creates the table and the commands; the select command left-joins the selection to set Zaznacz,
 * and the update command inserts or deletes selection rows as edited rows are saved. Bulk helpers
 * add or remove whole groups, types or all units, limited to #dostepneJst, which must already
 * exist on the same connection. Changing DataSlownika or CzyRokZDatySlownika runs odswiez, which
 * drops selections with no active version and moves the rest to their active version. testDB reads
 * the selection, and DBUstawienie reads ad_Ustawienie settings.
 */
using Microsoft.SqlServer.Server;

using System;
using System.Data;
using System.Windows;
using System.Data.SqlClient;
using Velletec.Library.UserAccess.Collections;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	public class jstSelectorDB : AbstractMSSQLWrapper
	{
		private DateTime _dataSlownika;
		private const string PODAJ_JEDNOSTKI_DLA_JST = "PodajJednostkiDlaJST";
        private const string SPRAWDZ_CZY_ISTNIEJA_TABELE_TYMCZASOWE = "SprawdzCzyIstniejaTabeleTymczasowe";

		public DateTime DataSlownika
		{
			get
			{
                return _dataSlownika;
			}
			set
			{
                _dataSlownika = value;
				// Realigns the selection with the new date at once, deleting or re-pointing rows
				// in #zaznaczoneJst.
				this.odswiez();
			}
		}

		/// <summary>
		/// When true, odswiez compares with datediff by year, so a unit active anywhere in the year
		/// of DataSlownika counts as active; only odswiez reads this flag, while the select and
		/// bulk-insert queries still compare by day.
		/// </summary>
		private bool _CzyRokZDatySlownika;
		public bool CzyRokZDatySlownika
		{
			get
			{
				return _CzyRokZDatySlownika;
			}
			set
			{
				_CzyRokZDatySlownika = value;
				this.odswiez();
			}
		}

		public jstSelectorDB( DateTime d)
		{
            // Sets the field rather than DataSlownika so that odswiez does not run before
            // CreateTempTable has made #zaznaczoneJst.
            _dataSlownika = d;
			CreateTempTable();
			createCommands();
            this.fillAfterUpdate = false;
		}

        /// <summary>
        /// Same query with atr 0, meaning no attribute filter.
        /// </summary>
        public DataTable PodajJednostkiDlaJST(Guid parent, DateTime dataSlownika, bool wgroku = false)
        {
            return PodajJednostkiDlaJST(parent, dataSlownika, 0, wgroku);
        }
        /// <summary>
        /// Pobiera jednostki podrzędne danej jednostki.
        /// </summary>
        /// <param name="parent">Id jednostki nadrzędnej</param>
        /// <param name="dataSlownika">Data aktywności jednostek</param>
        /// <param name="atr">Maska atrybutów jednostki; 0 oznacza jednostki o dowolnym atrybucie</param>
        /// <param name="wgroku">Czy pobierać jednostki aktywne w dowolnym dniu roku z daty słownika</param>
        public DataTable PodajJednostkiDlaJST(Guid parent, DateTime dataSlownika,long atr, bool wgroku = false)
        {
            var prms = new SimpleParameterCollection();
            prms.Add("parent", parent);
            // atr is passed only when non-zero; the query treats a null @atr as no filter and
            // otherwise keeps units sharing a bit with the mask, e.g. atr 6 keeps jst_Atrybut 4
            // because 4 & 6 = 4 > 0.
            if (atr != 0)
            {
                prms.Add("atr", atr);
            }
            // With wgroku the range is the whole calendar year of dataSlownika, 1 January to 31
            // December; otherwise it is that single day. The query keeps units whose DataOd is not
            // after dataKoniec and whose DataDo is not before dataStart or is null, so they are
            // active at some point in the range.
            if (wgroku)
            {
                prms.Add("dataStart", new DateTime(dataSlownika.Year, 1, 1));
                prms.Add("dataKoniec", new DateTime(dataSlownika.Year, 12, 31));
                return GetExtendedTable(prms, PODAJ_JEDNOSTKI_DLA_JST);
            }
            prms.Add("dataStart", dataSlownika);
            prms.Add("dataKoniec", dataSlownika);
            return GetExtendedTable(prms, PODAJ_JEDNOSTKI_DLA_JST);
        }

        public DataTable GetTable(DateTime dataSlownika)
		{
            // Stores the date without running odswiez, so the selection is not realigned; the
            // overridden GetTable then binds the date to @data.
            _dataSlownika = dataSlownika;
			return GetTable();
		}
        /// <summary>
        /// wrzuca do tabeli tymczasowej odpowiedzialnej za zapisywanie danych jednostki powi¹zane z grup¹ z parametru grupa
        /// </summary>
        /// <param name="grupa">grupa jednostek</param>
        public void DodajDoTempGrupeJst(Guid grupa)
        {
            // Inserts those group members that are also in #dostepneJst, whose ConstID is not yet
            // selected, and whose version is active on the dictionary date by day; the NOT IN
            // check keeps the insert from violating the primary key on jst_ConstId.
            const string sqlDodajDoTempGrupeJst = @"INSERT INTO #zaznaczoneJst
												(jst_ID, jst_ConstId)
												SELECT gjst_jst_ID, gjst_jst_ConstID
												FROM  ad_GrupaJst INNER JOIN
												#dostepneJst ON ad_GrupaJst.gjst_jst_ID = #dostepneJst.jst_ID
												WHERE (gjst_grp_ID = @gjst_grp_id) AND (NOT (gjst_jst_ConstID IN
												(SELECT jst_ConstId
												FROM #zaznaczoneJst))) AND (gjst_jst_ID IN
												((SELECT jst_ID	FROM  [dbo].[ad_Jednostka]
												WHERE datediff(d,jst_dataOd,@data) >= 0 
												AND (datediff(d,jst_dataDo,@data) <= 0 OR
												jst_dataDo IS NULL))))";
            // Runs on the select command's connection, because temp tables are visible only to the
            // session that created them.
            new SqlCommand(sqlDodajDoTempGrupeJst)
            {
                Parameters = { new SqlParameter("@gjst_grp_id", grupa),
			                    new SqlParameter("@data", this._dataSlownika)},
                Connection = this.selectCommand.Connection
                }.ExecuteNonQuery();
        }
        /// <summary>
        /// wrzuca do tabeli tymczasowej dostępne jednostki o danym typie
        /// </summary>
        /// <param name="typ">id typu jednostki ze słownika</param>
        public void DodajDoTempJstOTypie(Guid typ)
        {
            // Same filters as the group insert, but picks units by jst_typ_slo_ID instead of group
            // membership.
            const string sqlDodajDoTempJstOTypie = @"INSERT INTO #zaznaczoneJst(jst_ID, jst_ConstId)
												SELECT ad_Jednostka.jst_ID, ad_Jednostka.jst_ConstID
												FROM  ad_Jednostka INNER JOIN	#dostepneJst ON ad_Jednostka.jst_ID = #dostepneJst.jst_ID
												WHERE (jst_typ_slo_ID = @typ) AND (NOT (ad_Jednostka.jst_ConstID IN
												(SELECT jst_ConstId
												FROM #zaznaczoneJst))) AND (ad_Jednostka.jst_ID IN
												((SELECT jst_ID	FROM  [dbo].[ad_Jednostka]
												WHERE datediff(d,jst_dataOd,@data) >= 0 
												AND (datediff(d,jst_dataDo,@data) <= 0 OR
												jst_dataDo IS NULL))))";
            new SqlCommand(sqlDodajDoTempJstOTypie)
            {
                Parameters = { new SqlParameter("@typ", typ),
			                    new SqlParameter("@data", this._dataSlownika)},
                Connection = this.selectCommand.Connection
                }.ExecuteNonQuery();
        }
        /// <summary>
        /// wyrzuca z tabeli tymczasowej powi¹zania z dan¹ grupa
        /// </summary>
        /// <param name="grupa">grupa dla ktorej wszystkie jednostki maj¹ byæ wyrzucone z tabeli tymczasowej</param>
        public void UsunZTempGrupeJst(Guid grupa)
        {
            // Removes every selected unit whose ConstID belongs to the group, with no date or
            // #dostepneJst check; any error from the delete is ignored.
            var cmd = new SqlCommand(@"delete from #zaznaczoneJst where jst_ConstId in
												(SELECT gjst_jst_ConstID
												FROM  ad_GrupaJst
												WHERE (gjst_grp_ID = @gjst_grp_id))");
			cmd.Parameters.Add(new SqlParameter("@gjst_grp_id", grupa));
			cmd.Parameters.Add(new SqlParameter("@data", this._dataSlownika));
			cmd.Connection = this.selectCommand.Connection;
		    try
		    {
		        cmd.ExecuteNonQuery();
		    }
		    catch (Exception)
		    {
		        
		    }
		}

		public void UsunZTempJGlowna()
		{
            // Deletes from #dostepneJst, not from the selection: units whose ConstID matches a
            // user with a non-zero uz_Klucz stop being available to the bulk inserts. Errors are
            // discarded.
            var cmd = new SqlCommand(@"delete from #dostepneJst--#zaznaczoneJst
                                                     where jst_ID in
												        (                                                        
                                                        select     ad_Jednostka.jst_ID
                                                        from ad_Jednostka join ad_Uzytkownicy on jst_ConstID = uz_ConstID
                                                        where isnull(uz_Klucz,0)!= 0
                                                        )");
            cmd.Connection = this.selectCommand.Connection;
		    try
		    {
		        cmd.ExecuteNonQuery();
		    }
		    catch (Exception)
		    {
		    }
            
		}
        /// <summary>
        /// wrzuca do tabeli tymczasowej wszystkie jednostki z tablei dostepne
        /// </summary>
        public void DodajDoTempWsystkieJst()
        {
            // Selects every available unit active on the dictionary date that is not yet selected;
            // runs on _connection and passes any error on to the caller.
            const string sqlString = @"INSERT INTO #zaznaczoneJst
												(jst_ID, jst_ConstId)
												((SELECT     ad_Jednostka.jst_ID, ad_Jednostka.jst_ConstID
												FROM [dbo].[ad_Jednostka]INNER JOIN
												#dostepneJst ON ad_Jednostka.jst_ID = #dostepneJst.jst_ID
												WHERE (ad_Jednostka.jst_ConstID NOT IN (SELECT jst_ConstId FROM #zaznaczoneJst)) AND
												datediff(d,jst_dataOd,@data) >= 0 AND 
												(datediff(d,jst_dataDo,@data) <= 0 OR
                                                jst_dataDo IS NULL)))";
            try
            {
                new SqlCommand(sqlString)
                {
                    Parameters = { new SqlParameter("@data", this._dataSlownika) },
                    Connection = this._connection
                }.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// wyrzuca wszystkie jednostki z tabeli tymczasowej
        /// </summary>
        public void UsunZTempWszystkieJst()
		{
            // Clears the whole selection; errors reach the caller.
            const string sqlString = @"delete from #zaznaczoneJst";
			new SqlCommand(sqlString)
			{
				Connection = this.selectCommand.Connection
			}.ExecuteNonQuery();
		}

        /// <summary>
        /// sprawdza czy istniej¹ tabele tymczasowe
        /// </summary>
        public bool CzyIstniejaTabeleTymczasowe()
        {
            // object_id gives null when #zaznaczoneJst is not visible on this connection, and
            // ISNULL turns that into 0, which becomes false; an existing table has a non-zero id,
            // which gives true.
            return Convert.ToBoolean((int)executeScalar(SPRAWDZ_CZY_ISTNIEJA_TABELE_TYMCZASOWE));
        }

        public static int PodajLiczbeJO()
        {
            // Counts ad_Uzytkownicy rows with uz_Typ -1 and a null or zero uz_Klucz. Being static,
            // it opens its own connection from the factory's connection string, so it cannot see
            // this session's temp tables.
            const string query = @"
            select count(*) from ad_Uzytkownicy
            where  uz_Typ = -1 AND isnull(uz_Klucz,0)= 0";

            var select = new SqlCommand(query) { Connection = new SqlConnection(Velletec.Utils.ReportTool.DbWrapper.WrapperFactory.Instance.ConnectionString) };
            select.Connection.Open();
            int liczba = (int)select.ExecuteScalar();
            select.Connection.Close();
            return liczba;
        }

        public override int FillTable(DataTable table)
		{
			// Binds the current date just before filling, because the DataSlownika setter and
			// GetTable(DateTime) only update the field.
			selectCommand.Parameters["@data"].Value = this._dataSlownika;
			return base.FillTable(table);
		}
        /// <summary>
        /// ponownie pobiera dane dla ustawionej daty słownika
        /// </summary>
        public override int RefillTable(DataTable table)
        {
            selectCommand.Parameters["@data"].Value = this._dataSlownika;
            return base.RefillTable(table);
        }

        public override DataTable GetTable()
		{
			return GetTable(true);
		}

		/// <summary>
		/// Returns null if the base call throws. Zaznacz is made writable so rows can be ticked,
		/// and the update command turns those edits into inserts or deletes in #zaznaczoneJst.
		/// </summary>
		public override DataTable GetTable(bool acceptChanges)
		{
			DataTable res = null;
			selectCommand.Parameters["@data"].Value = this._dataSlownika;
            try
            {
                res = base.GetTable(acceptChanges);
                res.Columns["Zaznacz"].ReadOnly = false;
            }
            catch (Exception) { }
			return res;
		}
        /// <summary>
        /// usuwa z tabeli tymczasowej jednostki nieaktywne w dacie słownika
        /// i podmienia id pozostałych jednostek na wersje aktywne w tej dacie
        /// </summary>
        private void odswiez()
        {
            // With yy, datediff counts year boundaries, so a unit starting later in the same year
            // as @data gives 0 and passes the >= 0 test; with d, whole days are compared.
            string compareClause =  this._CzyRokZDatySlownika ? "yy" : "d";
            string wClause = @"datediff(" + compareClause + @", jst_dataOd, @data) >= 0
												AND(datediff(" + compareClause + @", jst_dataDo, @data) <= 0 OR
												jst_dataDo IS NULL)";
            // Step one drops selections whose ConstID has no version active under wClause; errors
            // are ignored and step two still runs.
            SqlCommand cmd = new SqlCommand(@"delete from #zaznaczoneJst where jst_ConstId NOT IN
												(SELECT jst_ConstID	FROM  [dbo].[ad_Jednostka]
												WHERE " + wClause + ")",
                                          this._connection);
            cmd.Parameters.Add(new SqlParameter("@data", this._dataSlownika));
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
            }
            // Step two handles selections whose jst_ID is not active: it swaps in the active
            // version of the same ConstID with the latest DataOd, which exists whenever step one
            // succeeded.
            cmd.CommandText = @"UPDATE #zaznaczoneJST
										SET jst_ID = (SELECT TOP 1 jst_ID FROM ad_Jednostka j
										WHERE j.jst_ConstID = #zaznaczoneJST.jst_ConstId AND 
												" + wClause + @"
										ORDER BY j.jst_DataOd DESC)
										WHERE jst_ID NOT IN
										(SELECT jst_ID
										FROM ad_Jednostka
										WHERE " + wClause + ")";
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {                
            }
        }
		private void createCommands()
		{
			// Lists each unit active on @data by day, together with its type name; the inner join
			// drops units without a matching ad_Slownik row. The left join to the selection sets
			// Zaznacz to 1 for selected ConstIDs, and changed starts at 0.
			SqlCommand selectCommand = new SqlCommand(
				@"SELECT Zaznacz = CASE #zaznaczoneJst.jst_ConstId WHEN ad_Jednostka.jst_ConstID THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END, ad_Jednostka.jst_ID,
                       ad_Jednostka.jst_ConstID, ad_Jednostka.jst_Nazwa, ad_Jednostka.jst_WK, ad_Jednostka.jst_PK, ad_Jednostka.jst_GK, ad_Jednostka.jst_KodGUS, 
                      ad_Jednostka.jst_KodMSWiA, ad_Slownik.slo_Nazwa AS jst_Typ, ad_Jednostka.jst_StareID, ad_Jednostka.jst_WojewodztwoNazwa, 
                      ad_Jednostka.jst_PowiatNazwa, ad_Jednostka.jst_PoprzedniaWersja_jst_ID, ad_Jednostka.jst_DataOd, 
                      ad_Jednostka.jst_DataDo, Convert(bit,0) as changed
						FROM ad_Jednostka INNER JOIN
                      ad_Slownik ON ad_Jednostka.jst_Typ_slo_ID = ad_Slownik.slo_ID  LEFT OUTER JOIN
						#zaznaczoneJst ON ad_Jednostka.jst_ConstID = #zaznaczoneJst.jst_ConstId
						WHERE     (DATEDIFF(d, ad_Jednostka.jst_DataOd, @data) >= 0) AND (DATEDIFF(d, ad_Jednostka.jst_DataDo, @data) <= 0) OR
                      (DATEDIFF(d, ad_Jednostka.jst_DataOd, @data) >= 0) AND (ad_Jednostka.jst_DataDo IS NULL)");
			selectCommand.Parameters.Add(new SqlParameter("@data", this._dataSlownika));
			this.selectCommand = selectCommand;

			// Runs for each saved row: Zaznacz 1 inserts the row's ids unless the ConstID is
			// already selected, and Zaznacz 0 deletes it, so repeated saves leave one entry per
			// ConstID.
			SqlCommand cmd = new SqlCommand(
				@"if @Zaznacz=1
												begin
												declare @x int
												select @x=count(*) from #zaznaczoneJst where jst_ConstId=@jst_ConstID
												if @x=0
												begin
													insert into #zaznaczoneJst(jst_ID, jst_ConstId) 
													values (@jst_ID, @jst_ConstID)
												end
											end
											else
											begin 
												delete from #zaznaczoneJst where jst_ConstId=@jst_ConstID
											end");
			// Each parameter takes its value from the same-named column of the row being saved.
			cmd.Parameters.Add("@jst_ID", SqlDbType.UniqueIdentifier,16,"jst_ID");
			cmd.Parameters.Add("@jst_ConstID", SqlDbType.UniqueIdentifier,16,"jst_ConstID");
			cmd.Parameters.Add("@Zaznacz", SqlDbType.Bit,1,"Zaznacz");
			// Nothing the command returns is written back to the DataTable row.
			cmd.UpdatedRowSource = UpdateRowSource.None;
            this.updateCommand = cmd;
			// Tree source: groupings with bit 1 of gjd_Atrybut set are roots (null parent, Icon
			// 0), and their groups are children keyed by grp_gjd_ID (Icon 1).
			string cmdString = @"SELECT     gjd_Nazwa, gjd_ID, NULL AS gjd_Parent, 'Grupowanie' AS Typ, 0 as Icon
							FROM         ad_GrupowanieJstDefinicja
							WHERE     (gjd_Atrybut & 1 = 1)
							UNION
							(SELECT     grp_Nazwa, grp_ID, grp_gjd_ID, 'Grupa' AS Typ, 1 as Icon
							FROM         ad_Grupa
							WHERE     (grp_gjd_ID IN
												(SELECT     gjd_ID
												FROM          ad_GrupowanieJstDefinicja
												WHERE      (gjd_Atrybut & 1 = 1))))";
			this.setExtendedSelectCommand("GrupyDoDrzewka",new SqlCommand(cmdString));

            cmdString = @"select * from #zaznaczoneJst";
			this.setExtendedSelectCommand("#zaznaczoneJst",new SqlCommand(cmdString));

            // Returns child units of @parent active at some time between @dataStart and
            // @dataKoniec; the address and contact columns are typed nulls and isGhost is always
            // 1.
            cmdString = @"SELECT     CONVERT(bit, 0) AS Zaznacz, ad_Jednostka.jst_ID, ad_Jednostka.jst_ConstID, ad_Jednostka.jst_Nazwa, ad_Jednostka.jst_WK, ad_Jednostka.jst_PK, 
                      ad_Jednostka.jst_GK, ad_Jednostka.jst_GT, ad_Jednostka.jst_PT, ad_Jednostka.jst_Typ_slo_ID, ad_Jednostka.jst_KodGUS, 
                      ad_Jednostka.jst_Podtyp_slo_ID,
                      ad_Jednostka.jst_KodMSWiA, ad_Jednostka.jst_Regon, ad_Jednostka.jst_NIP, ad_Jednostka.jst_Wersja, ad_Jednostka.jst_DataOd, 
                      ad_Jednostka.jst_DataDo, ad_Jednostka.jst_Atrybut, CONVERT(nvarchar(100), NULL) AS jst_AdrNazwa, CONVERT(nvarchar(100), NULL) 
                      AS jst_AdrMiejscowosc, CONVERT(char(6), NULL) AS jst_AdrKodPocztowy, CONVERT(nvarchar(100), NULL) AS jst_AdrUlica, 
                      CONVERT(nvarchar(100), NULL) AS jst_AdrTelefon, CONVERT(nvarchar(100), NULL) AS jst_AdrFax, CONVERT(nvarchar(100), NULL) AS jst_AdrEmail, 
                      CONVERT(nvarchar(100), NULL) AS jst_OsobaKontaktowa, CONVERT(nvarchar(100), NULL) AS jst_TelefonDoKontaktu, CONVERT(nvarchar(100), NULL) 
                      AS jst_PrzewRady, CONVERT(nvarchar(100), NULL) AS jst_PrzewZarzadu, CONVERT(nvarchar(100), NULL) AS jst_Skarbnik, 
                      CONVERT(nvarchar(100), NULL) AS jst_Kierownik, ad_Jednostka.jst_StareID, ad_Jednostka.jst_NumerRachunku, 
                      ad_Jednostka.jst_PoprzedniaWersja_jst_ID, CONVERT(nvarchar(5), NULL) AS jst_RozdzialDominujacy, CONVERT(UniqueIdentifier, NULL) 
                      AS jst_roz_ID, ad_Jednostka.jst_TypOdbiorcy_slo_ID, TypOdbiorcy.slo_Nazwa AS TypOdbiorcyNazwa, Typ.slo_Nazwa AS TypJstNazwa, CONVERT(bit, 
                      1) AS isGhost, Typ.slo_Kod AS TypJST, Podtyp.slo_Kod AS PodtypJST, ISNULL(Typ.slo_Kod, '') + ISNULL(Podtyp.slo_Kod, '') AS TypPodtypJST, 
                      ad_Jednostka.jst_JednostkaNadrzedna_jst_ID, Convert(bit,0) as changed
					FROM         ad_Jednostka LEFT OUTER JOIN
                      ad_Slownik Podtyp ON ad_Jednostka.jst_Podtyp_slo_ID = Podtyp.slo_ID LEFT OUTER JOIN
                      ad_Slownik TypOdbiorcy ON ad_Jednostka.jst_TypOdbiorcy_slo_ID = TypOdbiorcy.slo_ID LEFT OUTER JOIN
                      ad_Slownik Typ ON ad_Jednostka.jst_Typ_slo_ID = Typ.slo_ID
					WHERE jst_JednostkaNadrzedna_jst_ID = @parent AND 
						(DATEDIFF(d, jst_DataOd, @dataKoniec) >= 0) AND (DATEDIFF(d, jst_DataDo, @dataStart) <= 0 OR
						jst_DataDo IS NULL) 
                        AND (@atr is null or (@atr is not null and ( ad_Jednostka.jst_Atrybut & @atr)>0))";
            this.setExtendedSelectCommand(PODAJ_JEDNOSTKI_DLA_JST, new SqlCommand(cmdString), "jst_ID");
            this.attachParametersToExtendedCommand(PODAJ_JEDNOSTKI_DLA_JST, new SqlParameter("@dataStart", SqlDbType.DateTime));
            this.attachParametersToExtendedCommand(PODAJ_JEDNOSTKI_DLA_JST, new SqlParameter("@dataKoniec", SqlDbType.DateTime));
            this.attachParametersToExtendedCommand(PODAJ_JEDNOSTKI_DLA_JST, new SqlParameter("@parent", SqlDbType.UniqueIdentifier));
            this.attachParametersToExtendedCommand(PODAJ_JEDNOSTKI_DLA_JST, new SqlParameter("@atr", SqlDbType.BigInt));

            cmdString = @"SELECT ISNULL(object_id(N'[tempdb]..[#zaznaczoneJst]'),0)";
            this.setCustomCommand(SPRAWDZ_CZY_ISTNIEJA_TABELE_TYMCZASOWE, new SqlCommand(cmdString));

		}
        /// <summary>
        /// tworzy tabelę tymczasową zaznaczonych jednostek
        /// </summary>
		public void  CreateTempTable()
		{
			// The random suffix gives the constraint and index different names in each session
			// that creates this temp table; named constraints on temp tables share one namespace
			// in tempdb, so fixed names could collide.
			string tableSuffix = new Random().Next(100000,999999).ToString();
			// Any existing #zaznaczoneJst on this connection is dropped first, so calling this
			// discards the current selection. The clustered key on jst_ConstId allows one entry
			// per ConstID.
			new SqlCommand(@"if not object_id(N'[tempdb]..[#zaznaczoneJst]') IS NULL
											drop table [dbo].[#zaznaczoneJst]

											CREATE TABLE [dbo].[#zaznaczoneJst] (
											[jst_ID] [uniqueidentifier] NOT NULL ,
											[jst_ConstId] [uniqueidentifier] NOT NULL ,
											[id] [uniqueidentifier] NULL
											) ON [PRIMARY]
											ALTER TABLE [dbo].[#zaznaczoneJst] WITH NOCHECK ADD 
											CONSTRAINT [PK_zaznaczoneJst" + tableSuffix + @"] PRIMARY KEY  CLUSTERED 
											(
											[jst_ConstId]
											)  ON [PRIMARY] 
											CREATE  INDEX [ix2" + tableSuffix + @"] ON [dbo].[#zaznaczoneJst]([jst_ID]) ON [PRIMARY]")
			{
				Connection = this._connection
			}.ExecuteNonQuery();
		}
	}




    public class testDB : AbstractMSSQLWrapper
    {
        public testDB()
        {
            // Caching is off, and the query reads #zaznaczoneJst, so that temp table must exist on
            // this wrapper's connection.
            this.useCache = false;

            selectCommand = new SqlCommand(
            @"SELECT jst_Nazwa, jst_KodGUS
															FROM ad_Jednostka
															where jst_ID in(select jst_Id from #zaznaczoneJst)");
        }

        public DataTable GetTable(string sql)
        {
            // Replaces the select command with the caller's SQL; later GetTable() calls keep using
            // it.
            selectCommand = new SqlCommand(sql);
            return GetTable();
        }
    }

    public class DBUstawienie : AbstractMSSQLWrapper
    {
        private const string PODAJ_WG_KLUCZA = "PodajWgKlucza";

        public DBUstawienie()
        {
            selectCommand = createSelectCommand("ad_Ustawienie");

            string sql = @"SELECT ad_Ustawienie.* 
							FROM ad_Ustawienie 
                            where (ust_ID = @id OR @id IS NULL)";

            // When @id is null the filter passes every row, so this adapter returns all settings
            // or just the one with the given ust_ID.
            setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(sql), "ust_ID");
            attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@id", SqlDbType.UniqueIdentifier));
            
            sql = @"SELECT * FROM ad_Ustawienie WHERE ust_Klucz=@klucz ";
            setExtendedSelectCommand(PODAJ_WG_KLUCZA, new SqlCommand(sql));
            attachParametersToExtendedCommand(PODAJ_WG_KLUCZA, new SqlParameter("@klucz", SqlDbType.VarChar));

        }

        /// <summary>
        /// Returns the ust_ID of the first row with the given key; when none match it returns a
        /// newly generated Guid, so two lookups of a missing key give different values.
        /// </summary>
        public static Guid PodajIDUstawienia(string klucz)
        {
            DBUstawienie dBJednostki = new DBUstawienie();
            SimpleParameterCollection prms = new SimpleParameterCollection();
            prms.Add("klucz", klucz);
            DataTable dt = dBJednostki.GetExtendedTable(prms, PODAJ_WG_KLUCZA);
            if(dt.Rows.Count >0)
                return  (Guid)dt.Rows[0]["ust_ID"];
            return Guid.NewGuid();
        }
    }
}
