/*
 * Builds and runs the SQL for paragraph groups stored in ad_GrupaParagrafow and for their links to
 * paragraphs in ad_GpPar. The constructor registers every query once under a string key, and the
 * public methods fill parameters and run a command by that key through the base class. Several
 * methods load two result sets into one DataSet, tie them with a DataRelation and return the
 * parent table, so callers reach child rows through the relation. Link changes go through
 * DBParagraf inside a transaction, and they also touch the direct parent or child groups. Many
 * SELECT texts take column fragments built at construction time, one from the base class and one
 * from GetPrzypisanyDo4P.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Velletec.DbWrapper;
using Velletec.Library.DataAccess;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;



namespace DBWrapper.Administracja
{
    public class DBGrupaParagrafow : DBWystepujeWTypieJednostki
    {
        /// <summary>
        /// Each constant is the key under which createCommands registers a command and under which
        /// the methods below look it up again. The values are only names and never appear inside
        /// the SQL.
        /// </summary>
        private const String GRUPA_PARAGRAFOW_O_PODANYM_SYMBOLU = "GrupaParagrafowOPodanymSymbolu";
        private const String LISTA_GRUP_PARAGRAFOW_Z_NAJNOWSZA_DATA = "ListaGrupParagrafowZNajnowszaData";
        private const String LISTA_GRUP_PARAGRAFOW_BEZ_NAJNOWSZEJ_DATY = "ListaGrupParagrafowBezNajnowszejDaty";
        private const String LISTA_GRUP_PARAGRAFOW_Z_NAJNOWSZA_DATA_DLA_TYPU_I_RODZAJU = "ListaGrupParagrafowZNajnowszaDataDlaTypuIRodzaju";
        private const String LISTA_GRUP_PARAGRAFOW_BEZ_NAJNOWSZEJ_DATY_DLA_TYPU_I_RODZAJU = "ListaGrupParagrafowBezNajnowszejDatyDlaTypuIRodzaju";
        private const String LISTA_GRUP_PARAGRAFOW_DANEGO_TYPU = "ListaGrupParagrafowDanegoTypu";
        private const String LISTA_GRUP_PARAGRAFOW_DANEGO_PARAGRAFU = "ListaGrupParagrafowDanegoParagrafu";
        private const String LISTA_GRUP_PARAGRAFOW_SYSTEMOWE_DANEGO_PARAGRAFU = "ListaGrupParagrafowSystemoweDanegoParagrafu";
        private const String LISTA_GRUP_PARAGRAFOW_UZYTKOWNIKA_DANEGO_PARAGRAFU = "ListaGrupParagrafowUzytkownikaDanegoParagrafu";
        private const String LISTA_GRUP_PARAGRAFOW_DANEGO_PARAGRAFU_WRAZ_Z_P4 = "ListaGrupParagrafowDanegoParagrafuWrazZP4";
        private const String LISTA_GRUP_PARAGRAFOW_DANEGO_GRUPOWANIA = "ListaGrupParagrafowDanegoGrupowania";
        /// <summary>
        /// This key is public, unlike most here, so code outside the class can name the same
        /// registered command.
        /// </summary>
        public const String LISTA_GRUP_PARAGRAFOW_BEZ_PARENTA = "ListaGrupParagrafowBezParenta";
        private const String LISTA_GRUP_PARAGRAFOW_Z_PARENTEM = "ListaGrupParagrafowZParentem";
        private const String SPRAWDZ_CZY_ISTNIEJE_POWIAZANIE = "SprawdzCzyIstniejePowiazanie";
        private const String PRZYPISANIA_PARAGRAFOW_DO_GRUP_PARAGRAFOW = "PrzypisaniaParagrafowDoGrupParagrafow";
        private const String LISTA_GRUP_PARAGRAFOW_DANEGO_TYPU_I_RODZAJU = "ListaGrupParagrafowDanegoTypuIRodzaju";
        private const String LISTA_GRUP_PARAGRAFOW_Z_PARAGRAFAMI = "ListaGrupParagrafowZParagrafami";
        /// <summary>
        /// Public for the same reason as the key above; it selects the per-unit query that
        /// PodajGrupyParagrafowDlaJednostki runs.
        /// </summary>
        public const String LISTA_GRUP_PARAGRAFOW_DLA_JEDNOSTKI = "ListaGrupParagrafowDlaJednostki";
        public const String LISTA_GRUP_UZYTKOWNIKA_Z_SYSTEMOWYMI = "ListaGrupUzytkownikaZSystemowymi";
        private const String LISTA_PRZYPISAN_PAR_DO_GRUP_I_P4 = "ListaPrzypisanParagrafowDoGrupiP4";
        private const String LISTA_GRUP_PODRZEDNYCH = "ListaGrupPodrzednych";
        /// <summary>
        /// Key for the lookup of groups by paragraph, financing bit and group kind, run by
        /// PodajGrupe.
        /// </summary>
        private const String PODAJ_GRUPE = "PodajGrupe";
        /// <summary>
        /// Key of the insert-or-update command that Dodaj fills from a DataRow; it is registered as
        /// a custom command, not an extended select.
        /// </summary>
        private const String DODAJ_GRUPE = "DodajGrupe";
        /// <summary>
        /// Key of the command that PodajParagrafyWGrupach rebuilds on every call, because its
        /// parameter count follows the caller's list.
        /// </summary>
        private const String PARAGRAFY_W_GRUPIE = "PodajParagrafyWgrupie";
        private const string LISTA_GRUP_PARAGRAFOW_DANEGO_SYMBOLU_TYPU_RODZAJU = "ListaGrupParagrafowDanegoSymboluTypuRodzaju";

        /// <summary>
        /// Every instance registers its own full set of commands, so no command object is shared
        /// between two instances of this class.
        /// </summary>
        public DBGrupaParagrafow()
        {

            createCommands();
        }

        /// <summary>
        /// Registers every query and the upsert command under their keys. The two column fragments
        /// are built first because most SELECT texts are put together from them.
        /// </summary>
        private void createCommands()
        {
            string sCommand;
            
            string tableName = "";
            string przypisanyDo4P = "";
            // Ten bit columns, s0 to s9, that refer to the alias gpp. Only queries that join
            // ad_GpPar as gpp may include this fragment, and because it ends with a comma,
            // something must follow it in the select list.
            przypisanyDo4P = GetPrzypisanyDo4P();                

            // The fragment the base class returns for this table and its aliases is pasted
            // straight after SELECT in most queries below, before the column list.
            tableName = GetWystepujeWTypieJednostki("ad_GrupaParagrafow", "ad_GP", "gp_ID", "gp_WystepujeWTypieJednostki", "gp");
                

            // Default select: a null @id returns every group. SymbolGrupyNadrzednej is the symbol
            // of the row whose gp_ID equals this row's gp_gp_ID, and it is null when the group has
            // no parent.
            selectCommand = createSelectCommand("ad_GrupaParagrafow");
            selectCommand.CommandText = "SELECT" + tableName  + 
                                        @" gp.* , (select gp_Symbol 
                                                        from ad_GrupaParagrafow gpn
                                                        where 
                                                            gp.gp_gp_ID=gpn.gp_ID) 
                                                  
                                                     SymbolGrupyNadrzednej 
                                       FROM ad_GrupaParagrafow gp 
                                       WHERE (gp.gp_ID=@id OR @id IS NULL)";
            // Same rows plus the names of the type and kind from ad_Slownik. Both joins are INNER,
            // so a group whose type or kind id has no dictionary row drops out of this result.
            setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(
@"SELECT gp.*, SlownikTyp.slo_Nazwa TypNazwa, SlownikRodzaj.slo_Nazwa RodzajNazwa , (select gp_Symbol 
                                                                              from ad_GrupaParagrafow gpn
                                                                              where 
                                                                                gp.gp_gp_ID=gpn.gp_ID) 
                                                  
                                                     SymbolGrupyNadrzednej
                                                                        FROM ad_GrupaParagrafow gp INNER JOIN ad_Slownik SlownikTyp ON (gp.gp_TypGrupy_slo_ID = SlownikTyp.slo_ID) INNER JOIN ad_Slownik SlownikRodzaj ON (gp.gp_RodzajGrupy_Slo_ID = SlownikRodzaj.slo_ID) WHERE gp_ID = @id OR @id IS NULL"), "gp_ID");
            attachParametersToExtendedCommand("defaultExtendedAdapter",
                new SqlParameter("@id", SqlDbType.UniqueIdentifier));

            // A DBNull default for @id makes the extended default select return all groups until a
            // caller sets an id.
            attachParameterToExtendedCommand("defaultExtendedAdapter", "@id", DBNull.Value);

            //Pobiera listę grup paragrafów o podanym symbolu.
            sCommand = "SELECT" + tableName + " TOP 1 * FROM ad_GrupaParagrafow WHERE (gp_rozp_ID = @gp_rozp_ID OR @gp_rozp_ID IS NULL) AND (gp_Symbol = @gp_Symbol OR @gp_Symbol IS NULL) ORDER BY gp_DataOd DESC";
            // TOP 1 with ORDER BY gp_DataOd DESC keeps only the newest matching version. A null
            // rozporządzenie or symbol drops that filter through its IS NULL branch.
            setExtendedSelectCommand(GRUPA_PARAGRAFOW_O_PODANYM_SYMBOLU,new SqlCommand(sCommand), NameFactory.ad_GrupaParagrafow.ID);
            attachParametersToExtendedCommand(GRUPA_PARAGRAFOW_O_PODANYM_SYMBOLU,
                new SqlParameter("@gp_rozp_ID", SqlDbType.UniqueIdentifier));
            attachParametersToExtendedCommand(GRUPA_PARAGRAFOW_O_PODANYM_SYMBOLU,
                new SqlParameter("@gp_Symbol", SqlDbType.NVarChar));

            //Pobiera listę grup paragrafów z najnowszą datą obowiązywania
            sCommand = "SELECT" + tableName + " gp.* FROM ad_GrupaParagrafow gp WHERE gp_DataOd = (SELECT MAX(gp_DataOd) FROM ad_GrupaParagrafow gpgp WHERE gp.gp_ConstID = gpgp.gp_ConstID)";
            // The correlated MAX picks the newest gp_DataOd within each gp_ConstID. Example:
            // versions with DataOd d1 < d2 < d3 of one ConstID yield only the d3 row, and two rows
            // that share the maximum are both returned.
            setExtendedSelectCommand(LISTA_GRUP_PARAGRAFOW_Z_NAJNOWSZA_DATA, new SqlCommand(sCommand), NameFactory.ad_GrupaParagrafow.ID);

            //Pobiera listę grup paragrafów z najstarszą datą obowiązywania
            sCommand = "SELECT" + tableName + " gp.* FROM ad_GrupaParagrafow gp WHERE gp_DataOd != (SELECT MAX(gp_DataOd) FROM ad_GrupaParagrafow gpgp WHERE gp.gp_ConstID = gpgp.gp_ConstID)";
            // The complement of the query above over the same ConstID groups. For versions d1 < d2
            // < d3 it returns d1 and d2, so the two lists together hold every row.
            setExtendedSelectCommand(LISTA_GRUP_PARAGRAFOW_BEZ_NAJNOWSZEJ_DATY, new SqlCommand(sCommand), NameFactory.ad_GrupaParagrafow.ID);

            //Pobiera listę grup paragrafów danego typu i rodzaju z najnowszą datą obowiązywania
            sCommand = "SELECT" + tableName + " gp.* FROM ad_GrupaParagrafow gp WHERE gp_DataOd = (SELECT MAX(gp_DataOd) FROM ad_GrupaParagrafow gpgp WHERE gp.gp_ConstID = gpgp.gp_ConstID) AND (gp_TypGrupy_slo_ID = @typ OR @typ IS NULL) AND (gp_RodzajGrupy_slo_ID = @rodzaj OR @rodzaj IS NULL)";
            // Same newest-version rule as above, with optional type and kind filters; a null @typ
            // or @rodzaj means no filter on that column.
            setExtendedSelectCommand(LISTA_GRUP_PARAGRAFOW_Z_NAJNOWSZA_DATA_DLA_TYPU_I_RODZAJU, new SqlCommand(sCommand), NameFactory.ad_GrupaParagrafow.ID);
            attachParametersToExtendedCommand(LISTA_GRUP_PARAGRAFOW_Z_NAJNOWSZA_DATA_DLA_TYPU_I_RODZAJU,
                new SqlParameter("@typ", SqlDbType.UniqueIdentifier));
            attachParametersToExtendedCommand(LISTA_GRUP_PARAGRAFOW_Z_NAJNOWSZA_DATA_DLA_TYPU_I_RODZAJU,
                new SqlParameter("@rodzaj", SqlDbType.UniqueIdentifier));

            // Pobiera listę grup paragrafów danego typu i rodzaju z najstarszą datą obowiązywania
            sCommand = "SELECT" + tableName + " gp.* FROM ad_GrupaParagrafow gp WHERE gp_DataOd != (SELECT MAX(gp_DataOd) FROM ad_GrupaParagrafow gpgp WHERE gp.gp_ConstID = gpgp.gp_ConstID) AND (gp_TypGrupy_slo_ID = @typ OR @typ IS NULL) AND (gp_RodzajGrupy_slo_ID = @rodzaj OR @rodzaj IS NULL)";
            // Older versions only, filtered like the query above, so it pairs with it in
            // PodajGrupyParagrafowHierarchicznieDlaTypuIRodzaju.
            setExtendedSelectCommand(LISTA_GRUP_PARAGRAFOW_BEZ_NAJNOWSZEJ_DATY_DLA_TYPU_I_RODZAJU, new SqlCommand(sCommand), NameFactory.ad_GrupaParagrafow.ID);
            attachParametersToExtendedCommand(LISTA_GRUP_PARAGRAFOW_BEZ_NAJNOWSZEJ_DATY_DLA_TYPU_I_RODZAJU,
                new SqlParameter("@typ", SqlDbType.UniqueIdentifier));
            attachParametersToExtendedCommand(LISTA_GRUP_PARAGRAFOW_BEZ_NAJNOWSZEJ_DATY_DLA_TYPU_I_RODZAJU,
                new SqlParameter("@rodzaj", SqlDbType.UniqueIdentifier));

            //Pobiera listę grup paragrafów danego symbolu, typu i rodzaju
            sCommand = "SELECT" + tableName + @"
                           gp.*, 
                           s.slo_Nazwa TypNazwa , 
                           (select gp_Symbol 
                            from ad_GrupaParagrafow gpn
                            where 
                                gp.gp_gp_ID=gpn.gp_ID) 
                                
                            SymbolGrupyNadrzednej 
                                    
                            FROM ad_GrupaParagrafow gp
                            INNER JOIN ad_Slownik s 
                            ON (gp_TypGrupy_slo_ID = slo_ID) 
                            WHERE 
                            (gp_Symbol = @gp_Symbol OR @gp_Symbol IS NULL) 
                            AND (gp_TypGrupy_slo_ID = @gp_TypGrupy_slo_ID OR @gp_TypGrupy_slo_ID IS NULL) 
                            AND (gp_RodzajGrupy_slo_ID = @gp_RodzajGrupy_slo_ID OR @gp_RodzajGrupy_slo_ID IS NULL)";
            // All three filters are optional through their IS NULL branches, and the INNER JOIN on
            // the type dictionary drops groups whose type id has no dictionary row.
            setExtendedSelectCommand(LISTA_GRUP_PARAGRAFOW_DANEGO_SYMBOLU_TYPU_RODZAJU, new SqlCommand(sCommand), NameFactory.ad_GrupaParagrafow.ID);
            attachParametersToExtendedCommand(LISTA_GRUP_PARAGRAFOW_DANEGO_SYMBOLU_TYPU_RODZAJU,
                new SqlParameter("@gp_Symbol", SqlDbType.NVarChar));
            attachParametersToExtendedCommand(LISTA_GRUP_PARAGRAFOW_DANEGO_SYMBOLU_TYPU_RODZAJU,
                new SqlParameter("@gp_TypGrupy_slo_ID", SqlDbType.UniqueIdentifier));
            attachParametersToExtendedCommand(LISTA_GRUP_PARAGRAFOW_DANEGO_SYMBOLU_TYPU_RODZAJU,
                new SqlParameter("@gp_RodzajGrupy_slo_ID", SqlDbType.UniqueIdentifier));

            //Pobiera listę grup paragrafów danego typu
            sCommand = "SELECT" + tableName + " gp.* FROM ad_GrupaParagrafow gp WHERE ((gp_TypGrupy_slo_ID = @gp_TypGrupy_slo_ID) OR (@gp_TypGrupy_slo_ID IS NULL)) AND ((gp_rozp_ID = @gp_rozp_ID) OR (@gp_rozp_ID IS NULL))";
            // Both filters are wrapped as (x = @p) OR (@p IS NULL), so calling with neither
            // parameter set returns every group.
            setExtendedSelectCommand(LISTA_GRUP_PARAGRAFOW_DANEGO_TYPU, new SqlCommand(sCommand), NameFactory.ad_GrupaParagrafow.ID);
            attachParametersToExtendedCommand(LISTA_GRUP_PARAGRAFOW_DANEGO_TYPU,
                new SqlParameter("@gp_TypGrupy_slo_ID", SqlDbType.UniqueIdentifier));
            attachParametersToExtendedCommand(LISTA_GRUP_PARAGRAFOW_DANEGO_TYPU,
                new SqlParameter("@gp_rozp_ID", SqlDbType.UniqueIdentifier));

            //Pobiera listę grup paragrafów danego paragrafu
            sCommand = "SELECT" + przypisanyDo4P + tableName + @" gp.* FROM ad_GrupaParagrafow gp INNER JOIN ad_GpPar gpp 
  ON (gp_ID = gpp_gp_ID)
INNER JOIN ad_Paragraf ON (gpp_par_ID = par_ID) WHERE par_ID = @par_ID

";
            // Joins through the link table as gpp, which the s0 to s9 fragment needs. There is no
            // IS NULL branch, so @par_ID is the only filter.
            setExtendedSelectCommand(LISTA_GRUP_PARAGRAFOW_DANEGO_PARAGRAFU, new SqlCommand(sCommand), NameFactory.ad_GrupaParagrafow.ID);
            attachParametersToExtendedCommand(LISTA_GRUP_PARAGRAFOW_DANEGO_PARAGRAFU,
                new SqlParameter("@par_ID", SqlDbType.UniqueIdentifier));

            //Pobiera listę grup paragrafów (systemowych) danego paragrafu
            sCommand = @"SELECT" + przypisanyDo4P + tableName + @" gp.*,rodzaj.slo_Nazwa as RodzajGrupy FROM ad_GrupaParagrafow gp INNER JOIN ad_GpPar gpp 
                    ON (gp_ID = gpp_gp_ID)
                    INNER JOIN ad_Paragraf ON (gpp_par_ID = par_ID) 
                    INNER JOIN ad_Slownik rodzaj ON (gp_RodzajGrupy_slo_ID = slo_ID)
                    WHERE par_ID = @par_ID                  
                    and gp_jst_ConstID is null
";
            // A null gp_jst_ConstID marks a group with no unit; these are called system groups
            // here. The kind name comes back as RodzajGrupy.
            setExtendedSelectCommand(LISTA_GRUP_PARAGRAFOW_SYSTEMOWE_DANEGO_PARAGRAFU, new SqlCommand(sCommand), NameFactory.ad_GrupaParagrafow.ID);
            attachParametersToExtendedCommand(LISTA_GRUP_PARAGRAFOW_SYSTEMOWE_DANEGO_PARAGRAFU,
                new SqlParameter("@par_ID", SqlDbType.UniqueIdentifier));

            //Pobiera listę grup paragrafów (użytkownika) danego paragrafu
            sCommand = @"SELECT" + przypisanyDo4P + tableName + @" gp.*,ad_Jednostka.* FROM ad_GrupaParagrafow gp INNER JOIN ad_GpPar gpp 
                                                ON (gp_ID = gpp_gp_ID) 
                                                INNER JOIN ad_Paragraf ON (gpp_par_ID = par_ID) 
                                                INNER JOIN	ad_Jednostka ON gp.gp_jst_ID = ad_Jednostka.jst_ID 
      INNER JOIN	#zaznaczoneJst ON ad_Jednostka.jst_ConstID = #zaznaczoneJst.jst_ConstId
                                                WHERE par_ID = @par_ID  
                                                --ograniczamy sie tylko do tych które mają prawidłowe parenty
                                                AND gp.gp_gp_ID IN 
                                                    (SELECT gp.gp_ID FROM ad_GrupaParagrafow gp INNER JOIN ad_GpPar gpp 
                                                      ON (gp_ID = gpp_gp_ID)
                                                      INNER JOIN ad_Paragraf ON (gpp_par_ID = par_ID) WHERE par_ID = @par_ID
                                                        and gp_jst_ConstID is NULL)
                                            ";
            // The temporary table #zaznaczoneJst must already exist in the same connection
            // session, or the statement fails. The IN subquery keeps only groups whose parent is a
            // system group linked to the same paragraph, which lets the hierarchical method relate
            // them to that parent list.
            setExtendedSelectCommand(LISTA_GRUP_PARAGRAFOW_UZYTKOWNIKA_DANEGO_PARAGRAFU, new SqlCommand(sCommand), NameFactory.ad_GrupaParagrafow.ID);
            attachParametersToExtendedCommand(LISTA_GRUP_PARAGRAFOW_UZYTKOWNIKA_DANEGO_PARAGRAFU,
                new SqlParameter("@par_ID", SqlDbType.UniqueIdentifier));
            

            //Pobiera listę grup paragrafów danego grupowania
            sCommand = "SELECT" + tableName + " * FROM ad_GrupaParagrafow WHERE gp_gpd_ID = @gp_gpd_ID";
            // The @gp_gpd_ID parameter is not attached here; PodajGrupyParagrafowDanegoGrupowania
            // attaches it together with its value on each call.
            setExtendedSelectCommand(LISTA_GRUP_PARAGRAFOW_DANEGO_GRUPOWANIA, new SqlCommand(sCommand), NameFactory.ad_GrupaParagrafow.ID);
            
            //Pobiera listę grup paragrafów ostatnich wersji szukając po typie i rodzaju (nie uwzględnia systemowych (bez jednostki))
            sCommand = "SELECT" + tableName + @"
                           gp.*, 
                           s.slo_Nazwa TypNazwa , 
                           (select gp_Symbol 
                            from ad_GrupaParagrafow gpn
                            where 
                                gp.gp_gp_ID=gpn.gp_ID) 
                                
                            SymbolGrupyNadrzednej 
                                    
                            FROM ad_GrupaParagrafow gp
                            INNER JOIN ad_Slownik s 
                            ON (gp_TypGrupy_slo_ID = slo_ID)
                            WHERE (gp_TypGrupy_slo_ID = @typ OR @typ IS NULL) AND (gp_RodzajGrupy_slo_ID = @rodzaj OR @rodzaj IS NULL) AND gp_gp_ID IS NULL ";

            // Top-level groups only (gp_gp_ID IS NULL), with optional type and kind filters, plus
            // the type name and parent symbol columns shared with the query below.
            setExtendedSelectCommand(LISTA_GRUP_PARAGRAFOW_BEZ_PARENTA, new SqlCommand(sCommand), NameFactory.ad_GrupaParagrafow.ID);
            attachParametersToExtendedCommand(LISTA_GRUP_PARAGRAFOW_BEZ_PARENTA,
                new SqlParameter("@typ", SqlDbType.UniqueIdentifier));
            attachParametersToExtendedCommand(LISTA_GRUP_PARAGRAFOW_BEZ_PARENTA,
                new SqlParameter("@rodzaj", SqlDbType.UniqueIdentifier));

            //Pobiera listę grup paragrafów ostatnich wersji szukając po typie i rodzaju (nie uwzględnia systemowych (bez jednostki))
            //ale tych, które mają niepusty parent   
            sCommand = "SELECT" + tableName + @"
                           gp.*, 
                           s.slo_Nazwa TypNazwa , 
                           (select gp_Symbol 
                            from ad_GrupaParagrafow gpn
                            where 
                                gp.gp_gp_ID=gpn.gp_ID) 
                                
                            SymbolGrupyNadrzednej 
                            
                            FROM ad_GrupaParagrafow gp
                            INNER JOIN ad_Slownik s 
                            ON (gp_TypGrupy_slo_ID = slo_ID)
                            WHERE (gp_TypGrupy_slo_ID = @typ OR @typ IS NULL) AND (gp_RodzajGrupy_slo_ID = @rodzaj OR @rodzaj IS NULL) AND NOT gp_gp_ID IS NULL";

            // Child groups only (a non-null gp_gp_ID), so with the query above it splits one
            // filtered set into parents and children.
            setExtendedSelectCommand(LISTA_GRUP_PARAGRAFOW_Z_PARENTEM, new SqlCommand(sCommand), NameFactory.ad_GrupaParagrafow.ID);
            attachParametersToExtendedCommand(LISTA_GRUP_PARAGRAFOW_Z_PARENTEM,
                new SqlParameter("@typ", SqlDbType.UniqueIdentifier));
            attachParametersToExtendedCommand(LISTA_GRUP_PARAGRAFOW_Z_PARENTEM,
                new SqlParameter("@rodzaj", SqlDbType.UniqueIdentifier));

            //Pobiera listę ze wszystkimi przypisaniami paragrafów do grup paragrafów
            sCommand = "SELECT * FROM ad_GpPar";
            // Unfiltered dump of the whole link table, keyed by the link's own ID.
            setExtendedSelectCommand(PRZYPISANIA_PARAGRAFOW_DO_GRUP_PARAGRAFOW, new SqlCommand(sCommand), NameFactory.ad_GpPar.ID);
            
            //Pobiera listę grup paragrafów danego typu i rodzaju
            sCommand = "SELECT" + tableName + @"
                           gp.*, 
                           s.slo_Nazwa TypNazwa, 
                           (select gp_Symbol 
                            from ad_GrupaParagrafow gpn
                            where 
                                gp.gp_gp_ID=gpn.gp_ID) 
                                
                            SymbolGrupyNadrzednej ,
                           j.jst_Nazwa
                            FROM ad_GrupaParagrafow gp
                            INNER JOIN ad_Slownik s 
                            ON (gp_TypGrupy_slo_ID = slo_ID)
                            LEFT JOIN ad_Jednostka j ON (gp_jst_ID = jst_ID)
                            WHERE (gp_TypGrupy_slo_ID = @typ OR @typ IS NULL) AND (gp_RodzajGrupy_slo_ID = @rodzaj OR @rodzaj IS NULL)";

            // LEFT JOIN to ad_Jednostka keeps system groups, which have no unit, and leaves
            // jst_Nazwa null for them.
            setExtendedSelectCommand(LISTA_GRUP_PARAGRAFOW_DANEGO_TYPU_I_RODZAJU, new SqlCommand(sCommand), NameFactory.ad_GrupaParagrafow.ID);
            attachParametersToExtendedCommand(LISTA_GRUP_PARAGRAFOW_DANEGO_TYPU_I_RODZAJU,
                new SqlParameter("@typ", SqlDbType.UniqueIdentifier));
            attachParametersToExtendedCommand(LISTA_GRUP_PARAGRAFOW_DANEGO_TYPU_I_RODZAJU,
                new SqlParameter("@rodzaj", SqlDbType.UniqueIdentifier));

            // Paragraph rows for every link whose group is valid on @stanNa: gp_DataOd on or
            // before it, and gp_DataDo on or after it or open-ended. gpp_gp_ID is returned so each
            // row can be related back to its group.
            SqlCommand cmd = new SqlCommand
            (
                "SELECT" + przypisanyDo4P + @" ad_Paragraf.*, gpp_gp_ID 
FROM ad_GpPar gpp 
INNER JOIN ad_Paragraf ON (par_ID = gpp_par_ID) 
inner join ad_GrupaParagrafow on gpp_gp_ID=gp_ID 
                                               where gp_DataOd <= @stanNa and ( gp_DataDo >= @stanNa or gp_DataDo is null )
                                             "
            );
            // Registered without a key column, unlike most extended selects here.
            setExtendedSelectCommand(LISTA_GRUP_PARAGRAFOW_Z_PARAGRAFAMI,cmd);
            attachParametersToExtendedCommand(LISTA_GRUP_PARAGRAFOW_Z_PARAGRAFAMI,
                new SqlParameter("@stanNa", SqlDbType.DateTime));

            // When @systemowe is 1, groups without a unit are added to the unit's own groups; when
            // it is 0, only rows with gp_jst_ConstID equal to @jstConstID match.
            sCommand = "select" + tableName + " * from ad_GrupaParagrafow gp"
                     + " where gp_jst_ConstID = @jstConstID OR (@systemowe = 1 AND gp_jst_ConstID IS NULL)";
            setExtendedSelectCommand(LISTA_GRUP_PARAGRAFOW_DLA_JEDNOSTKI, new SqlCommand(sCommand));            
            attachParametersToExtendedCommand(LISTA_GRUP_PARAGRAFOW_DLA_JEDNOSTKI,
                new SqlParameter("@jstConstID", SqlDbType.UniqueIdentifier));
            attachParametersToExtendedCommand(LISTA_GRUP_PARAGRAFOW_DLA_JEDNOSTKI,
                new SqlParameter("@systemowe", SqlDbType.Bit));

            // Returns only ids and parent ids, so the caller can map each of the unit's groups to
            // its system parent.
            sCommand = @"SELECT gp_ID, gp_gp_ID
					FROM  ad_GrupaParagrafow
					WHERE     (gp_jst_ConstID = @jstConstID)";
            setExtendedSelectCommand(LISTA_GRUP_UZYTKOWNIKA_Z_SYSTEMOWYMI, new SqlCommand(sCommand));            
            attachParametersToExtendedCommand(LISTA_GRUP_UZYTKOWNIKA_Z_SYSTEMOWYMI,
                new SqlParameter("@jstConstID", SqlDbType.UniqueIdentifier));

            // A financing row matches a link when their bits overlap. Example: gpp_Atrybut4P 5
            // (binary 101) with fb_WartoscBitowa 1 gives 1 and matches, with 2 gives 0 and fails,
            // and with 4 gives 4 and matches. GROUP BY removes repeats, and a null @gp_jst_ConstID
            // selects groups without a unit.
            sCommand = @"SELECT  fp_Symbol, gp_Symbol, gp_ID,fb_WartoscBitowa FROM ad_GpPar inner join ad_FinansowanieParagrafu fp  on ad_GpPar.gpp_Atrybut4P & fb_WartoscBitowa >0
                            inner join  ad_GrupaParagrafow on  gp_ID = gpp_gp_ID 
                            where
                            gp_DataOd <= @stanNa and ( gp_DataDo >= @stanNa or gp_DataDo is null) and
                            gp_RodzajGrupy_slo_ID = @rodzajGrupyID and
		                    gpp_par_ID=@par_ID   and 
                            (   
                                (@gp_jst_ConstID is null and gp_jst_ID is null) or 
                                (@gp_jst_ConstID is not null and gp_jst_ConstID = @gp_jst_ConstID)
                            )
                        group by fp_Symbol, gp_Symbol, gp_ID,fb_WartoscBitowa
                        order by fp_Symbol,gp_Symbol"; 


             setExtendedSelectCommand(LISTA_PRZYPISAN_PAR_DO_GRUP_I_P4, new SqlCommand(sCommand));            
             attachParametersToExtendedCommand(LISTA_PRZYPISAN_PAR_DO_GRUP_I_P4,
                new SqlParameter("@par_ID", SqlDbType.UniqueIdentifier));
              attachParametersToExtendedCommand(LISTA_PRZYPISAN_PAR_DO_GRUP_I_P4,
                new SqlParameter("@stanNa", SqlDbType.DateTime));
              attachParametersToExtendedCommand(LISTA_PRZYPISAN_PAR_DO_GRUP_I_P4,
                new SqlParameter("@gp_jst_ConstID", SqlDbType.UniqueIdentifier));
              attachParametersToExtendedCommand(LISTA_PRZYPISAN_PAR_DO_GRUP_I_P4,
                new SqlParameter("@rodzajGrupyID", SqlDbType.UniqueIdentifier));



             // Groups linked to the paragraph whose link bits overlap the bit value of the one
             // financing row @fp_ID, restricted to groups valid on @stanNa and of the kind given
             // in @typGrypy.
             sCommand = @"select ad_GrupaParagrafow.* from 
                            ad_GpPar inner join ad_GrupaParagrafow on ad_GpPar.gpp_gp_ID=gp_ID
                            inner join ad_FinansowanieParagrafu on ( ad_GpPar.gpp_Atrybut4P & fb_WartoscBitowa)>0
                            where gpp_par_ID=@par_ID and ad_FinansowanieParagrafu.fp_ID =@fp_ID
                            and gp_DataOd <= @stanNa and ( gp_DataDo >= @stanNa or gp_DataDo is null)  
                            --and gp_RodzajGrupy_slo_ID='ED114A04-92DF-4C6B-8DFD-5535097D5F8F'
                            and gp_RodzajGrupy_slo_ID=@typGrypy
                            ";

            setExtendedSelectCommand(PODAJ_GRUPE, new SqlCommand(sCommand));            
            attachParametersToExtendedCommand(PODAJ_GRUPE,
                new SqlParameter("@par_ID", SqlDbType.UniqueIdentifier));
            attachParametersToExtendedCommand(PODAJ_GRUPE,
                new SqlParameter("@fp_ID", SqlDbType.UniqueIdentifier));
            attachParametersToExtendedCommand(PODAJ_GRUPE,
                new SqlParameter("@typGrypy", SqlDbType.UniqueIdentifier));
            attachParametersToExtendedCommand(PODAJ_GRUPE,
                new SqlParameter("@stanNa", SqlDbType.DateTime));


            // Direct children only, sorted by symbol; grandchildren are not included.
            sCommand = @"select * from ad_GrupaParagrafow where gp_gp_ID=@gp_gp_ID  order by gp_Symbol ";
            setExtendedSelectCommand(LISTA_GRUP_PODRZEDNYCH, new SqlCommand(sCommand));            
            attachParametersToExtendedCommand(LISTA_GRUP_PODRZEDNYCH,
                new SqlParameter("@gp_gp_ID", SqlDbType.UniqueIdentifier));

            // Upsert keyed on gp_ID. The UPDATE branch leaves gp_DataOd untouched, so a version's
            // start date is written only when the row is inserted.
            SqlCommand cmdAdd = new SqlCommand(@"
                IF EXISTS (SELECT * FROM ad_GrupaParagrafow WHERE gp_ID = @gp_ID)
                    BEGIN
                    UPDATE ad_GrupaParagrafow
                        SET
                        gp_ID  = @gp_ID,
                        gp_ConstID = @gp_ConstID, 
                        gp_Symbol = @gp_Symbol, 
                        gp_Tekst = @gp_Tekst,
                        gp_Uwagi = @gp_Uwagi,
                        gp_Wersja = @gp_Wersja,
                                                    
                        gp_DataDo = @gp_DataDo,
                        gp_rozp_ID = @gp_rozp_ID,
                        gp_RodzajGrupy_slo_ID = @gp_RodzajGrupy_slo_ID,
                        gp_TypGrupy_slo_ID = @gp_TypGrupy_slo_ID,
                        gp_Atrybut = @gp_Atrybut,
                        gp_WystepujeWTypieJednostki = @gp_WystepujeWTypieJednostki,
                        gp_gp_ID  =@gp_gp_ID    
                    WHERE gp_ID = @gp_ID
                    END
                ELSE
                    BEGIN
                    INSERT INTO ad_GrupaParagrafow
                           (gp_ID ,gp_ConstID, gp_Symbol, gp_Tekst,gp_Uwagi,gp_Wersja,
                            gp_DataOd,gp_DataDo,gp_RodzajGrupy_slo_ID, gp_TypGrupy_slo_ID, gp_rozp_ID,gp_Atrybut, gp_gp_ID, gp_WystepujeWTypieJednostki)
                    VALUES
                           (@gp_ID,@gp_ConstID, @gp_Symbol,@gp_Tekst,@gp_Uwagi,@gp_Wersja,
                            @gp_DataOd,@gp_DataDo,@gp_RodzajGrupy_slo_ID, @gp_TypGrupy_slo_ID, @gp_rozp_ID,@gp_Atrybut, @gp_gp_ID, @gp_WystepujeWTypieJednostki)
                    END");

            // The types declared here decide how Dodaj's values are sent; gp_Atrybut and
            // gp_WystepujeWTypieJednostki go as 64-bit integers to match the Convert.ToInt64 calls
            // in Dodaj.
            cmdAdd.Parameters.Add("@gp_ID", System.Data.SqlDbType.UniqueIdentifier);
            cmdAdd.Parameters.Add("@gp_ConstID", System.Data.SqlDbType.UniqueIdentifier);
            cmdAdd.Parameters.Add("@gp_Symbol", System.Data.SqlDbType.VarChar);
            cmdAdd.Parameters.Add("@gp_Tekst", System.Data.SqlDbType.NVarChar);
            cmdAdd.Parameters.Add("@gp_Uwagi", System.Data.SqlDbType.NText);
            cmdAdd.Parameters.Add("@gp_Wersja", System.Data.SqlDbType.Int);
            cmdAdd.Parameters.Add("@gp_DataOd", System.Data.SqlDbType.DateTime);
            cmdAdd.Parameters.Add("@gp_DataDo", System.Data.SqlDbType.DateTime);
            cmdAdd.Parameters.Add("@gp_RodzajGrupy_slo_ID", System.Data.SqlDbType.UniqueIdentifier);
            cmdAdd.Parameters.Add("@gp_TypGrupy_slo_ID", System.Data.SqlDbType.UniqueIdentifier);
            cmdAdd.Parameters.Add("@gp_rozp_ID", System.Data.SqlDbType.UniqueIdentifier);
            cmdAdd.Parameters.Add("@gp_Atrybut", System.Data.SqlDbType.BigInt);
            cmdAdd.Parameters.Add("@gp_gp_ID", System.Data.SqlDbType.UniqueIdentifier);                        
            cmdAdd.Parameters.Add("@gp_WystepujeWTypieJednostki", System.Data.SqlDbType.BigInt);
            // Stored as a custom command, so it is run by key through ExecuteNonQuery in Dodaj.
            setCustomCommand(DODAJ_GRUPE, cmdAdd);
        }



        /// <summary>
        /// Pobiera listę wszystkich grup paragrafów dla danego użytkownika.
        /// </summary>
        /// <returns></returns>
        public DataTable PodajIdGrupSystemowychDlaGrupUzytkownika(Guid jstConstID)
        {
            // The result holds only gp_ID and gp_gp_ID pairs for groups whose gp_jst_ConstID
            // equals the given unit.
            SimpleParameterCollection parms = new SimpleParameterCollection();
            parms.Add("jstConstID", jstConstID);
            return GetExtendedTable(parms, LISTA_GRUP_UZYTKOWNIKA_Z_SYSTEMOWYMI);
        }

        /// <summary>
        /// Shortcut that leaves out groups without a unit.
        /// </summary>
        public DataTable PodajGrupyParagrafowDlaJednostki(Guid jstConstID)
        {
            return PodajGrupyParagrafowDlaJednostki(jstConstID, false);
        }

        /// <summary>
        /// With zSystemowymi set to true, groups whose gp_jst_ConstID is null are added to the
        /// unit's own groups.
        /// </summary>
        public DataTable PodajGrupyParagrafowDlaJednostki(Guid jstConstID, bool zSystemowymi)
        {
            SimpleParameterCollection parms = new SimpleParameterCollection();
            parms.Add("jstConstID", jstConstID);
            parms.Add("systemowe", zSystemowymi);
            DataTable result = GetExtendedTable(parms, LISTA_GRUP_PARAGRAFOW_DLA_JEDNOSTKI);
            // Making the group ID the primary key lets callers use Rows.Find on the result;
            // setting it throws if two rows share an ID.
            result.PrimaryKey = new DataColumn[] { result.Columns[NameFactory.ad_GrupaParagrafow.ID] };
            return result;
        }

        /// <summary>
        /// Pobiera listę grup paragrafów danego paragrafu.
        /// </summary>
        /// <param name="paragrafID">Id paragrafu</param>
        /// <returns></returns>
        public DataTable PodajGrupyParagrafowDanegoParagrafu(Guid paragrafID)
        {
            SimpleParameterCollection parms = new SimpleParameterCollection();
            // An empty Guid is not passed on, and since the query has no IS NULL branch the match
            // then rests on however the unset parameter reaches the server.
            if (paragrafID != Guid.Empty)
                parms.Add("par_ID", paragrafID);
            return GetExtendedTable(parms, LISTA_GRUP_PARAGRAFOW_DANEGO_PARAGRAFU);

        }

        /// <summary>
        /// Pobiera listę grup paragrafów (systemowych) danego paragrafu.
        /// </summary>
        /// <param name="paragrafID">Id paragrafu</param>
        /// <returns></returns>
        public DataTable PodajGrupyParagrafowSystemoweDanegoParagrafu(Guid paragrafID)
        {
            // Same empty-Guid handling as PodajGrupyParagrafowDanegoParagrafu.
            SimpleParameterCollection parms = new SimpleParameterCollection();
            if (paragrafID != Guid.Empty)
                parms.Add("par_ID", paragrafID);
            return GetExtendedTable(parms, LISTA_GRUP_PARAGRAFOW_SYSTEMOWE_DANEGO_PARAGRAFU);

        }

        /// <summary>
        /// Pobiera listę grup paragrafów (dla użytkownika) danego paragrafu.
        /// </summary>
        /// <param name="paragrafID">Id paragrafu</param>
        /// <returns></returns>
        public DataTable PodajGrupyParagrafowUzytkownikaDanegoParagrafu(Guid paragrafID)
        {
            // Same empty-Guid handling as above. The query's precondition on #zaznaczoneJst
            // applies to every call of this method.
            SimpleParameterCollection parms = new SimpleParameterCollection();
            if (paragrafID != Guid.Empty)
                parms.Add("par_ID", paragrafID);
            return GetExtendedTable(parms, LISTA_GRUP_PARAGRAFOW_UZYTKOWNIKA_DANEGO_PARAGRAFU);

        }

        /// <summary>
        /// Pobiera hierarchicznie listę grup paragrafów (systemowych i dla użytkownika) danego paragrafu.
        /// </summary>
        /// <param name="paragrafID">Id paragrafu</param>
        /// <returns></returns>
        public DataTable PodajGrupyParagrafowDanegoParagrafuHierarchicznie(Guid paragrafID)
        {
            // The system groups become the parents and the unit groups the children, so rows
            // reached through the relation are the unit groups beneath each system group.
            DataSet ds = new DataSet();
            DataTable dtParent = PodajGrupyParagrafowSystemoweDanegoParagrafu(paragrafID);
            DataTable dtChild = PodajGrupyParagrafowUzytkownikaDanegoParagrafu(paragrafID);
            ds.Tables.Add(dtParent);
            ds.Tables.Add(dtChild);
            // Relations.Add with only columns also creates constraints, so every child's gp_gp_ID
            // must appear among the parent IDs. The child query's IN filter on system parents of
            // the same paragraph is what keeps this true.
            ds.Relations.Add("GrupaParagrafowHierarchicznie", dtParent.Columns[NameFactory.ad_GrupaParagrafow.ID], dtChild.Columns[NameFactory.ad_GrupaParagrafow.gp_ID]);
            // Only the parent table is returned; the DataSet and the relation stay reachable
            // through its DataSet property.
            return dtParent;

        }

        /// <summary>
        /// Pobiera listę grup paragrafów z najnowszą datą obowiązywania danego typu i rodzaju.
        /// </summary>
        /// <returns></returns>
        public DataTable PodajGrupyParagrafowZNajnowszaDataDlaTypuIRodzaju(Guid typ, Guid rodzaj)
        {
            // Both values are always added, including Guid.Empty, unlike PodajTabele, which skips
            // empty ids.
            SimpleParameterCollection parms = new SimpleParameterCollection();
            parms.Add("typ", typ);
            parms.Add("rodzaj", rodzaj);
            return GetExtendedTable(parms, LISTA_GRUP_PARAGRAFOW_Z_NAJNOWSZA_DATA_DLA_TYPU_I_RODZAJU);
        }

        /// <summary>
        /// Pobiera listę grup paragrafów z najstarszą datą obowiązywania danego typu i rodzaju.
        /// </summary>
        /// <returns></returns>
        public DataTable PodajGrupyParagrafowBezNajnowszejDatyDlaTypuIRodzaju(Guid typ, Guid rodzaj)
        {
            SimpleParameterCollection parms = new SimpleParameterCollection();
            parms.Add("typ", typ);
            parms.Add("rodzaj", rodzaj);
            return GetExtendedTable(parms, LISTA_GRUP_PARAGRAFOW_BEZ_NAJNOWSZEJ_DATY_DLA_TYPU_I_RODZAJU);
        }

        /// <summary>
        /// Pobiera hierarchicznie listę grup paragrafów danego typu i rodzaju.
        /// </summary>
        /// <param name="typ"></param>
        /// <param name="rodzaj"></param>
        /// <returns></returns>
        public DataTable PodajGrupyParagrafowHierarchicznieDlaTypuIRodzaju(Guid typ, Guid rodzaj)
        {
            // Newest versions become the parents and older versions the children, matched on
            // gp_ConstID.
            DataSet ds = new DataSet();
            DataTable dtParent = PodajGrupyParagrafowZNajnowszaDataDlaTypuIRodzaju(typ, rodzaj);
            DataTable dtChild = PodajGrupyParagrafowBezNajnowszejDatyDlaTypuIRodzaju(typ, rodzaj);
            ds.Tables.Add(dtParent);
            ds.Tables.Add(dtChild);
            // The last argument, false, skips the constraints. ConstID is a version-group id
            // rather than a unique key, and ties on the newest date can put the same ConstID into
            // two parent rows.
            DataRelation relation = new DataRelation("GrupaParagrafowParentChild", dtParent.Columns[NameFactory.ad_GrupaParagrafow.ConstID], dtChild.Columns[NameFactory.ad_GrupaParagrafow.ConstID], false);
            ds.Relations.Add(relation);
            return dtParent;

        }

        /// <summary>
        /// Pobiera listę grup paragrafów o podanym symbolu z najnowszą datą obowiązywania danego rozporządzenia.
        /// </summary>
        /// <param name="rozporzadzenieID">Id rozporządzania</param>
        /// <param name="symbol">Symbol grupy paragrafów</param>
        /// <returns>DataTabla</returns>
        public DataTable PodajGrupeParagrafow(Guid rozporzadzenieID, String symbol)
        {
            // Returns at most one row, the newest version matching the rozporządzenie and symbol;
            // an empty Guid or a null symbol drops that filter.
            SimpleParameterCollection parms = new SimpleParameterCollection();
            if (rozporzadzenieID != Guid.Empty)
                parms.Add("gp_rozp_ID", rozporzadzenieID);
            if (symbol != null)
                parms.Add("gp_Symbol", symbol);
            // The key is the only input the query needs besides these two optional parameters.
            return GetExtendedTable(parms, GRUPA_PARAGRAFOW_O_PODANYM_SYMBOLU);
        }

        /// <summary>
        /// Pobiera listę grup paragrafów z najnowszą datą obowiązywania.
        /// </summary>
        /// <returns></returns>
        public DataTable PodajGrupyParagrafowZNajnowszaData()
        {
            // Needs no parameters; the query has none.
            return GetExtendedTable(LISTA_GRUP_PARAGRAFOW_Z_NAJNOWSZA_DATA);
        }

        /// <summary>
        /// Pobiera listę grup paragrafów z najstarszą datą obowiązywania.
        /// </summary>
        /// <returns></returns>
        public DataTable PodajGrupyParagrafowBezNajnowszejDaty()
        {
            // Complement of PodajGrupyParagrafowZNajnowszaData: together the two results cover
            // every row of the table.
            return GetExtendedTable(LISTA_GRUP_PARAGRAFOW_BEZ_NAJNOWSZEJ_DATY);
        }

        /// <summary>
        /// Pobiera hierarchicznie listę grup paragrafów.
        /// </summary>
        /// <returns></returns>
        public DataTable PodajGrupyParagrafowHierarchicznie()
        {
            // Same pairing as PodajGrupyParagrafowHierarchicznieDlaTypuIRodzaju, without type or
            // kind filters.
            DataSet ds = new DataSet();
            DataTable dtParent = PodajGrupyParagrafowZNajnowszaData();
            DataTable dtChild = PodajGrupyParagrafowBezNajnowszejDaty();
            ds.Tables.Add(dtParent);
            ds.Tables.Add(dtChild);
            // Constraints are skipped for the same reason as in the typed variant, since ConstID
            // values are not unique.
            DataRelation relation = new DataRelation("GrupyParagrafowHierarchicznie", dtParent.Columns[NameFactory.ad_GrupaParagrafow.ConstID], dtChild.Columns[NameFactory.ad_GrupaParagrafow.ConstID], false);
            ds.Relations.Add(relation);
            return dtParent;
        }

        /// <summary>
        /// Pobiera listę grup paragrafów ostatniej wersji bez parentów.
        /// </summary>
        /// <param name="typ">Id typu grupy paragrafów</param>
        /// <param name="rodzaj">Id rodzaju grupy paragrafów</param>
        /// <returns></returns>
        public DataTable PodajGrupyParagrafowBezParenta(Guid typ, Guid rodzaj)
        {
            // Passes through PodajTabele, so an empty type or kind means no filter on that column.
            return PodajTabele(LISTA_GRUP_PARAGRAFOW_BEZ_PARENTA, typ, rodzaj);
        }

        /// <summary>
        /// Pobiera listę grup paragrafów ostatniej wersji mających parenta.
        /// </summary>
        /// <param name="typ">Id typu grupy paragrafów</param>
        /// <param name="rodzaj">Id rodzaju grupy paragrafów</param>
        /// <returns></returns>
        public DataTable PodajGrupyParagrafowZParentem(Guid typ, Guid rodzaj)
        {
            return PodajTabele(LISTA_GRUP_PARAGRAFOW_Z_PARENTEM, typ, rodzaj);
        }

        private DataTable PodajTabele(string nazwa, Guid typ, Guid rodzaj)
        {
            SimpleParameterCollection parms = new SimpleParameterCollection();
            // The keys here carry no @ prefix; they must match the names attached in
            // createCommands without it.
            if (typ != Guid.Empty)
                parms.Add("typ", typ);
            if (rodzaj != Guid.Empty)
                parms.Add("rodzaj", rodzaj);
            return GetExtendedTable(parms, nazwa);
        }

        /// <summary>
        /// Pobiera listę grup paragrafów ostatniej wersji szukając po typie i rodzaju (nie uwzględnia systemowych (bez jednostki)).
        /// </summary>
        /// <param name="typ">Id typu grupy paragrafów</param>
        /// <param name="rodzaj">Id rodzaju grupy paragrafów</param>
        /// <returns></returns>
        public DataTable PodajListeGrupParagrafowHierarchicznieWzgledemParenta(Guid typ, Guid rodzaj)
        {
            // Splits one type-and-kind filtered set into top-level groups and their children, then
            // relates them by parent id.
            DataSet ds = new DataSet();
            DataTable dtParent = PodajGrupyParagrafowBezParenta(typ, rodzaj);
            DataTable dtChild = PodajGrupyParagrafowZParentem(typ, rodzaj);
            ds.Tables.Add(dtParent);
            ds.Tables.Add(dtChild);
            // Constraints are created here, so every child's gp_gp_ID must be among the parents. A
            // group nested two levels deep, or one whose parent has a different type or kind,
            // makes this call throw.
            ds.Relations.Add("GrupaParagrafowParentChild", dtParent.Columns[NameFactory.ad_GrupaParagrafow.ID], dtChild.Columns[NameFactory.ad_GrupaParagrafow.gp_ID]);
            return dtParent;

        }



        /// <summary>
        /// Pobiera listę grup paragrafów danego typu.
        /// </summary>
        /// <param name="typGrupyID">Id typu grupy paragrafów</param>
        /// <param name="rozporzadzenieID">Id rozporządenia</param>
        /// <returns></returns>
        public DataTable PodajGrupyParagrafowDanegoTypu(Guid typGrupyID, Guid rozporzadzenieID)
        {
            // Each empty Guid is left out, so either filter becomes a wildcard; with both empty
            // every group comes back.
            SimpleParameterCollection parms = new SimpleParameterCollection();
            if (rozporzadzenieID != Guid.Empty)
                parms.Add("gp_rozp_ID", rozporzadzenieID);
            if (typGrupyID != Guid.Empty)
                parms.Add("gp_TypGrupy_slo_ID", typGrupyID);
            return GetExtendedTable(parms, LISTA_GRUP_PARAGRAFOW_DANEGO_TYPU);
        }

        /// <summary>
        /// Pobiera listę grup paragrafów danego grupowania.
        /// </summary>
        /// <param name="grupowanieID">Id grupowania</param>
        /// <returns></returns>
        public DataTable PodajGrupyParagrafowDanegoGrupowania(Guid grupowanieID)
        {
            // The value is attached to the registered command right before it runs, because the
            // command carries no parameter from createCommands.
            this.attachParameterToExtendedCommand(LISTA_GRUP_PARAGRAFOW_DANEGO_GRUPOWANIA, "@gp_gpd_ID",grupowanieID);
            return GetExtendedTable(LISTA_GRUP_PARAGRAFOW_DANEGO_GRUPOWANIA);
        }


        /// <summary>
        /// Dodaje przypisanie paragrafu do grupy paragrafów.
        /// </summary>
        /// <param name="grupaParagrafowID">Id grupy paragrafów</param>
        /// <param name="paragrafyID">Id paragrafów</param>
        /// <param name="stanNa">Na którą datę ma być dodane przypisanie</param>
        public void DodajPrzypisanieParagrafowDoGrupyParagrafow(Guid grupaParagrafowID, Guid[] paragrafyID, DateTime stanNa, Guid rodzajGrupyID)
        {
            // Calls the overload with a null unit, which it passes unchanged to DBParagraf.
            DodajPrzypisanieParagrafowDoGrupyParagrafow(grupaParagrafowID, paragrafyID, null, stanNa, rodzajGrupyID);
        }

        /// <summary>
        /// Dodaje przypisanie paragrafu do grupy paragrafów.
        /// </summary>
        /// <param name="grupaParagrafowID">Id grupy paragrafów</param>
        /// <param name="paragrafyID">Id paragrafów</param>
        /// <param name="jstConstID">Id jednostki</param>
        /// <param name="stanNa">Na którą datę ma być dodane przypisanie</param>
        public void DodajPrzypisanieParagrafowDoGrupyParagrafow(Guid grupaParagrafowID, Guid[] paragrafyID, Object jstConstID, DateTime stanNa, Guid rodzajGrupyID)
        {
            // All links in this call commit together, or none do: any exception rolls back and is
            // rethrown unchanged.
            try
            {
                beginTransaction();

                // One DBParagraf instance makes every link in the loop.
                DBParagraf paragraf = new DBParagraf();
                // An empty array commits an empty transaction, and a null array throws inside the
                // try, so it is rolled back and rethrown.
                foreach (Guid par_ID in paragrafyID)
                {
                    // Links the paragraph to the requested group first; the parent link below is
                    // added only on top of this.
                    paragraf.DodajPowiazanieZGrupaParagrafow(par_ID, grupaParagrafowID, jstConstID, stanNa, rodzajGrupyID);
                    //Dodajemy powiązania tych parentów, którzy nie są przyporządkowani 
                                                        
                    SqlCommand cm = new SqlCommand(@"SELECT gp_gp_ID FROM ad_GrupaParagrafow WHERE gp_ID = @gp_ID");

                    // The lookup is registered again under the same key on each pass, which
                    // replaces the previous command object before the parameter is added.
                    setCustomCommand("SPRAWDZ_PARENTA", cm);
                    cm.Parameters.Add("@gp_ID", grupaParagrafowID);
                    // Returns the group's gp_gp_ID. It is DBNull for a top-level group, and null
                    // when no row has that gp_ID.
                    object retval = executeScalar("SPRAWDZ_PARENTA");
                    if (retval != null &&
                        !(retval is DBNull))
                    {
                        // Only the direct parent is linked; a grandparent gets no link from this
                        // method.
                        Guid parent = (Guid)retval;
                        paragraf.DodajPowiazanieZGrupaParagrafow(par_ID, parent, jstConstID, stanNa, rodzajGrupyID);
                    }


                }

                // Reached only when every link in the loop succeeded.
                commitTransaction();
            }
            catch
            {
                // Undoes every link made in this call before the exception goes on to the caller.
                rollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Usuwa przypisanie paragrafu do grupy paragrafów.
        /// </summary>
        /// <param name="grupaParagrafowID">Id grupy paragrafów</param>
        /// <param name="paragrafyID">Id paragrafów</param>
        public void UsunPrzypisanieParagrafowDoGrupParagrafow(Guid grupaParagrafowID, Guid[] paragrafyID)
        {            
            // Same all-or-nothing transaction as DodajPrzypisanieParagrafowDoGrupyParagrafow.
            try
            {
                beginTransaction();

                DBParagraf paragraf = new DBParagraf();
                foreach (Guid par_ID in paragrafyID)
                {
                    // Removes the link to the named group before any of its children's links.
                    paragraf.UsunPowiazanieZGrupaParagrafow(par_ID, grupaParagrafowID);

                    //Usuwamy powiązania grup podrzędnych
                    SqlCommand cm = new SqlCommand(@"SELECT gp_ID FROM ad_GrupaParagrafow WHERE gp_gp_ID = @gp_gp_ID");

                    // Finds the direct children of the group, meaning rows whose gp_gp_ID points
                    // at it.
                    setCustomCommand("SPRAWDZ_CHILDY", cm);
                    cm.Parameters.Add("@gp_gp_ID", grupaParagrafowID);

                    // The child ids are collected into a list, and the reader is closed, before
                    // any delete runs, so no reader is open while the deletes go through.
                    ArrayList children = new ArrayList();
                    using (SqlDataReader reader = executeReader("SPRAWDZ_CHILDY"))
                    {
                        while (reader.Read())
                        {
                            children.Add((System.Guid)reader[0]);
                        }
                        reader.Close();                        
                    }

                    // Only direct children lose their link for this paragraph; deeper descendants
                    // keep theirs.
                    foreach (Guid child in children)
                    {
                        paragraf.UsunPowiazanieZGrupaParagrafow(par_ID, child);
                    }
                }
                // Commits the removals for every paragraph in the array at once.
                commitTransaction();
            }
            catch
            {
                rollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Pobiera wartość atrybutu 4P dla podanego paragrafu i grupy paragrafów
        /// </summary>
        /// <param name="grupaParagrafowID">Id grupy paragrafów</param>
        /// <param name="paragrafID">Id paragrafu</param>
        /// <returns></returns>
        public long PodajAtrybutP4(Guid grupaParagrafowID, Guid paragrafID)
        {
            // Reads the link's bit mask through an output variable. If several rows match, T-SQL
            // assignment keeps the value from the last row processed.
            SqlCommand cmd = new SqlCommand(@"SELECT @odpowiedz =gpp_Atrybut4P
						FROM         ad_GpPar WHERE gpp_par_ID = @gpp_par_ID AND gpp_gp_ID = @gpp_gp_ID ", base._connection);
            // BigInt matches the long this method returns and the mask written by UstawAtrybutP4.
            cmd.Parameters.Add(new SqlParameter("@odpowiedz", SqlDbType.BigInt));
            cmd.Parameters["@odpowiedz"].Direction = ParameterDirection.Output;
            cmd.Parameters.Add("@gpp_par_ID", paragrafID);
            cmd.Parameters.Add("@gpp_gp_ID", grupaParagrafowID);
            cmd.ExecuteNonQuery();

            // The output value is converted to a 64-bit number only after ExecuteNonQuery has
            // filled it in.
            return Convert.ToInt64(cmd.Parameters["@odpowiedz"].Value);
        }

        /// <summary>
        /// Ustawia wartość atrybutu 4P dla podanego paragrafu i grupy paragrafów
        /// </summary>
        /// <param name="grupaParagrafowID">Id grupy paragrafów</param>
        /// <param name="paragrafID">Id paragrafu</param>
        public void UstawAtrybutP4(Guid grupaParagrafowID, Guid paragrafID, long atrybutP4)
        {
            // Overwrites the whole mask, with no bitwise merge. When no link exists for the pair,
            // zero rows change and no error is raised.
            SqlCommand cmd = new SqlCommand(@"update ad_GpPar set gpp_Atrybut4P=@atrybutP4 
                                              WHERE gpp_par_ID = @gpp_par_ID AND gpp_gp_ID = @gpp_gp_ID");
            setCustomCommand("ustawAtrybutP4", cmd);
            cmd.Parameters.Add("@gpp_par_ID", paragrafID);
            cmd.Parameters.Add("@gpp_gp_ID", grupaParagrafowID);
            cmd.Parameters.Add("@atrybutP4", atrybutP4);
            // Runs by key through the base class, unlike PodajAtrybutP4, which runs its command
            // directly.
            executeNonQuery("ustawAtrybutP4");
        }


        /// <summary>
        /// Pobiera wszystkie grupy paragrafów wraz z paragrafami
        /// </summary>
        /// <returns></returns>
        public DataTable PodajGrupyParagrafowWrazZParagrafami()
        {
            // Relates every group to the DBParagraf default table through the column named like
            // the group table's parent-id column.
            DataSet ds = new DataSet();
            DataTable dtParent = this.GetTable();
            DataTable dtChild = new DBParagraf().GetTable();
            ds.Tables.Add(dtParent);
            ds.Tables.Add(dtChild);
            // Constraints are created, so every non-null value in that child column must be a
            // group ID in the parent table.
            ds.Relations.Add("GrupaParagrafowWrazZParagrafami", dtParent.Columns[NameFactory.ad_GrupaParagrafow.ID], dtChild.Columns[NameFactory.ad_GrupaParagrafow.gp_ID]);
            return dtParent;
        }


        /// <summary>
        /// Pobiera listę grup paragrafów wraz z przypisanymi paragrafami
        /// </summary>
        /// <returns>Tabelę z listą grup</returns>
        public DataTable PodajListeGrupParagrafowZParagrafami(DateTime stanNa)
        {
            // The same collection goes to both queries; only the child query declares @stanNa.
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("stanNa", stanNa);

            DataSet ds = new DataSet();
            // The parent comes from the class's default select. Its @id filter, when not set,
            // returns every group.
            DataTable dtParent = this.GetTable(parameters);
            // Child rows are paragraphs with gpp_gp_ID and the s0 to s9 flags, taken only from
            // links whose group is valid on stanNa.
            DataTable dtChild = GetExtendedTable(parameters, LISTA_GRUP_PARAGRAFOW_Z_PARAGRAFAMI);
            ds.Tables.Add(dtParent);
            ds.Tables.Add(dtChild);



            // Constraints are created, so each child's gpp_gp_ID must be present in the parent
            // table; since children come only from existing groups, an unfiltered parent table
            // keeps this true.
            ds.Relations.Add("GrupyParagrafowZParagrafami", dtParent.Columns[NameFactory.ad_GrupaParagrafow.ID], dtChild.Columns[NameFactory.ad_GpPar.gp_ID]);
            return dtParent;
        }




        /// <summary>
        /// Pobiera listę grup paragrafów danego typu i rodzaju
        /// </summary>
        /// <returns></returns>
        public DataTable PodajGrupyParagrafowDanegoTypuIRodzaju(Guid typ, Guid rodzaj)
        {
            // Uses PodajTabele, so Guid.Empty for type or kind means no filter.
            return PodajTabele(LISTA_GRUP_PARAGRAFOW_DANEGO_TYPU_I_RODZAJU, typ, rodzaj);
        }

        /// <summary>
        /// Pobiera listę przypisań do grup paragrafów oraz finansowań paragarfów za pomocą atrybuów 4P.
        /// </summary>
        /// <returns></returns>
        public DataTable PodajPrzypisaniaParagrafuDoGrupOrazFinansowanParagrafu(Guid par_ID, Object jstConstID, DateTime stanNa, Guid rodzajGrupyID)
        {
            // DBNull is turned into null so that both forms of "no unit" reach the parameter
            // collection the same way. The query then takes the branch for groups with no unit.
            if (jstConstID == DBNull.Value)
                jstConstID = null;

            SimpleParameterCollection parms = new SimpleParameterCollection();
            parms.Add("par_ID", par_ID);
            parms.Add("stanNa", stanNa);
            parms.Add("gp_jst_ConstID", jstConstID);
            parms.Add("@rodzajGrupyID", rodzajGrupyID);
            // Rows come back sorted by fp_Symbol, then gp_Symbol, with one row per combination of
            // financing, group and bit value.
            return GetExtendedTable(parms, LISTA_PRZYPISAN_PAR_DO_GRUP_I_P4);
        }

        /// <summary>
        /// Pobiera grupy paragrafów dla paragrafu, finansowania i typu grupy.
        /// </summary>
        /// <returns></returns>
        public DataTable PodajGrupe(Guid par_ID,Guid fp_ID, Guid typGrypy,DateTime stanNa)
        {
            // All four values are always passed; the query has no IS NULL branches, so each one
            // filters.
            SimpleParameterCollection parms = new SimpleParameterCollection();
            parms.Add("par_ID", par_ID);
            parms.Add("fp_ID", fp_ID);
            parms.Add("typGrypy", typGrypy);
            parms.Add("stanNa", stanNa);
            return GetExtendedTable(parms, PODAJ_GRUPE);
        }

        /// <summary>
        /// Builds ten select-list columns, s0 to s9. Each is a bit that is 1 when some financing
        /// row whose fp_Symbol is that digit shares a bit with the current gpp row's gpp_Atrybut4P,
        /// and 0 otherwise.
        /// </summary>
        public static string GetPrzypisanyDo4P()
        {
            string selectColumns = "";
 
            // The loop bound fixes the columns at s0 through s9, so only fp_Symbol values '0' to
            // '9' are ever tested.
            for(int i=0; i<10; i++)
            {
                String column = i.ToString();
                // The cross join with ad_gp on the same gpp_ID only finds the outer row again.
                // GROUP BY fp_Symbol squeezes matches into at most one row, so the scalar subquery
                // is valid. Example: a mask with the bit of financing '3' gives s3 = 1.
                selectColumns += @"
                            (
	                            Select 
	                            case
		                            when (Select fp_Symbol 		
		                            from dbo.ad_FinansowanieParagrafu cross join ad_GpPar ad_gp  where	( gpp.gpp_ID  = ad_gp.gpp_ID ) and				                             
				                            ( gpp.gpp_Atrybut4P   & dbo.ad_FinansowanieParagrafu.fb_WartoscBitowa > 0) AND fp_Symbol = '" + column + @"'
		                            group by fp_Symbol)
		                            is null
		                            then convert(bit,0)
		                            else
		                            convert(bit,1)
	                            end	
                            ) As 's" + column + "',";
            }
            // Every column ends with a comma, so callers must place further columns after this
            // text.
            return selectColumns;
        }

        /// <summary>
        /// Zwraca listę grup podrzędnych dla danej grupty innych niż dana grupa.
        /// </summary>
        /// <param name="grupaParagrafowID"></param>
        /// <returns></returns>
        public DataTable PodajListeGrupPodrzednych(Guid grupaParagrafowID)
        {
            // Returns only groups whose gp_gp_ID is the given id, ordered by symbol.
            SimpleParameterCollection parms = new SimpleParameterCollection();
            parms.Add("gp_gp_ID", grupaParagrafowID);
            return GetExtendedTable(parms, LISTA_GRUP_PODRZEDNYCH);
        }


        /// <summary>
        /// pobiera listę paragrafów w grupach wymienionych na liście podany jako parametr
        /// </summary>
        ///<param name="stanNa">na jaki stan aktulany paragrafów</param>
        /// <returns></returns>
        public string PodajParagrafyWGrupach(DateTime stanNa, string _listaGrup)
        {
            // Parses a comma-separated list of group symbols into separate values, so each symbol
            // goes to SQL as a parameter.
            List<string> symboleGrup = new List<string>();
            // A null list is treated as empty. Splitting happens before quotes are looked at, so a
            // comma inside a quoted symbol still splits it.
            foreach (string element in (_listaGrup ?? String.Empty).Split(','))
            {
                string symbolGrupy = element.Trim();
                if (symbolGrupy.Length == 0)
                    continue;
                // A symbol wrapped in single quotes loses them, and doubled quotes inside become
                // single. Example: " 'A''B' " trims to 'A''B' and becomes A'B; a lone "'" is too
                // short and is kept.
                if (symbolGrupy.Length >= 2 && symbolGrupy.StartsWith("'") && symbolGrupy.EndsWith("'"))
                    symbolGrupy = symbolGrupy.Substring(1, symbolGrupy.Length - 2).Replace("''", "'");
                symboleGrup.Add(symbolGrupy);
            }
            // With no symbols, "NULL" stays in place, and gp_Symbol IN (NULL) matches nothing.
            string listaParametrow = "NULL";
            // At i = 0 the "NULL" is dropped. Example with three symbols: "@grupa0", then
            // "@grupa0,@grupa1", then "@grupa0,@grupa1,@grupa2".
            for (int i = 0; i < symboleGrup.Count; i++)
                listaParametrow = (i == 0 ? "" : listaParametrow + ",") + "@grupa" + i;

            // Each row adds the literal ',' (quote, comma, quote) before par_Symbol + fp_Symbol.
            // Rows A1 and B2 join as ',A1',B2; STUFF removes the first two characters, giving
            // 'A1',B2, and the appended quote yields 'A1','B2'.
            string sCommand = @" 
                select STUFF((
                    select ''',''' + par_Symbol + fp_Symbol from ad_ParagrafyWGrupach(@stanNa)
                                         where gp_Symbol in (" + listaParametrow + @")
                    order by gp_Symbol, par_Symbol, fp_Symbol
                    FOR XML PATH('')), 1, 2, '')+''''
                ";
                  

            // The command is registered again on each call, so parameters from an earlier call
            // with a different list length do not remain.
            setCustomCommand(PARAGRAFY_W_GRUPIE, new SqlCommand(sCommand));
            attachParameterToCustomCommand(PARAGRAFY_W_GRUPIE, new SqlParameter("@stanNa",System.Data.SqlDbType.DateTime));
            attachParameterValueToCustomCommand(PARAGRAFY_W_GRUPIE, "@stanNa", stanNa);
            // Each parameter name matches its place in listaParametrow, so @grupa0 carries
            // symboleGrup[0].
            for (int i = 0; i < symboleGrup.Count; i++)
            {
                attachParameterToCustomCommand(PARAGRAFY_W_GRUPIE, new SqlParameter("@grupa" + i, System.Data.SqlDbType.NVarChar));
                attachParameterValueToCustomCommand(PARAGRAFY_W_GRUPIE, "@grupa" + i, symboleGrup[i]);
            }
            // Stays empty when the reader returns no row.
            string par_Symbol= String.Empty;
            using (System.Data.Common.DbDataReader r = executeReader(PARAGRAFY_W_GRUPIE))
            {                                
                // The query yields one row with one column, so only the first row is read. A NULL
                // result, as when no group matches, comes back as an empty string through
                // ToString.
                while (r.Read())
                {
                    par_Symbol = r.GetValue(0).ToString();
                    break;
                }
                r.Close();
            }

            return par_Symbol;
        }

        /// <summary>
        /// Writes one group row through the upsert: it updates when gp_ID exists and inserts
        /// otherwise. The ID, ConstID, type, kind and rozporządzenie columns must hold values,
        /// because an empty string throws when parsed as a Guid.
        /// </summary>
        public void Dodaj(DataRow dr)
        {
            // Guid columns pass through ToString and are parsed again, so both Guid values and
            // their text forms are accepted.
            attachParameterValueToCustomCommand(DODAJ_GRUPE, "@gp_ID", new Guid(dr[DBWrapper.NameFactory.ad_GrupaParagrafow.ID].ToString()));
            attachParameterValueToCustomCommand(DODAJ_GRUPE, "@gp_ConstID", new Guid(dr[DBWrapper.NameFactory.ad_GrupaParagrafow.ConstID].ToString()));
            // DBNull in Symbol, Tekst or Uwagi becomes an empty string through ToString, so those
            // columns are saved as '' and never as NULL.
            attachParameterValueToCustomCommand(DODAJ_GRUPE, "@gp_Symbol", dr[DBWrapper.NameFactory.ad_GrupaParagrafow.Symbol].ToString());
            attachParameterValueToCustomCommand(DODAJ_GRUPE, "@gp_Tekst", dr[DBWrapper.NameFactory.ad_GrupaParagrafow.Tekst].ToString());
            attachParameterValueToCustomCommand(DODAJ_GRUPE, "@gp_Uwagi", dr[DBWrapper.NameFactory.ad_GrupaParagrafow.Uwagi].ToString());
            // Version, start date and the two 64-bit attributes go through Convert; a DBNull in
            // any of them makes Convert throw.
            attachParameterValueToCustomCommand(DODAJ_GRUPE, "@gp_Wersja",Convert.ToInt32(dr[DBWrapper.NameFactory.ad_GrupaParagrafow.Wersja]));
            attachParameterValueToCustomCommand(DODAJ_GRUPE, "@gp_DataOd", Convert.ToDateTime(dr[DBWrapper.NameFactory.ad_GrupaParagrafow.DataOd]));
            // An end date left as DBNull is sent as NULL, which the queries read as an open-ended
            // version.
            if (!(dr[DBWrapper.NameFactory.ad_GrupaParagrafow.DataDo] is DBNull))
            {
                attachParameterValueToCustomCommand(DODAJ_GRUPE, "@gp_DataDo", Convert.ToDateTime(dr[DBWrapper.NameFactory.ad_GrupaParagrafow.DataDo]));
                
            }
            else
            {
                attachParameterValueToCustomCommand(DODAJ_GRUPE, "@gp_DataDo", DBNull.Value);
            }
            attachParameterValueToCustomCommand(DODAJ_GRUPE, "@gp_RodzajGrupy_slo_ID", new Guid(dr[DBWrapper.NameFactory.ad_GrupaParagrafow.RodzajGrupy_slo_ID].ToString()));
            attachParameterValueToCustomCommand(DODAJ_GRUPE, "@gp_TypGrupy_slo_ID", new Guid(dr[DBWrapper.NameFactory.ad_GrupaParagrafow.TypGrupy_slo_ID].ToString()));
            attachParameterValueToCustomCommand(DODAJ_GRUPE, "@gp_rozp_ID", new Guid(dr[DBWrapper.NameFactory.ad_GrupaParagrafow.rozp_ID].ToString()));
            attachParameterValueToCustomCommand(DODAJ_GRUPE, "@gp_Atrybut", Convert.ToInt64(dr[DBWrapper.NameFactory.ad_GrupaParagrafow.Atrybut]));
            attachParameterValueToCustomCommand(DODAJ_GRUPE, "@gp_WystepujeWTypieJednostki", Convert.ToInt64(dr[DBWrapper.NameFactory.ad_GrupaParagrafow.WystepujeWTypieJednostki]));
            // A missing parent id is sent as NULL, which makes the group a top-level group.
            if (!(dr[DBWrapper.NameFactory.ad_GrupaParagrafow.gp_ID] is DBNull))
            {
                attachParameterValueToCustomCommand(DODAJ_GRUPE, "@gp_gp_ID", new Guid(dr[DBWrapper.NameFactory.ad_GrupaParagrafow.gp_ID].ToString()));
            }
            else
            {
                attachParameterValueToCustomCommand(DODAJ_GRUPE, "@gp_gp_ID", DBNull.Value);
            
            }
            // Runs the registered upsert with the values attached just above; the attached values
            // stay on the shared command until the next call.
            ExecuteNonQuery(DODAJ_GRUPE);

        }

        /// <summary>
        /// The three values go in as given, with no Guid.Empty check. A null for any of them
        /// reaches the query's IS NULL branch only through the base class's handling of null.
        /// </summary>
        public DataTable PodajGrupeParagrafowDlaSymbolTypRodzaj(string symbol, object typGrupyID, object rodzajGrupyID)
        {
            SimpleParameterCollection parms = new SimpleParameterCollection();
            parms.Add("gp_Symbol", symbol);
            parms.Add("gp_TypGrupy_slo_ID", typGrupyID);
            parms.Add("gp_RodzajGrupy_slo_ID", rodzajGrupyID);
            return GetExtendedTable(parms, LISTA_GRUP_PARAGRAFOW_DANEGO_SYMBOLU_TYPU_RODZAJU);
        }
    }
}
