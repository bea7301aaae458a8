/*
 * Lists ad_Jednostka rows limited to the units a role may reach, using SQL Server temp tables that
 * live on the wrapper's connection. Stworz creates #dostepneJstPoziom, #dostepneJst and #access,
 * then Wypelnij fills them. #access is filled by the stored procedure Acl_GetAccessTableForDomain,
 * and #dostepneJst gets the units joined to #access rows with Dostęp = 1. The base select joins
 * ad_Jednostka to #dostepneJst, so getJednostki depends on Stworz or Odswiez having run on the
 * same connection first. getJednostka uses a second registered command that reads ad_Jednostka
 * directly and ignores the temp tables.
 */
using System;

using System.Data;
using System.Data.SqlClient;

using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
    /// <summary>
    /// Every command here runs on the inherited _connection and, when set, _transaction, so the
    /// temp tables it creates are visible only to that connection's session.
    /// </summary>
    public class DBJednostkaCache : AbstractMSSQLWrapper
    {
        public DBJednostkaCache()
        {
            // Base query, filtered by the inner join to #dostepneJst. jst_NazwaSkr falls back to
            // jst_Nazwa when null. Zaznacz is always 0 and isGhost always 1. The CONVERT(type,
            // NULL) columns only give the result typed, empty columns. Rows are ordered by jst_WK,
            // then jst_Nazwa, then jst_KodGUS.
            selectCommand = new SqlCommand(
				@"	SELECT	 CONVERT(bit, 0) AS Zaznacz, ad_Jednostka.jst_ID, ad_Jednostka.jst_ConstID, 
												CASE WHEN jst_NazwaSkr IS NOT NULL THEN jst_NazwaSkr ELSE jst_Nazwa END AS jst_NazwaSkr,
												ad_Jednostka.jst_Nazwa, ad_Jednostka.jst_WK, ad_Jednostka.jst_PK, 
												ad_Jednostka.jst_GK, ad_Jednostka.jst_GT, ad_Jednostka.jst_PT, ad_Jednostka.jst_Typ_slo_ID, ad_Jednostka.jst_Podtyp_slo_ID, ad_Jednostka.jst_KodGUS, 
												ad_Jednostka.jst_KodMSWiA, ad_Jednostka.jst_Regon, 
												ad_Jednostka.jst_RegonUrzedu, ad_Jednostka.jst_AdrNazwaUrzedu, ad_Jednostka.jst_AdrMiejscowoscUrzedu, ad_Jednostka.jst_AdrKodPocztowyUrzedu, ad_Jednostka.jst_AdrUlicaUrzedu,
												ad_Jednostka.jst_NIP, ad_Jednostka.jst_Wersja, ad_Jednostka.jst_DataOd, 
												ad_Jednostka.jst_DataDo, ad_Jednostka.jst_Atrybut, CONVERT(nvarchar(100), NULL) AS jst_AdrNazwa, CONVERT(nvarchar(100), NULL) 
												AS jst_AdrMiejscowosc, CONVERT(char(6), NULL) AS jst_AdrKodPocztowy, CONVERT(nvarchar(100), NULL) AS jst_AdrUlica, 
												CONVERT(nvarchar(100), NULL) AS jst_AdrTelefon, CONVERT(nvarchar(100), NULL) AS jst_AdrFax, CONVERT(nvarchar(100), NULL) AS jst_AdrEmail, 
												CONVERT(nvarchar(100), NULL) AS jst_OsobaKontaktowa, CONVERT(nvarchar(100), NULL) AS jst_TelefonDoKontaktu, CONVERT(nvarchar(100), NULL) 
												AS jst_PrzewRady, CONVERT(nvarchar(100), NULL) AS jst_PrzewZarzadu, CONVERT(nvarchar(100), NULL) AS jst_Skarbnik, 
												CONVERT(nvarchar(100), NULL) AS jst_Kierownik, ad_Jednostka.jst_StareID, 
												ad_Jednostka.jst_NumerRachunku, ad_Jednostka.jst_Bank, ad_Jednostka.jst_NazwaRachunku,
												ad_Jednostka.jst_PoprzedniaWersja_jst_ID,
												CONVERT(nvarchar(3), NULL) AS jst_DzialDominujacy, CONVERT(UniqueIdentifier, NULL) AS jst_dz_ID,
												CONVERT(nvarchar(5), NULL) AS jst_RozdzialDominujacy, CONVERT(UniqueIdentifier, NULL) AS jst_roz_ID,
												ad_Jednostka.jst_TypOdbiorcy_slo_ID, 
												TypOdbiorcy.slo_Nazwa AS TypOdbiorcyNazwa, Typ.slo_Nazwa AS TypJstNazwa, CONVERT(bit, 1) AS isGhost, Typ.slo_Kod AS TypJST, 
												Podtyp.slo_Kod AS PodtypJST, ISNULL(Typ.slo_Kod, '') + ISNULL(Podtyp.slo_Kod, '') AS TypPodtypJST,
												ad_Jednostka.jst_JednostkaNadrzedna_jst_ID, ad_Jednostka.jst_CzescBudzetowa,
												ad_Jednostka.jst_OrganWykonawczy_slo_ID, ad_Jednostka.jst_Aktywna, ad_Jednostka.jst_PodlegaLikwidacji, ad_Jednostka.jst_DataLikwidacji,
												ad_Jednostka.jst_API_Regon,
												jst_AdrNazwaOdbiorca
											FROM	ad_Jednostka INNER JOIN
														#dostepneJst ON ad_Jednostka.jst_ID = #dostepneJst.jst_ID LEFT OUTER JOIN
														ad_Slownik Podtyp ON ad_Jednostka.jst_Podtyp_slo_ID = Podtyp.slo_ID LEFT OUTER JOIN
														ad_Slownik TypOdbiorcy ON ad_Jednostka.jst_TypOdbiorcy_slo_ID = TypOdbiorcy.slo_ID LEFT OUTER JOIN
														ad_Slownik Typ ON ad_Jednostka.jst_Typ_slo_ID = Typ.slo_ID order by ad_Jednostka.jst_WK, ad_Jednostka.jst_Nazwa,ad_Jednostka.jst_KodGUS");

            // Same column list as the base query but without #dostepneJst, so access is not
            // checked. The WHERE matches the given jst_ID, or every row when @jstID is NULL.
            SqlCommand sc = new SqlCommand(
                                    @"SELECT     CONVERT(bit, 0) AS Zaznacz, ad_Jednostka.jst_ID, ad_Jednostka.jst_ConstID, CASE WHEN jst_NazwaSkr IS NOT NULL THEN jst_NazwaSkr ELSE jst_Nazwa END AS jst_NazwaSkr, ad_Jednostka.jst_Nazwa, ad_Jednostka.jst_WK, ad_Jednostka.jst_PK, 
                      ad_Jednostka.jst_GK, ad_Jednostka.jst_GT, ad_Jednostka.jst_PT, ad_Jednostka.jst_Typ_slo_ID, ad_Jednostka.jst_Podtyp_slo_ID, ad_Jednostka.jst_KodGUS, 
                      ad_Jednostka.jst_KodMSWiA, ad_Jednostka.jst_Regon, 
					  ad_Jednostka.jst_RegonUrzedu, ad_Jednostka.jst_AdrNazwaUrzedu, ad_Jednostka.jst_AdrMiejscowoscUrzedu, ad_Jednostka.jst_AdrKodPocztowyUrzedu, ad_Jednostka.jst_AdrUlicaUrzedu,
					  ad_Jednostka.jst_NIP, ad_Jednostka.jst_Wersja, ad_Jednostka.jst_DataOd, 
                      ad_Jednostka.jst_DataDo, ad_Jednostka.jst_Atrybut, CONVERT(nvarchar(100), NULL) AS jst_AdrNazwa, CONVERT(nvarchar(100), NULL) 
                      AS jst_AdrMiejscowosc, CONVERT(char(6), NULL) AS jst_AdrKodPocztowy, CONVERT(nvarchar(100), NULL) AS jst_AdrUlica, 
                      CONVERT(nvarchar(100), NULL) AS jst_AdrTelefon, CONVERT(nvarchar(100), NULL) AS jst_AdrFax, CONVERT(nvarchar(100), NULL) AS jst_AdrEmail, 
                      CONVERT(nvarchar(100), NULL) AS jst_OsobaKontaktowa, CONVERT(nvarchar(100), NULL) AS jst_TelefonDoKontaktu, CONVERT(nvarchar(100), NULL) 
                      AS jst_PrzewRady, CONVERT(nvarchar(100), NULL) AS jst_PrzewZarzadu, CONVERT(nvarchar(100), NULL) AS jst_Skarbnik, 
                      CONVERT(nvarchar(100), NULL) AS jst_Kierownik, ad_Jednostka.jst_StareID, 
					  ad_Jednostka.jst_NumerRachunku, ad_Jednostka.jst_Bank, ad_Jednostka.jst_NazwaRachunku,
                      ad_Jednostka.jst_PoprzedniaWersja_jst_ID,
					  CONVERT(nvarchar(3), NULL) AS jst_DzialDominujacy, CONVERT(UniqueIdentifier, NULL) AS jst_dz_ID,
					  CONVERT(nvarchar(5), NULL) AS jst_RozdzialDominujacy, CONVERT(UniqueIdentifier, NULL) AS jst_roz_ID,
					  ad_Jednostka.jst_TypOdbiorcy_slo_ID, TypOdbiorcy.slo_Nazwa AS TypOdbiorcyNazwa, Typ.slo_Nazwa AS TypJstNazwa, CONVERT(bit, 
                      1) AS isGhost, Typ.slo_Kod AS TypJST, Podtyp.slo_Kod AS PodtypJST, ISNULL(Typ.slo_Kod, '') + ISNULL(Podtyp.slo_Kod, '') AS TypPodtypJST, 
                      ad_Jednostka.jst_JednostkaNadrzedna_jst_ID, ad_Jednostka.jst_CzescBudzetowa,
					  ad_Jednostka.jst_OrganWykonawczy_slo_ID, ad_Jednostka.jst_Aktywna, ad_Jednostka.jst_PodlegaLikwidacji, ad_Jednostka.jst_DataLikwidacji, ad_Jednostka.jst_API_Regon, jst_AdrNazwaOdbiorca
					FROM         ad_Jednostka LEFT OUTER JOIN
                      ad_Slownik Podtyp ON ad_Jednostka.jst_Podtyp_slo_ID = Podtyp.slo_ID LEFT OUTER JOIN
                      ad_Slownik TypOdbiorcy ON ad_Jednostka.jst_TypOdbiorcy_slo_ID = TypOdbiorcy.slo_ID LEFT OUTER JOIN
                      ad_Slownik Typ ON ad_Jednostka.jst_Typ_slo_ID = Typ.slo_ID
					WHERE (ad_Jednostka.jst_ID = @jstID or @jstID IS NULL)"
                                        );

            // Declared without a value; getJednostka sets it before each run.
            sc.Parameters.Add("@jstID", SqlDbType.UniqueIdentifier);
            // Registered under the key "PodajJednaJednostke", which getJednostka must spell the
            // same way.
            setExtendedSelectCommand("PodajJednaJednostke", sc, NameFactory.ad_Jednostka.ID);
        }


        public DataTable getJednostki()
        {
            // The base query names #dostepneJst, so SQL Server rejects it on a session where that
            // table was never created.
            DataTable dt = GetTable();

            dt.TableName = "TabelaJednostek";
            // With jst_ID as primary key, callers can use Rows.Find by ID, and the DataTable
            // throws if two rows carry the same ID.
            dt.PrimaryKey = new DataColumn[] { dt.Columns[NameFactory.ad_Jednostka.ID] };

            return dt;
        }

        public DataTable getJednostka(Guid id)
        {
            // Binds the Guid to @jstID on the registered command, so each call replaces the
            // previous value.
            attachParameterToExtendedCommand("PodajJednaJednostke",
								"@jstID",
								id);

            return GetExtendedTable("PodajJednaJednostke");
        }

        /// <summary>
        /// First-time entry point. It creates the three temp tables and then fills them with the
        /// given role, domain and verb mask.
        /// </summary>
        public void Stworz(Guid JstId,Guid role, Guid domain, long verbmask)
        {
            this.Stworz();
            this.Wypelnij(JstId, role, domain, verbmask);
        }

        /// <summary>
        /// Refresh entry point for a connection where Stworz already ran. DELETE on tables that do
        /// not exist fails, so this can't replace the first Stworz.
        /// </summary>
        public void Odswiez(Guid JstId, Guid role, Guid domain, long verbmask)
        {
            this.Usun();
            this.Wypelnij(JstId, role, domain, verbmask);
        }

        /// <summary>
        /// The order here only matters in that all three tables must exist before Wypelnij.
        /// </summary>
        private void Stworz()
        {
            this._createTempTableDostepneJstPoziom();
            this._createTempTableDostepneJst();
            this._createTempTableAccess();
        }

        /// <summary>
        /// The order is required. #access must be filled by the procedure before
        /// _fillTempTableDostepneJst joins to it. #dostepneJstPoziom does not depend on #access.
        /// </summary>
        private void Wypelnij(Guid JstId, Guid role, Guid domain, long verbmask)
        {
            this._fillTempTableDostepneJstPoziom(JstId);
            this._executeStoredProcedure(role, domain, verbmask);
            this._fillTempTableDostepneJst(JstId);
        }

        private void Usun()
        {
            this._deleteTempTableDostepneJstPoziom();
            // Not a delete. The create command drops any existing #access and builds it again, so
            // the table comes back empty.
            this._createTempTableAccess();
            this._deleteTempTableDostepneJst();
        }



        // DODANA obsluga tabel tymczasowych #access,#dostepneJst, #dostepneJstPoziom
        private void _createTempTableDostepneJstPoziom()
        {
            // Named constraints on temp tables share one namespace in tempdb across sessions, so a
            // fixed PK name would clash when two connections run this. Next(100000, 999999) yields
            // 100000 to 999998, so the suffix is always six digits.
            System.Random r = new Random();
            string inds = r.Next(100000, 999999).ToString();

            // Drops any earlier copy first, so running it twice on one connection starts from an
            // empty table. The table gets a clustered key on jst_ID and an index on jst_ConstID.
            SqlCommand sql =
                new SqlCommand(@"if not object_id(N'[tempdb]..[#dostepneJstPoziom]') IS NULL
											drop table [dbo].[#dostepneJstPoziom]

											CREATE TABLE [dbo].[#dostepneJstPoziom] (
											[jst_ID] [uniqueidentifier] NOT NULL ,
											[jst_ConstID] [uniqueidentifier] NOT NULL ,
											) ON [PRIMARY]
											ALTER TABLE [dbo].[#dostepneJstPoziom] WITH NOCHECK ADD 
											CONSTRAINT [PK_dostepneJstPoziom" + inds + @"] PRIMARY KEY  CLUSTERED 
											(
											[jst_ID]
											)  ON [PRIMARY] 
											CREATE  INDEX [ix2" + inds + @"] ON [dbo].[#dostepneJstPoziom]([jst_ConstID]) ON [PRIMARY]");
            // SqlClient refuses to execute a command on a connection with a pending local
            // transaction unless the command's Transaction is set, so every command here copies
            // _transaction.
            sql.Connection = _connection;
            if (_transaction != null)
            {
                sql.Transaction = _transaction;
            }
            sql.ExecuteNonQuery();
        }

        /// <summary>
        /// Virtual, so a subclass can choose which units go into #dostepneJstPoziom. Here it takes
        /// every unit whose receiver-type code is not 'JO', read WITH (NOLOCK). The inner join
        /// drops units with no matching dictionary row, and `&lt;&gt;` also drops rows whose
        /// slo_Kod is NULL.
        /// </summary>
        protected virtual void _fillTempTableDostepneJstPoziom(Guid JstId)
        {
            SqlCommand sql =
				new SqlCommand(@"

                                                INSERT	#dostepneJstPoziom
														SELECT	jst_ID, jst_ConstID
														FROM	ad_Jednostka   WITH (NOLOCK)  INNER JOIN
																		ad_Slownik ON ad_Jednostka.jst_TypOdbiorcy_slo_ID = ad_Slownik.slo_ID 
                                                      
													WHERE	(ad_Slownik.slo_Kod <> 'JO') ");
            sql.Connection = _connection;
            if (_transaction != null)
            {
                sql.Transaction = _transaction;
            }

            try
            {
                sql.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// DELETE empties the table but keeps its definition and keys, so Wypelnij can refill it
        /// without recreating it.
        /// </summary>
        private void _deleteTempTableDostepneJstPoziom()
        {
            SqlCommand sql =
				new SqlCommand(" DELETE FROM #dostepneJstPoziom ");
            sql.Connection = _connection;
            if (_transaction != null)
            {
                sql.Transaction = _transaction;
            }

            try
            {
                sql.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same layout as #dostepneJstPoziom, with its own random suffix for the PK name.
        /// </summary>
        private void _createTempTableDostepneJst()
        {
            System.Random r = new Random();
            string inds = r.Next(100000, 999999).ToString();

            SqlCommand sql =
                new SqlCommand(@"if not object_id(N'[tempdb]..[#dostepneJst]') IS NULL
											drop table [dbo].[#dostepneJst]

											CREATE TABLE [dbo].[#dostepneJst] (
											[jst_ID] [uniqueidentifier] NOT NULL ,
											[jst_ConstId] [uniqueidentifier] NOT NULL ,
											) ON [PRIMARY]
											ALTER TABLE [dbo].[#dostepneJst] WITH NOCHECK ADD 
											CONSTRAINT [PK_dostepneJst" + inds + @"] PRIMARY KEY  CLUSTERED 
											(
											[jst_ID]
											)  ON [PRIMARY] 
											CREATE  INDEX [ix2" + inds + @"] ON [dbo].[#dostepneJst]([jst_ConstId]) ON [PRIMARY]");
            sql.Connection = _connection;
            if (_transaction != null)
            {
                sql.Transaction = _transaction;
            }
            sql.ExecuteNonQuery();
        }

        /// <summary>
        /// Virtual like the level fill. It inserts units whose jst_ConstID is in #access with
        /// Dostęp = 1, again skipping code 'JO'. The join is on jst_ConstID, so every ad_Jednostka
        /// row sharing an accessible jst_ConstID is inserted. Two rows with the same jst_ID would
        /// break the primary key and the INSERT would fail.
        /// </summary>
        protected virtual void _fillTempTableDostepneJst(Guid JstId)
        {
            SqlCommand sql =
				new SqlCommand(@"	INSERT	#dostepneJst
													SELECT	jst_ID, jst_ConstID
													FROM	ad_Jednostka INNER JOIN
																		#access ON ad_Jednostka.jst_ConstID = #access._ID AND #access.[Dostęp] = 1 INNER JOIN
																		ad_Slownik ON ad_Jednostka.jst_TypOdbiorcy_slo_ID = ad_Slownik.slo_ID 
													WHERE	(ad_Slownik.slo_Kod <> 'JO') ");
            sql.Connection = _connection;
            if (_transaction != null)
            {
                sql.Transaction = _transaction;
            }

            try
            {
                sql.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Empties #dostepneJst so a refill sees no rows from the previous role or mask.
        /// </summary>
        private void _deleteTempTableDostepneJst()
        {
            SqlCommand sql =
				new SqlCommand(" DELETE FROM #dostepneJst ");
            sql.Connection = _connection;
            if (_transaction != null)
            {
                sql.Transaction = _transaction;
            }

            try
            {
                sql.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// #access has a single uniqueidentifier key _ID. Dropping first lets Usun reuse this
        /// method to clear it.
        /// </summary>
        private void _createTempTableAccess()
        {
            SqlCommand sql =
                new SqlCommand(@"if not object_id(N'[tempdb]..[#access]') IS NULL DROP TABLE [dbo].[#access]
				CREATE TABLE [dbo].[#access]
				(
					[_ID] [uniqueidentifier] PRIMARY KEY
				)");
            sql.Connection = _connection;
            if (_transaction != null)
            {
                sql.Transaction = _transaction;
            }

            sql.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs the access procedure on the wrapper's connection, so it works against the same
        /// session-scoped #access that later INSERTs read. The role, domain and verbmask values go
        /// in as named parameters, with the long sent as a bigint.
        /// </summary>
        private void _executeStoredProcedure(Guid role, Guid domain, long verbmask)
        {
            SqlCommand sqlCmd = new SqlCommand("Acl_GetAccessTableForDomain", _connection);
            sqlCmd.Parameters.Add("@role", role);
            sqlCmd.Parameters.Add("@domain", domain);
            sqlCmd.Parameters.Add("@verbmask", verbmask);
            sqlCmd.CommandType = CommandType.StoredProcedure;

            // 600 seconds, well above the SqlCommand default of 30, so long access calculations
            // are not cut off.
            sqlCmd.CommandTimeout = 600;

            // The procedure joins the wrapper's transaction when one is open. The fill INSERTs
            // join it the same way.
            if (_transaction != null)
            {
                sqlCmd.Transaction = _transaction;
            }
            // ExecuteNonQuery discards any rows the procedure returns; only its effect on the
            // session's tables is used.
            sqlCmd.ExecuteNonQuery();
        }

    }
}
