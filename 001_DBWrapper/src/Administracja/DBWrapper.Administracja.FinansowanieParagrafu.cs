/*
 * Reads and saves paragraph financing rows of ad_FinansowanieParagrafu through named select
 * commands and one upsert command, all registered in the constructor under the private name
 * constants. Public Podaj methods turn a Guid.Empty or null argument into "no filter", because
 * each query pairs its condition with an IS NULL test on the same parameter. Dodaj copies one
 * DataRow into the upsert parameters and runs it, and the transaction methods let a caller group
 * several Dodaj calls. PodajParagrafyHierarchicznie runs the newest-version and older-version
 * queries and links them by ConstID, so one table holds current paragraphs and its child rows hold
 * their history.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
    public class DBFinansowanieParagrafu : DBWystepujeWTypieJednostki
    {
        #region Constructor
        public DBFinansowanieParagrafu()
        {
            #region pobieranie
            GetNiePrzypisaneDo4P();
            DBGrupaParagrafow.GetPrzypisanyDo4P();
            String wystepujeWTypie = "";
            // The returned text goes directly in front of "fp.*" in the select list, so it must be
            // empty or end in a separator for the SQL to parse.
            wystepujeWTypie = GetWystepujeWTypieJednostki("dbo.ad_FinansowanieParagrafu", "f", "fp_ID", "fp_WystepujeWTypieJednostki", "fp");

            selectCommand = createSelectCommand("ad_FinansowanieParagrafu");
            // With @id NULL the default extended select returns every row together with the
            // dictionary name of its type as Dotyczy. With an ID it returns just that row.
            selectCommand.CommandText = "SELECT " + wystepujeWTypie +  @"fp.*, (select slo_Nazwa from ad_Slownik where slo_ID = fp_Typ_slo_ID) AS Dotyczy
                        FROM ad_FinansowanieParagrafu fp 
                        WHERE (fp.fp_ID=@id OR @id IS NULL)";
            string id = NameFactory.ad_FinansowanieParagrafu.ID;
            setExtendedSelectCommand("defaultExtendedAdapter", selectCommand, id);

            // The inner join to ad_Slownik drops financings whose fp_Typ_slo_ID has no dictionary
            // entry, unlike the subselect used in the default command.
            string sql = "SELECT " + wystepujeWTypie + @"fp.*, s.slo_Nazwa as dotyczy FROM ad_FinansowanieParagrafu fp inner join ad_Slownik s on s.slo_ID = fp.fp_Typ_slo_ID
                        WHERE ((fp.fp_Rozp_ID = @fp_Rozp_ID) OR (@fp_Rozp_ID is NULL)) AND ((fp.fp_Typ_slo_ID = @fp_Typ_slo_ID) OR (@fp_Typ_slo_ID is NULL))";
            setExtendedSelectCommand(LISTA_FINANSOWAN_PARAGRAFOW_DANEGO_ROZPORZADZENIA, new SqlCommand(sql));

            // TOP 1 with ORDER BY fp_DataOd DESC keeps only the newest version matching the
            // regulation and symbol. Both filters are optional through the IS NULL tests.
            sql = "SELECT TOP 1 * FROM ad_FinansowanieParagrafu WHERE (fp_rozp_ID = @fp_rozp_ID OR @fp_rozp_ID IS NULL) AND (fp_Symbol = @fp_Symbol OR @fp_Symbol IS NULL) ORDER BY fp_DataOd DESC";
            setExtendedSelectCommand(PARAGRAF_O_PODANYM_SYMBOLU, new SqlCommand(sql), NameFactory.ad_FinansowanieParagrafu.ID);
            attachParametersToExtendedCommand(PARAGRAF_O_PODANYM_SYMBOLU, new SqlParameter("@fp_rozp_ID", SqlDbType.UniqueIdentifier));
                attachParametersToExtendedCommand(PARAGRAF_O_PODANYM_SYMBOLU, new SqlParameter("@fp_Symbol", SqlDbType.NVarChar));

            String wystepujeWTypie1 = "";
            // The alias and prefix differ from the first call because the two list queries below
            // name the table p.
            wystepujeWTypie1 = GetWystepujeWTypieJednostki("ad_FinansowanieParagrafu", "ad_P", "fp_ConstID", "fp_WystepujeWTypieJednostki", "p");
                // Keeps, for each fp_ConstID, only the row whose fp_DataOd equals the latest
                // fp_DataOd of that ConstID, so this list holds the current version of each
                // paragraph.
                sql = "SELECT" + wystepujeWTypie1 +@"p.*, rozp_DziennikUstaw, (select slo_Nazwa from ad_Slownik where slo_ID = fp_Typ_slo_ID) AS Dotyczy FROM ad_FinansowanieParagrafu p INNER JOIN ad_Rozporzadzenie ON (fp_rozp_ID = rozp_ID) WHERE fp_DataOd = (SELECT MAX(fp_DataOd) FROM ad_FinansowanieParagrafu pp WHERE p.fp_ConstID = pp.fp_ConstID) AND ((p.fp_Typ_slo_ID = @par_Typ_slo_ID) OR (@par_Typ_slo_ID is NULL))";
                setExtendedSelectCommand(LISTA_PARAGRAFOW_Z_NAJNOWSZA_DATA, new SqlCommand(sql), NameFactory.ad_FinansowanieParagrafu.ID);
                attachParametersToExtendedCommand(LISTA_PARAGRAFOW_Z_NAJNOWSZA_DATA, new SqlParameter("@par_Typ_slo_ID", SqlDbType.UniqueIdentifier));

                // This is the complement of the previous query: every row whose fp_DataOd is not
                // the latest for its ConstID, i.e. the older versions.
                sql = "SELECT" + wystepujeWTypie1 + @"p.*, rozp_DziennikUstaw FROM ad_FinansowanieParagrafu p INNER JOIN ad_Rozporzadzenie ON (fp_rozp_ID = rozp_ID) WHERE fp_DataOd != (SELECT MAX(fp_DataOd) FROM ad_FinansowanieParagrafu pp WHERE p.fp_ConstID = pp.fp_ConstID) AND ((p.fp_Typ_slo_ID = @par_Typ_slo_ID) OR (@par_Typ_slo_ID is NULL))";
                setExtendedSelectCommand(LISTA_PARAGRAFOW_BEZ_NAJNOWSZEJ_DATY, new SqlCommand(sql), NameFactory.ad_FinansowanieParagrafu.ID);
                attachParametersToExtendedCommand(LISTA_PARAGRAFOW_BEZ_NAJNOWSZEJ_DATY, new SqlParameter("@par_Typ_slo_ID", SqlDbType.UniqueIdentifier));
            #endregion pobieranie

            #region dodajParagraf
            // Acts as an upsert keyed on fp_ID: an existing row is overwritten in full, otherwise
            // a new row is inserted. The caller therefore decides new versus edit only by the ID
            // it supplies.
            SqlCommand cmd = new SqlCommand(@"
                IF EXISTS (SELECT * FROM ad_FinansowanieParagrafu WHERE fp_ID = @fp_ID)
                    BEGIN
                    UPDATE ad_FinansowanieParagrafu
                        SET
                        fp_ID =@fp_ID
                       ,fp_ConstID = @fp_ConstID
                       ,fp_Symbol = @fp_Symbol
                       ,fp_Tekst = @fp_Tekst
                       ,fp_Uwagi = @fp_Uwagi
                       ,fp_Wersja = @fp_Wersja
                       ,fp_DataOd = @fp_DataOd
                       ,fp_DataDo = @fp_DataDo
                       ,fp_Atrybut = @fp_Atrybut
                       ,fp_Rozp_ID = @fp_Rozp_ID
                       ,fp_Typ_slo_ID = @fp_Typ_slo_ID
                       ,fp_WystepujeWTypieJednostki = @fp_WystepujeWTypieJednostki 
                        ,fb_WartoscBitowa = @fb_WartoscBitowa
                    WHERE fp_ID =@fp_ID
                    END
                ELSE
                    BEGIN                   

                    INSERT INTO ad_FinansowanieParagrafu
                               (fp_ID
                               ,fp_ConstID
                               ,fp_Symbol
                               ,fp_Tekst
                               ,fp_Uwagi
                               ,fp_Wersja
                               ,fp_DataOd
                               ,fp_DataDo
                               ,fp_Atrybut
                               ,fp_Rozp_ID
                               ,fp_Typ_slo_ID
                               ,fp_WystepujeWTypieJednostki
                                ,fb_WartoscBitowa)
                     VALUES
                               (@fp_ID
                               ,@fp_ConstID
                               ,@fp_Symbol
                               ,@fp_Tekst
                               ,@fp_Uwagi
                               ,@fp_Wersja
                               ,@fp_DataOd
                               ,@fp_DataDo
                               ,@fp_Atrybut
                               ,@fp_Rozp_ID
                               ,@fp_Typ_slo_ID
                               ,@fp_WystepujeWTypieJednostki
                               ,@fb_WartoscBitowa)
                      END"
                );

            cmd.Parameters.Add("@fp_ID", SqlDbType.UniqueIdentifier);
            cmd.Parameters.Add("@fp_ConstID", SqlDbType.UniqueIdentifier);
            cmd.Parameters.Add("@fp_Symbol", SqlDbType.VarChar);
            cmd.Parameters.Add("@fp_Tekst", SqlDbType.NVarChar);
            cmd.Parameters.Add("@fp_Uwagi", SqlDbType.NText);
            cmd.Parameters.Add("@fp_Wersja", SqlDbType.Int);
            cmd.Parameters.Add("@fp_DataOd", SqlDbType.DateTime);
            cmd.Parameters.Add("@fp_DataDo", SqlDbType.DateTime);
            cmd.Parameters.Add("@fp_Atrybut", SqlDbType.BigInt);
            cmd.Parameters.Add("@fp_Rozp_ID", SqlDbType.UniqueIdentifier);
            cmd.Parameters.Add("@fp_Typ_slo_ID", SqlDbType.UniqueIdentifier);
            cmd.Parameters.Add("@fp_WystepujeWTypieJednostki", SqlDbType.BigInt);
            cmd.Parameters.Add("@fb_WartoscBitowa", SqlDbType.BigInt);
            // The command is registered once and reused by every Dodaj call, which only swaps the
            // parameter values.
            setCustomCommand(DODAJ_FP, cmd);
            #endregion dodajParagraf
        }
        #endregion Constructor

        #region public

        /// <summary>
        /// Metoda pobiera finansowania paragrafu przypisane do danego rozporządzenia.
        /// </summary>
        /// <param name="fp_Rozp_ID">ID rozporządzenia dla którego mają zostać pobrane finansowania</param>
        /// <returns>Pobrany wynik w postaci tabeli.</returns>
        public DataTable PodajListeFinansowanParagrafowDanegoRozporzadzenia(Guid fp_Rozp_ID)
        {
            // Guid.Empty as the type becomes DBNull in the overload, so financings of every type
            // are returned.
            return PodajListeFinansowanParagrafowDanegoRozporzadzenia(fp_Rozp_ID, Guid.Empty);
        }

        /// <summary>
        /// A Guid.Empty for either argument is bound as DBNull, which turns that filter off. With
        /// both empty, every financing with a known type is listed.
        /// </summary>
        public DataTable PodajListeFinansowanParagrafowDanegoRozporzadzenia(Guid fp_Rozp_ID, Guid fp_Typ_slo_ID)
        {
            if (fp_Rozp_ID != Guid.Empty)
            {
                attachParameterToExtendedCommand(LISTA_FINANSOWAN_PARAGRAFOW_DANEGO_ROZPORZADZENIA, "@fp_Rozp_ID", fp_Rozp_ID);
            }
            else
            {
                attachParameterToExtendedCommand(LISTA_FINANSOWAN_PARAGRAFOW_DANEGO_ROZPORZADZENIA, "@fp_Rozp_ID", DBNull.Value);
            }
            if (fp_Typ_slo_ID != Guid.Empty)
            {
                attachParameterToExtendedCommand(LISTA_FINANSOWAN_PARAGRAFOW_DANEGO_ROZPORZADZENIA, "@fp_Typ_slo_ID", fp_Typ_slo_ID);
            }
            else
            {
                attachParameterToExtendedCommand(LISTA_FINANSOWAN_PARAGRAFOW_DANEGO_ROZPORZADZENIA, "@fp_Typ_slo_ID", DBNull.Value);
            }
            DataTable temp = GetExtendedTable(LISTA_FINANSOWAN_PARAGRAFOW_DANEGO_ROZPORZADZENIA);
            // The ID column is set as primary key so callers can look rows up with Rows.Find. The
            // values must therefore be unique in the result.
            temp.PrimaryKey = new DataColumn[] { temp.Columns[NameFactory.ad_FinansowanieParagrafu.ID] };
            return temp;
        }

        /// <summary>
        /// Rebuilds typed values from a DataRow that may carry them as strings. Guid columns go
        /// through ToString and new Guid, so an empty or null cell throws FormatException. The
        /// Convert calls throw on DBNull, so Wersja, DataOd, Atrybut, WystepujeWTypieJednostki and
        /// WartoscBitowa must be filled.
        /// </summary>
        public void Dodaj(DataRow dr)
        {
            attachParameterValueToCustomCommand(DODAJ_FP, "@fp_ID", new Guid(dr[NameFactory.ad_FinansowanieParagrafu.ID].ToString()));
            attachParameterValueToCustomCommand(DODAJ_FP, "@fp_ConstID", new Guid(dr[NameFactory.ad_FinansowanieParagrafu.ConstID].ToString()));
            attachParameterValueToCustomCommand(DODAJ_FP, "@fp_Symbol", dr[NameFactory.ad_FinansowanieParagrafu.Symbol].ToString());
            attachParameterValueToCustomCommand(DODAJ_FP, "@fp_Tekst", dr[NameFactory.ad_FinansowanieParagrafu.Tekst].ToString());
            // ToString on a DBNull cell yields an empty string, so Symbol, Tekst and Uwagi are
            // stored as empty text, never as NULL.
            attachParameterValueToCustomCommand(DODAJ_FP, "@fp_Uwagi", dr[NameFactory.ad_FinansowanieParagrafu.Uwagi].ToString());
            attachParameterValueToCustomCommand(DODAJ_FP, "@fp_Wersja", Convert.ToInt32(dr[NameFactory.ad_FinansowanieParagrafu.Wersja]));
            attachParameterValueToCustomCommand(DODAJ_FP, "@fp_DataOd", Convert.ToDateTime(dr[NameFactory.ad_FinansowanieParagrafu.DataOd]));
            // DataDo is the only nullable value handled here. An open-ended financing keeps a NULL
            // end date instead of failing in Convert.ToDateTime.
            if (!(dr[NameFactory.ad_FinansowanieParagrafu.DataDo] is DBNull))
            {
                attachParameterValueToCustomCommand(DODAJ_FP, "@fp_DataDo", Convert.ToDateTime(dr[NameFactory.ad_FinansowanieParagrafu.DataDo]));
            }
            else
            {
                attachParameterValueToCustomCommand(DODAJ_FP, "@fp_DataDo", Convert.DBNull);
            }
            attachParameterValueToCustomCommand(DODAJ_FP, "@fp_Atrybut", Convert.ToInt64(dr[NameFactory.ad_FinansowanieParagrafu.Atrybut]));
            attachParameterValueToCustomCommand(DODAJ_FP, "@fp_Rozp_ID", new Guid(dr[NameFactory.ad_FinansowanieParagrafu.Rozp_ID].ToString()));
            attachParameterValueToCustomCommand(DODAJ_FP, "@fp_Typ_slo_ID", new Guid(dr[NameFactory.ad_FinansowanieParagrafu.Typ_slo_ID].ToString()));
            attachParameterValueToCustomCommand(DODAJ_FP, "@fp_WystepujeWTypieJednostki", Convert.ToInt64(dr[NameFactory.ad_FinansowanieParagrafu.WystepujeWTypieJednostki]));
            attachParameterValueToCustomCommand(DODAJ_FP, "@fb_WartoscBitowa", Convert.ToInt64(dr[NameFactory.ad_FinansowanieParagrafu.WartoscBitowa]));
            ExecuteNonQuery(DODAJ_FP);
        }

        /// <summary>
        /// These three wrap the base class transaction calls so a caller can commit or roll back a
        /// batch of Dodaj calls together.
        /// </summary>
        public void RozpocznijTranzakcje()
        {
            beginTransaction();
        }
        public void ZatwierdzTranzakcje() 
        {
            commitTransaction();           
        }
        public void AnulujTranzakcje() 
        {
            rollbackTransaction();
        }

        /// <summary>
        /// An empty regulation ID or a null symbol is left out of the collection, and the query
        /// treats that parameter as NULL, which removes the filter. The result is at most one row,
        /// the newest version.
        /// </summary>
        public DataTable PodajParagraf(Guid rozporzadzenieID, string symbol)
        {
            SimpleParameterCollection spc = new SimpleParameterCollection();     
            
            if (rozporzadzenieID != Guid.Empty)
            {
                spc.Add("fp_rozp_ID", rozporzadzenieID);
            }
            if (symbol != null)
            {
                spc.Add("fp_Symbol", symbol);
            }

            return GetExtendedTable(spc, PARAGRAF_O_PODANYM_SYMBOLU);
        }

        public string GetNiePrzypisaneDo4P()
        {
            string tekst = "";
            // Each fragment refers to p.fp_ID, so the enclosing query must alias its paragraph
            // table as p and declare @stanNa, @rodzajID and @gp_jst_ConstID. The text ends with a
            // comma, so more select items must follow it.
            for (int i = 0; i<10; i++)
            {
                String symb = i.ToString();
            // For i = 3 the fragment compares fp_Symbol to '3' and names the column 's3'. The
            // GROUP BY leaves at most one row, and the scalar subquery is NULL when nothing
            // matches, which gives bit 1.
            tekst+= @"
                            (
	                            Select 
	                            case
		                            when (Select fp_Symbol 		
		                            from dbo.ad_FinansowanieParagrafu cross join  ad_GpPar ad_gp inner join ad_GrupaParagrafow on gpp_gp_ID = gp_ID
                                   where	 gp_DataOd <= @stanNa and ( gp_DataDo >= @stanNa or gp_DataDo is null ) and   gp_RodzajGrupy_slo_ID = @rodzajID and
                                            ( p.fp_ID =  ad_gp.gpp_par_ID ) and				                             
				                            (ad_gp.gpp_Atrybut4P  & dbo.ad_FinansowanieParagrafu.fb_WartoscBitowa > 0) AND fp_Symbol = '" + symb + @"'
                                            and   (  
                                                    (@gp_jst_ConstID is null and gp_jst_ConstID is null) or 
                                                    (@gp_jst_ConstID is not null and gp_jst_ConstID = @gp_jst_ConstID)
                                                  )
		                            group by fp_Symbol)
		                            is null
		                            then convert(bit,1)
		                            else
		                            convert(bit,0)
	                            end	
                            ) As 's" + symb + @"',";
            }
            return tekst;
        }

        /// <summary>
        /// Guid.Empty leaves the type filter out, so the current version of every paragraph is
        /// returned.
        /// </summary>
        public DataTable PodajParagrafyZNajnowszaData(Guid typID)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            if (typID != Guid.Empty)
            {
                parameters.Add("par_Typ_slo_ID", typID);
            }

            return GetExtendedTable(parameters, LISTA_PARAGRAFOW_Z_NAJNOWSZA_DATA);
        }

        /// <summary>
        /// Guid.Empty leaves the type filter out, so every superseded version is returned.
        /// </summary>
        public DataTable PodajParagrafyBezNajnowszejDaty(Guid typID)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            if (typID != Guid.Empty)
            {
                parameters.Add("par_Typ_slo_ID", typID);
            }

            return GetExtendedTable(parameters, LISTA_PARAGRAFOW_BEZ_NAJNOWSZEJ_DATY);
        }

        /// <summary>
        /// Both tables are placed in one DataSet so a relation can link them, and they stay in that
        /// DataSet after the method returns. Given a ConstID with one newer and one older row, the
        /// newer row lands in tabela1, and the older row in tabela2 is reached from it through
        /// GetChildRows("ParagrafyHierarchicznie").
        /// </summary>
        public DataTable PodajParagrafyHierarchicznie(Guid par_Typ_slo_ID)
        {
            DataSet ds = new DataSet();
            DataTable tabela1 = PodajParagrafyZNajnowszaData(par_Typ_slo_ID);
            DataTable tabela2 = PodajParagrafyBezNajnowszejDaty(par_Typ_slo_ID);
            ds.Tables.Add(tabela1);
            ds.Tables.Add(tabela2);
            string constID = NameFactory.ad_FinansowanieParagrafu.ConstID;
            // The false argument creates no constraints. tabela1 needs no unique key on ConstID,
            // and tabela2 rows without a parent do not make Relations.Add throw.
            DataRelation relation = new DataRelation("ParagrafyHierarchicznie", tabela1.Columns[constID], tabela2.Columns[constID], false);
            ds.Relations.Add(relation);
            // Only the parent table is returned. The child rows are reached through its DataSet
            // relation.
            return tabela1;
        }
        #endregion public

        #region constans
        /// <summary>
        /// These names key the commands registered in the constructor. The constructor and the
        /// methods that run a command must use the same constant.
        /// </summary>
        private const string LISTA_FINANSOWAN_PARAGRAFOW_DANEGO_ROZPORZADZENIA = "ListaFinansowanParagrafuDanegoRozporzadzenia";
        private const string DODAJ_FP = "DodajFinansowanieParagrafu";
        private const string PARAGRAF_O_PODANYM_SYMBOLU = "ParagrafOPodanymSymbolu";
        private const string LISTA_PARAGRAFOW_Z_NAJNOWSZA_DATA = "ListaParagrafowZNajnowszaData";
        private const string LISTA_PARAGRAFOW_BEZ_NAJNOWSZEJ_DATY = "ListaParagrafowBezNajnowszejDaty";
        #endregion constans
    }
}
