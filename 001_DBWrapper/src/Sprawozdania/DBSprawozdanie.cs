/*
 * Registers the parameterised SQL Server commands for reports and their versions, and for their
 * signatures, signed PDF copies, help texts, aggregations, plans and addressees, unless
 * isInCache() returns true. Each command is stored under an operation name, taken from the public
 * constants or written inline, and callers run it by that name after setting every parameter it
 * declares. Polecenie turns name and type pairs into parameters that have no values yet, and Razem
 * puts the shared optional filter parameters in front of a command's own ones. ZPozycjami builds
 * three queries that differ only in form code and line table. Many queries are put together from
 * shared SQL fragments that depend on the exact table names and aliases around them. The #Adresat
 * commands share one temporary table, so they must run in one session, with the table created
 * first.
 */
using Velletec.Library.DataAccess;
using System.Data;
using System.Data.SqlClient;
using System.Xml.XPath;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
    public partial class DBSprawozdanie : AbstractMSSQLWrapper
    {
        #region Dane

        /// <summary>
        /// Nazwa operacji pobierania danych dotyczących wszystkich sprawozdań.
        /// </summary>
        public const string WSZYSTKIE_DANE = "WszystkieDane";

        /// <summary>
        /// Nazwa operacji pobierania danych dotyczących sprawozdania.
        /// </summary>
        public const string SPRAWOZDANIE = "Sprawozdanie";


        #endregion
        #region Inne

        #region Sprawozdania dotyczące JO

        /// <summary>
        /// Key of the command that drops any earlier #Adresat and recreates it empty in the current
        /// session. It must run before WSTAW_JAKO_ADRESATA_ODBIORCE in the same session.
        /// </summary>
        public const string STWORZ_TABELE_TYMCZASOWA_ADRESAT = "StworzTabeleTymczasowaAdresat";

        /// <summary>
        /// Key of the insert that adds at most one row to #Adresat per call, so calling it once per
        /// recipient type builds up several addressees.
        /// </summary>
        public const string WSTAW_JAKO_ADRESATA_ODBIORCE = "WstawJakoAdresataOdbiorce";

        /// <summary>
        /// Its query returns every version's spr_ID, highest spr_Wersja first, so the first row is
        /// the latest version.
        /// </summary>
        public const string PODAJ_ID_SPRAWOZDANIA_W_OKRESIE = "PodajIdSprawozdaniaWOkresie";

        public const string PODAJ_STATUS_SPRAWOZDANIA = "PodajStatusSprawozdania";

        #region sprawozdania do agregacji

        public const string SPRAWOZDANIA_JO_DO_AGREGACJI_ZATWIERDZONE = "SprawozdaniaJODoAgregacjiZatwierdzone";

        public const string SPRAWOZDANIA_JO_DO_AGREGACJI_WSZYSTKIE = "SprawozdaniaJODoAgregacjiWszystkie";

        public const string ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_WSZYSTKIE = "IloscSprawozdaniaJODoAgregacjiWszystkie";

        public const string ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_ZATWIERDZONE = "IloscSprawozdaniaJODoAgregacjiZatwierdzone";

        #endregion

        #region sprawozdania do wysyłania

        public const string SPRAWOZDANIA_DO_WYSLANIA_WSZYSTKIE_JST = "SprawozdaniaDoWyslaniaWszystkieJST";

        public const string SPRAWOZDANIA_DO_WYSLANIA_ZAZNACZONE_JST = "SprawozdaniaDoWyslaniaZaznaczoneJST";

        public const string LICZBA_SPRAWOZDAN_W_PACZCE_WSZYSTKIE_JST = "LiczbaSprawozdanWPaczceWszystkieJST";

        public const string LICZBA_SPRAWOZDAN_W_PACZCE_ZAZNACZONE_JST = "LiczbaSprawozdanWPaczceZaznaczoneJST";

        #endregion

        #endregion
        #region Sprawozdania dotyczące SOLTENOR

        /// <summary>
        /// Returns the distinct non-null spr_DostepneGrupyParagrafow values of one unit's reports
        /// of a code in a year. Two rows mean that reports of both values exist.
        /// </summary>
        public const string CZY_DOSTEPNE_GRUPY_PAR = "CzyDostepneGrupyPar";

        public const string SOLTENOR_CZY_DOSTEPNE_GRUPY_PAR = "CzyWTymSOLTENORDostepneGrupyPar";

        /// <summary>
        /// Like SOLTENOR_CZY_DOSTEPNE_GRUPY_PAR, but it counts only the latest version of each
        /// report.
        /// </summary>
        public const string SOLTENOR_CZY_DOSTEPNE_GRUPY_PAR_LISTA_SPRAWOZDAN = "CzyWTymSOLTENORDostepneGrupyParListaSprawozdan";

        public const string RB28S_LISTA_WG_SZCZEGOLOWOSCI_Z_POZ = "Rb28sListaWgSzczegolowosciZPozycjami";

        public const string RB50W_LISTA_WG_SZCZEGOLOWOSCI_Z_POZ = "Rb50wListaWgSzczegolowosciZPozycjami";

        public const string RB34s_LISTA_WG_SZCZEGOLOWOSCI_Z_POZ = "Rb34sListaWgSzczegolowosciZPozycjami";

        public const string LISTA_WG_SZCZEGOLOWOSCI = "Rb28sRb50wListaWgSzczegolowosci";

        /// <summary>
        /// Approved reports of the type in the year, all versions included, since OSTATNIA_WERSJA
        /// is not applied.
        /// </summary>
        public const string LISTA_ZATWIERDZONYCH = "ListaZatwierdzonych";

        public const string LISTA_FINF = "ListaFinf";

        public const string LISTA_PlanowDoPorownan = "ListaPlanowDoPorownan";

        /// <summary>
        /// Each sb_Rb27s line of one report, with the summed value of the matching lines of the
        /// unit's latest plan added as [Plan].
        /// </summary>
        public const string RB27S_LISTA_PorownaniePlan = "Rb27sPorownaniePlan";

        /// <summary>
        /// Same as RB27S_LISTA_PorownaniePlan, but over the sb_Rb28s lines.
        /// </summary>
        public const string RB28S_LISTA_PorownaniePlan = "Rb28sPorownaniePlan";

        #endregion
        #endregion

        #region Konstruktor

        // The latest version of each report: the row whose spr_Wersja is the highest of its spr_ConstID.
        private const string OSTATNIA_WERSJA = " spr_Wersja = (SELECT MAX(k.spr_Wersja) FROM sb_Sprawozdanie k WHERE k.spr_ConstID = sb_Sprawozdanie.spr_ConstID) ";

        // Status attribute of an approved (ready) report.
        private const string ZATWIERDZONE = " (status.slo_Atrybut & 512) > 0 ";

        /// <summary>
        /// Registers the commands of reports (sb_Sprawozdanie), their signatures (ad_PodpisXades),
        /// signed PDF copies (sb_SprawozdaniePdf), aggregations (sb_Agregacja) and addressees
        /// (#Adresat). A filter parameter left out (NULL) switches its filter off.
        /// </summary>
        public DBSprawozdanie()
        {
            // When this returns true, none of the registrations below run.
            if (isInCache())
                return;

            // The base select for sb_Sprawozdanie is registered twice: once as the default
            // extended select and once under SPRAWOZDANIE. Both are keyed by the ID column name.
            this.selectCommand = this.createSelectCommand("sb_Sprawozdanie");
            this.setExtendedSelectCommand(this.selectCommand, DBWrapper.NameFactory.sb_Sprawozdanie.ID);
            this.setExtendedSelectCommand(SPRAWOZDANIE, this.selectCommand, DBWrapper.NameFactory.sb_Sprawozdanie.ID);
            // Reads the whole table without any filter.
            this.setExtendedSelectCommand(WSZYSTKIE_DANE, Polecenie("SELECT * FROM sb_Sprawozdanie"), DBWrapper.NameFactory.sb_Sprawozdanie.ID);

            // These three calls register further command groups before the commands below.
            _liczbaSprawozdanWPaczce();
            _sprawozdaniaDoWyslania();
            _sprawozdaniaDoAgregacji();

            // Starts with AND, so it can only be appended to a WHERE clause that already has a
            // condition. Each line compares a column with its parameter, and a parameter set to
            // DBNull.Value makes its line true for every row, so that filter is switched off. A C#
            // null value is not sent by SqlClient at all, and the query then fails for lack of the
            // parameter. For example, setting only @spr_dz_ID keeps just the rows of that dz.
            const string filtry = @"
                AND (spr_Jednostkowe = @spr_Jednostkowe OR @spr_Jednostkowe IS NULL)
                AND (spr_SymbolPozabud_slo_ID = @spr_SymbolPozabud_slo_ID OR @spr_SymbolPozabud_slo_ID IS NULL)
                AND (spr_dz_ID = @spr_dz_ID OR @spr_dz_ID IS NULL)
                AND (spr_roz_ID = @spr_roz_ID OR @spr_roz_ID IS NULL)
                AND (spr_AgrJednostki_slo_ID = @spr_AgrJednostki_slo_ID OR @spr_AgrJednostki_slo_ID IS NULL)
                AND (spr_DysponentDotacji_jst_ID = @spr_DysponentDotacji_jst_ID OR @spr_DysponentDotacji_jst_ID IS NULL)
                AND (spr_RodzajZadania_slo_ID = @spr_RodzajZadania_slo_ID OR @spr_RodzajZadania_slo_ID IS NULL)
                AND (spr_SymbolJOP_slo_ID = @spr_SymbolJOP_slo_ID OR @spr_SymbolJOP_slo_ID IS NULL)";
            // Eight name and type pairs, sixteen elements in all, in step with the eight
            // placeholders in filtry. Adding a filter line means adding its pair here too, or the
            // three commands that use both will lack a parameter.
            object[] parametryFiltrow = {
                "@spr_Jednostkowe", SqlDbType.Bit, "@spr_SymbolPozabud_slo_ID", SqlDbType.UniqueIdentifier, "@spr_dz_ID", SqlDbType.UniqueIdentifier,
                "@spr_roz_ID", SqlDbType.UniqueIdentifier, "@spr_AgrJednostki_slo_ID", SqlDbType.UniqueIdentifier,
                "@spr_DysponentDotacji_jst_ID", SqlDbType.UniqueIdentifier, "@spr_RodzajZadania_slo_ID", SqlDbType.UniqueIdentifier,
                "@spr_SymbolJOP_slo_ID", SqlDbType.UniqueIdentifier };

            // The same report (type, period, unit and filters) kept by another row than @spr_ID.
            setExtendedSelectCommand("CzySprawozdanieIstnieje", Polecenie(@"SELECT spr_ID, spr_ConstID, spr_Wersja, spr_Status_slo_ID FROM sb_Sprawozdanie
                WHERE spr_TypSprawozdania_slo_ID = @spr_TypSprawozdania_slo_ID AND spr_oks_ID = @spr_oks_ID AND spr_jst_ConstID = @spr_jst_ConstID
                AND (spr_ID <> @spr_ID OR @spr_ID IS NULL) AND (spr_ConstID <> @spr_ConstID OR @spr_ConstID IS NULL)" + filtry,
                Razem(parametryFiltrow, "@spr_TypSprawozdania_slo_ID", SqlDbType.UniqueIdentifier, "@spr_oks_ID", SqlDbType.UniqueIdentifier,
                "@spr_jst_ConstID", SqlDbType.UniqueIdentifier, "@spr_ID", SqlDbType.UniqueIdentifier, "@spr_ConstID", SqlDbType.UniqueIdentifier)), null);

            // Unlike CzySprawozdanieIstnieje, this matches the unit's row ID (spr_jst_ID) rather
            // than spr_jst_ConstID. It excludes no row, so it returns every version of every
            // matching report.
            setExtendedSelectCommand("CzySprawozdanieIstnieje2", Polecenie(@"SELECT spr_ConstID, spr_Wersja FROM sb_Sprawozdanie
                WHERE spr_TypSprawozdania_slo_ID = @spr_TypSprawozdania_slo_ID AND spr_oks_ID = @spr_oks_ID AND spr_jst_ID = @spr_jst_ID" + filtry,
                Razem(parametryFiltrow, "@spr_TypSprawozdania_slo_ID", SqlDbType.UniqueIdentifier, "@spr_oks_ID", SqlDbType.UniqueIdentifier,
                "@spr_jst_ID", SqlDbType.UniqueIdentifier)), null);

            // The filter parameters come first and @jst_ConstID, @oks_ID and @typSpr follow.
            // Parameters are bound by name, so this order does not matter to the SQL.
            setExtendedSelectCommand(PODAJ_ID_SPRAWOZDANIA_W_OKRESIE, Polecenie(@"SELECT spr_ID FROM sb_Sprawozdanie
                WHERE spr_jst_ConstID = @jst_ConstID AND spr_oks_ID = @oks_ID AND spr_TypSprawozdania_slo_ID = @typSpr" + filtry + @"
                ORDER BY spr_Wersja DESC",
                Razem(parametryFiltrow, "@jst_ConstID", SqlDbType.UniqueIdentifier, "@oks_ID", SqlDbType.UniqueIdentifier, "@typSpr", SqlDbType.UniqueIdentifier)), null);

            // Returns 0 when no row has that spr_ID.
            setExtendedSelectCommand("CzySprawozdanieIstniejeGuid", Polecenie("SELECT COUNT(*) FROM sb_Sprawozdanie WHERE spr_ID = @spr_ID",
                "@spr_ID", SqlDbType.UniqueIdentifier), null);
            // Counts rows of every version and type in the period, so a report with versions 0 and
            // 1 counts twice.
            setExtendedSelectCommand("SprawozdaniaWOkresie", Polecenie("SELECT COUNT(*) FROM sb_Sprawozdanie WHERE spr_oks_ID = @oks_ID",
                "@oks_ID", SqlDbType.UniqueIdentifier), null);
            setExtendedSelectCommand("SprawozdaniaWOkresieCalosc", Polecenie("SELECT * FROM sb_Sprawozdanie WHERE spr_oks_ID = @oks_ID",
                "@oks_ID", SqlDbType.UniqueIdentifier), DBWrapper.NameFactory.sb_Sprawozdanie.ID);
            // DISTINCT over the type ID with its code and name gives one row per report type
            // present in the period.
            setExtendedSelectCommand("PodajTypySprawozdanWOkresie", Polecenie(@"SELECT DISTINCT spr_TypSprawozdania_slo_ID, typ.slo_Kod, typ.slo_Nazwa
                FROM sb_Sprawozdanie INNER JOIN ad_Slownik typ ON typ.slo_ID = spr_TypSprawozdania_slo_ID WHERE spr_oks_ID = @oks_ID",
                "@oks_ID", SqlDbType.UniqueIdentifier), null);
            // Returns the highest version number, not how many versions there are: with versions
            // 0, 1 and 2 it returns 2. When no row has that spr_ConstID, it returns a single NULL.
            setExtendedSelectCommand("IloscWersjiSprawozdania", Polecenie("SELECT MAX(spr_Wersja) FROM sb_Sprawozdanie WHERE spr_ConstID = @spr_ConstID",
                "@spr_ConstID", SqlDbType.UniqueIdentifier), null);
            // A custom command rather than an extended select. It yields a status ID, or NULL when
            // the report has none.
            setCustomCommand(PODAJ_STATUS_SPRAWOZDANIA, Polecenie("SELECT spr_Status_slo_ID FROM sb_Sprawozdanie WHERE spr_ID = @spr_ID",
                "@spr_ID", SqlDbType.UniqueIdentifier));
            // Removes only the sb_Sprawozdanie row. Signatures, PDFs and aggregation rows have
            // their own delete commands below.
            setCustomCommand("usuniecie", Polecenie("DELETE FROM sb_Sprawozdanie WHERE spr_ID = @spr_ID", "@spr_ID", SqlDbType.UniqueIdentifier));

            #region korekty
            // Counts the versions above @spr_Wersja. For a report with versions 0, 1 and 2,
            // passing 1 gives 1, so any non-zero result means a later version exists.
            setExtendedSelectCommand("CzySprawozdaniePosiadaKorekte", Polecenie(
                "SELECT COUNT(*) FROM sb_Sprawozdanie WHERE spr_ConstID = @spr_ConstID AND spr_Wersja > @spr_Wersja",
                "@spr_ConstID", SqlDbType.UniqueIdentifier, "@spr_Wersja", SqlDbType.Int), null);
            // Later versions whose status is not one of the group @grupa_ID (the rejected ones).
            setExtendedSelectCommand("CzySprawozdaniePosiadaKorekteBezOdrzuconych", Polecenie(@"SELECT COUNT(*) FROM sb_Sprawozdanie
                WHERE spr_ConstID = @spr_ConstID AND spr_Wersja > @spr_Wersja
                AND (spr_Status_slo_ID IS NULL OR spr_Status_slo_ID NOT IN (SELECT slo_ID FROM ad_Slownik WHERE slo_Nadrzedny_slo_ID = @grupa_ID OR slo_ID = @grupa_ID))",
                "@spr_ConstID", SqlDbType.UniqueIdentifier, "@spr_Wersja", SqlDbType.Int, "@grupa_ID", SqlDbType.UniqueIdentifier), null);
            // The date of the corrected version.
            setExtendedSelectCommand("CzyKorektaPosiadaPrawidlowaDate", Polecenie(
                "SELECT spr_DataSprawozdania FROM sb_Sprawozdanie WHERE spr_ConstID = @spr_ConstID AND spr_Wersja = @spr_Wersja AND spr_DataSprawozdania IS NOT NULL",
                "@spr_ConstID", SqlDbType.UniqueIdentifier, "@spr_Wersja", SqlDbType.Int), null);
            // Reports followed by a later version that is not approved yet.
            setExtendedSelectCommand("ListaNieobsluzonychWymaganKorekty", Polecenie(@"SELECT sb_Sprawozdanie.*, jst_Nazwa FROM sb_Sprawozdanie
                INNER JOIN ad_Jednostka ON jst_ID = spr_jst_ID LEFT OUTER JOIN ad_Slownik status ON status.slo_ID = spr_Status_slo_ID
                WHERE" + OSTATNIA_WERSJA + "AND spr_Wersja > 0 AND (status.slo_ID IS NULL OR NOT" + ZATWIERDZONE + ")"), DBWrapper.NameFactory.sb_Sprawozdanie.ID);
            // Approved latest versions of closed periods never sent to Trezor nor to RIO.
            setExtendedSelectCommand("ListaNiewyslanychDoTrezoraLubRIOSprawozdan", Polecenie(@"SELECT sb_Sprawozdanie.*, jst_Nazwa, oks_Rok FROM sb_Sprawozdanie
                INNER JOIN ad_Jednostka ON jst_ID = spr_jst_ID INNER JOIN sb_OkresSprawozdawczy ON oks_ID = spr_oks_ID
                INNER JOIN ad_Slownik status ON status.slo_ID = spr_Status_slo_ID
                WHERE" + OSTATNIA_WERSJA + "AND" + ZATWIERDZONE + @"AND oks_DataZamkniecia < GETDATE()
                AND spr_DataWyslaniaTrezor IS NULL AND spr_DataWyslaniaRIO IS NULL"), DBWrapper.NameFactory.sb_Sprawozdanie.ID);
            // Approved corrections of closed periods not sent to RIO.
            setExtendedSelectCommand("ListaNieWyslanychKorektZPoprzednichOkresow", Polecenie(@"SELECT sb_Sprawozdanie.*, jst_Nazwa, oks_Rok FROM sb_Sprawozdanie
                INNER JOIN ad_Jednostka ON jst_ID = spr_jst_ID INNER JOIN sb_OkresSprawozdawczy ON oks_ID = spr_oks_ID
                INNER JOIN ad_Slownik status ON status.slo_ID = spr_Status_slo_ID
                WHERE spr_Wersja > 0 AND" + ZATWIERDZONE + "AND oks_DataZamkniecia < GETDATE() AND spr_DataWyslaniaRIO IS NULL"), DBWrapper.NameFactory.sb_Sprawozdanie.ID);
            #endregion

            #region statusy
            // An approved report cannot be deleted; a correction and an aggregation need an approved report, a correction also
            // one whose correction its RIO asked for (StatusUstawianyPoOdbiorzeZadaniaKorektySprawozdania, 16384).
            setExtendedSelectCommand("CzyStatusPozwalaNaUsuniecieSprawozdania", Polecenie(@"SELECT COUNT(*) FROM sb_Sprawozdanie
                INNER JOIN ad_Slownik status ON status.slo_ID = spr_Status_slo_ID WHERE spr_ID = @spr_ID AND" + ZATWIERDZONE,
                "@spr_ID", SqlDbType.UniqueIdentifier), null);
            // Either bit is enough. An attribute of 16896 (16384 + 512) matches both, while 1024
            // matches neither and gives 0. Because of the INNER JOIN, a report with no status also
            // gives 0.
            setExtendedSelectCommand("CzyStatusPozwalaNaStworzenieKorekty", Polecenie(@"SELECT COUNT(*) FROM sb_Sprawozdanie
                INNER JOIN ad_Slownik status ON status.slo_ID = spr_Status_slo_ID WHERE spr_ID = @spr_ID AND (" + ZATWIERDZONE + "OR (status.slo_Atrybut & 16384) > 0)",
                "@spr_ID", SqlDbType.UniqueIdentifier), null);
            // Same condition as CzyStatusPozwalaNaUsuniecieSprawozdania, so both return the same
            // count for the same @spr_ID.
            setExtendedSelectCommand("CzyStatusPozwalaNaAgregacjeSprawozdan", Polecenie(@"SELECT COUNT(*) FROM sb_Sprawozdanie
                INNER JOIN ad_Slownik status ON status.slo_ID = spr_Status_slo_ID WHERE spr_ID = @spr_ID AND" + ZATWIERDZONE,
                "@spr_ID", SqlDbType.UniqueIdentifier), null);
            // A report of an organisational unit (a unit with a superior unit).
            setExtendedSelectCommand("CzySprawozdanieJO", Polecenie(@"SELECT COUNT(*) FROM sb_Sprawozdanie INNER JOIN ad_Jednostka ON jst_ID = spr_jst_ID
                WHERE spr_ID = @spr_ID AND jst_JednostkaNadrzedna_jst_ID IS NOT NULL", "@spr_ID", SqlDbType.UniqueIdentifier), null);
            #endregion

            #region okresy
            // The reports of the same type in the period before @spr_oks_ID (same kind of period), latest versions.
            const string poprzedniOkres = @"spr_oks_ID = (SELECT TOP 1 p.oks_ID FROM sb_OkresSprawozdawczy p
                    INNER JOIN sb_OkresSprawozdawczy c ON c.oks_ID = @spr_oks_ID
                    INNER JOIN ad_Slownik sp ON sp.slo_ID = p.oks_Okres_slo_ID INNER JOIN ad_Slownik sc ON sc.slo_ID = c.oks_Okres_slo_ID
                    WHERE p.oks_TypOkresu_slo_ID = c.oks_TypOkresu_slo_ID
                    AND (p.oks_Rok < c.oks_Rok OR (p.oks_Rok = c.oks_Rok AND sp.slo_Kolejnosc < sc.slo_Kolejnosc))
                    ORDER BY p.oks_Rok DESC, sp.slo_Kolejnosc DESC)";
            // @spr_oks_ID is the current period, and the rows come from the period before it. When
            // there is no earlier period, the subquery in poprzedniOkres yields NULL, and
            // spr_oks_ID = NULL matches no row. For example, if the current period is the first of
            // year Y, the row returned is the last period (highest slo_Kolejnosc) of year Y-1.
            // Periods with the same year and order are not ordered against each other.
            setExtendedSelectCommand("SprawozdaniaZPoprzedniegoOkresu", Polecenie(@"SELECT * FROM sb_Sprawozdanie
                WHERE spr_TypSprawozdania_slo_ID = @spr_TypSprawozdania_slo_ID AND " + poprzedniOkres + " AND" + OSTATNIA_WERSJA,
                "@spr_oks_ID", SqlDbType.UniqueIdentifier, "@spr_TypSprawozdania_slo_ID", SqlDbType.UniqueIdentifier), DBWrapper.NameFactory.sb_Sprawozdanie.ID);
            // Same as SprawozdaniaZPoprzedniegoOkresu, narrowed to one unit through
            // spr_jst_ConstID.
            setExtendedSelectCommand("PodajSprawozdaniaJednostkiZPoprzedniegoOkresu", Polecenie(@"SELECT * FROM sb_Sprawozdanie
                WHERE spr_TypSprawozdania_slo_ID = @spr_TypSprawozdania_slo_ID AND spr_jst_ConstID = @spr_jst_ConstID AND " + poprzedniOkres + " AND" + OSTATNIA_WERSJA,
                "@spr_oks_ID", SqlDbType.UniqueIdentifier, "@spr_TypSprawozdania_slo_ID", SqlDbType.UniqueIdentifier,
                "@spr_jst_ConstID", SqlDbType.UniqueIdentifier), DBWrapper.NameFactory.sb_Sprawozdanie.ID);
            // Latest versions of the period's reports of the units subordinate to @spr_jst_ConstID
            // whose report type belongs to the packages of the bit mask @wb.
            setExtendedSelectCommand("SprawozdaniaDoAgregacji", Polecenie(@"SELECT sb_Sprawozdanie.*, jst_Nazwa, jst_Regon FROM sb_Sprawozdanie
                INNER JOIN ad_Jednostka ON jst_ID = spr_jst_ID
                WHERE spr_oks_ID = @spr_oks_ID AND" + OSTATNIA_WERSJA + @"
                AND jst_JednostkaNadrzedna_jst_ID = @spr_jst_ConstID
                AND spr_TypSprawozdania_slo_ID IN (SELECT so_TypSprawozdania_slo_ID FROM ad_SprawozdanieOkres WHERE (so_Paczka & @wb) > 0)",
                "@spr_oks_ID", SqlDbType.UniqueIdentifier, "@wb", SqlDbType.Int, "@spr_jst_ConstID", SqlDbType.UniqueIdentifier), DBWrapper.NameFactory.sb_Sprawozdanie.ID);
            // A package for the recipients @OdbiorcyWartoscBitowa that takes reports of the type in the period.
            setExtendedSelectCommand("CzyIstniejePaczkaDlaTakiegoSprawozdania", Polecenie(@"SELECT COUNT(*) FROM ad_Paczka
                INNER JOIN ad_SprawozdanieOkres ON (pa_WartoscBitowa & so_Paczka) = pa_WartoscBitowa
                INNER JOIN sb_OkresSprawozdawczy ON so_Okres_slo_ID = oks_Okres_slo_ID
                WHERE oks_ID = @oks_ID AND so_TypSprawozdania_slo_ID = @spr_TypSprawozdania_slo_ID AND (pa_OdbiorcaTyp & @OdbiorcyWartoscBitowa) > 0",
                "@oks_ID", SqlDbType.UniqueIdentifier, "@spr_TypSprawozdania_slo_ID", SqlDbType.UniqueIdentifier, "@OdbiorcyWartoscBitowa", SqlDbType.BigInt), null);
            #endregion

            #region szczegółowość
            // Begins with FROM and ends with a space, so the caller puts the column list in front
            // and appends an AND condition. It needs @rok and @kodSpr, and it brings in the alias
            // typ.
            const string typWRoku = @" FROM sb_Sprawozdanie INNER JOIN sb_OkresSprawozdawczy ON oks_ID = spr_oks_ID
                INNER JOIN ad_Slownik typ ON typ.slo_ID = spr_TypSprawozdania_slo_ID WHERE oks_Rok = @rok AND typ.slo_Kod = @kodSpr ";
            // Rows with a NULL spr_DostepneGrupyParagrafow are left out, so an empty result means
            // no report of that kind has the value set.
            setCustomCommand(CZY_DOSTEPNE_GRUPY_PAR, Polecenie("SELECT DISTINCT spr_DostepneGrupyParagrafow" + typWRoku
                + "AND spr_jst_ConstID = @jst_ConstID AND spr_DostepneGrupyParagrafow IS NOT NULL",
                "@rok", SqlDbType.Int, "@jst_ConstID", SqlDbType.UniqueIdentifier, "@kodSpr", SqlDbType.NVarChar));
            // spr_ID <> @spr_ID has no IS NULL alternative here, so a DBNull @spr_ID makes every
            // comparison unknown and the result is empty.
            setCustomCommand(SOLTENOR_CZY_DOSTEPNE_GRUPY_PAR, Polecenie("SELECT DISTINCT spr_DostepneGrupyParagrafow" + typWRoku
                + "AND spr_ID <> @spr_ID AND spr_DostepneGrupyParagrafow IS NOT NULL",
                "@rok", SqlDbType.Int, "@spr_ID", SqlDbType.UniqueIdentifier, "@kodSpr", SqlDbType.NVarChar));
            setCustomCommand(SOLTENOR_CZY_DOSTEPNE_GRUPY_PAR_LISTA_SPRAWOZDAN, Polecenie("SELECT DISTINCT spr_DostepneGrupyParagrafow" + typWRoku
                + "AND spr_ID <> @spr_ID AND spr_DostepneGrupyParagrafow IS NOT NULL AND" + OSTATNIA_WERSJA,
                "@rok", SqlDbType.Int, "@spr_ID", SqlDbType.UniqueIdentifier, "@kodSpr", SqlDbType.NVarChar));
            // Returns latest versions only, and ignores spr_DostepneGrupyParagrafow.
            setCustomCommand(LISTA_WG_SZCZEGOLOWOSCI, Polecenie("SELECT spr_ID" + typWRoku + "AND spr_jst_ConstID = @jst_ConstID AND" + OSTATNIA_WERSJA,
                "@rok", SqlDbType.Int, "@jst_ConstID", SqlDbType.UniqueIdentifier, "@kodSpr", SqlDbType.NVarChar));
            // The three forms share one query shape, and only the form code, the line table and
            // its report foreign key column change.
            setCustomCommand(RB28S_LISTA_WG_SZCZEGOLOWOSCI_Z_POZ, ZPozycjami("Rb-28s", "sb_Rb28s", "rb28s_spr_ID"));
            setCustomCommand(RB50W_LISTA_WG_SZCZEGOLOWOSCI_Z_POZ, ZPozycjami("Rb-50w", "sb_Rb50", "rb50_spr_ID"));
            setCustomCommand(RB34s_LISTA_WG_SZCZEGOLOWOSCI_Z_POZ, ZPozycjami("Rb-34s", "sb_Rb34sa1", "rb34sa1_spr_ID"));
            // The INNER JOIN to the status dictionary leaves out reports with no status.
            setCustomCommand(LISTA_ZATWIERDZONYCH, Polecenie(@"SELECT spr_ID FROM sb_Sprawozdanie INNER JOIN sb_OkresSprawozdawczy ON oks_ID = spr_oks_ID
                INNER JOIN ad_Slownik status ON status.slo_ID = spr_Status_slo_ID
                WHERE oks_Rok = @rok AND spr_TypSprawozdania_slo_ID = @spr_TypSprawozdania_slo_ID AND" + ZATWIERDZONE,
                "@rok", SqlDbType.Int, "@spr_TypSprawozdania_slo_ID", SqlDbType.UniqueIdentifier));
            #endregion

            #region plany
            // The F-Inf reports of the year that came in by the date.
            setExtendedSelectCommand(LISTA_FINF, Polecenie(@"SELECT spr_ID, spr_DataSprawozdania, spr_jst_ConstID FROM sb_Sprawozdanie
                INNER JOIN sb_OkresSprawozdawczy ON oks_ID = spr_oks_ID INNER JOIN ad_Slownik typ ON typ.slo_ID = spr_TypSprawozdania_slo_ID
                WHERE typ.slo_Kod = 'F-Inf' AND oks_Rok = @rok AND spr_DataSprawozdania <= @dataWplywu AND" + OSTATNIA_WERSJA + "ORDER BY spr_DataSprawozdania",
                "@rok", SqlDbType.Int, "@dataWplywu", SqlDbType.DateTime), null);
            // The plans (documents of the type) of the report's unit and year.
            const string planyJednostki = @" FROM uch_Plan INNER JOIN sb_Sprawozdanie ON spr_ID = @SprawozdanieId
                INNER JOIN sb_OkresSprawozdawczy ON oks_ID = spr_oks_ID
                WHERE pl_jstConstID = spr_jst_ConstID AND pl_Rok = oks_Rok AND pl_Typ_slo_ID = @TypDokumentuId ";
            // The results are keyed by the uch_Plan ID column, and the plans come out oldest first
            // by pl_DataPodjecia.
            setExtendedSelectCommand(LISTA_PlanowDoPorownan, Polecenie("SELECT uch_Plan.*" + planyJednostki + "ORDER BY pl_DataPodjecia",
                "@SprawozdanieId", SqlDbType.UniqueIdentifier, "@TypDokumentuId", SqlDbType.UniqueIdentifier), DBWrapper.NameFactory.uch_Plan.ID);
            // The report's lines beside the plan values of the same classification of the latest plan.
            setExtendedSelectCommand(RB27S_LISTA_PorownaniePlan, Polecenie(@"SELECT r.*, (SELECT SUM(poz_Wartosc) FROM uch_Pozycja
                    WHERE poz_pl_ID = (SELECT TOP 1 pl_ID" + planyJednostki + @"ORDER BY pl_DataPodjecia DESC)
                    AND poz_dz_ID = r.rb27s_dz_ID AND poz_roz_ID = r.rb27s_roz_ID AND poz_par_ID = r.rb27s_par_ID) AS [Plan]
                FROM sb_Rb27s r WHERE r.rb27s_spr_ID = @SprawozdanieId",
                "@SprawozdanieId", SqlDbType.UniqueIdentifier, "@TypDokumentuId", SqlDbType.UniqueIdentifier), null);
            // The correlated subquery runs for each report line. TOP 1 by pl_DataPodjecia DESC
            // picks the latest plan, and SUM adds the values of that plan's lines with the same
            // dz, roz and par. SUM over no rows gives NULL, so [Plan] is NULL when the unit has no
            // plan of that type that year, or when the plan has no matching line.
            setExtendedSelectCommand(RB28S_LISTA_PorownaniePlan, Polecenie(@"SELECT r.*, (SELECT SUM(poz_Wartosc) FROM uch_Pozycja
                    WHERE poz_pl_ID = (SELECT TOP 1 pl_ID" + planyJednostki + @"ORDER BY pl_DataPodjecia DESC)
                    AND poz_dz_ID = r.rb28s_dz_ID AND poz_roz_ID = r.rb28s_roz_ID AND poz_par_ID = r.rb28s_par_ID) AS [Plan]
                FROM sb_Rb28s r WHERE r.rb28s_spr_ID = @SprawozdanieId",
                "@SprawozdanieId", SqlDbType.UniqueIdentifier, "@TypDokumentuId", SqlDbType.UniqueIdentifier), null);
            #endregion

            #region podpisy
            // Deletes every signature row of a report, refusals included. UsunPodpis deletes a
            // single signature by its pxs_ID.
            setCustomCommand("UsunPodpisy", Polecenie("DELETE FROM ad_PodpisXades WHERE pxs_Sprawozdanie_spr_ID = @spr_ID", "@spr_ID", SqlDbType.UniqueIdentifier));
            setCustomCommand("UsunPodpis", Polecenie("DELETE FROM ad_PodpisXades WHERE pxs_ID = @ID", "@ID", SqlDbType.UniqueIdentifier));
            setCustomCommand("PodajListeIdPodpisow", Polecenie("SELECT pxs_ID FROM ad_PodpisXades WHERE pxs_Sprawozdanie_spr_ID = @spr_ID",
                "@spr_ID", SqlDbType.UniqueIdentifier));
            // ISNULL treats a NULL pxs_Rejection as 0, so rows without a value count as signatures
            // and only rows marked 1 are left out.
            setExtendedSelectCommand("ZwrocIloscPodpisow", Polecenie("SELECT COUNT(*) FROM ad_PodpisXades WHERE pxs_Sprawozdanie_spr_ID = @spr_id AND ISNULL(pxs_Rejection, 0) = 0",
                "@spr_id", SqlDbType.UniqueIdentifier), null);
            // Needs pxs_Rejection = 1 exactly, so NULL rows are not returned. The results are
            // keyed by pxs_ID.
            setExtendedSelectCommand("PodajOdmowyPodpisow", Polecenie("SELECT * FROM ad_PodpisXades WHERE pxs_Sprawozdanie_spr_ID = @spr_ID AND pxs_Rejection = 1",
                "@spr_ID", SqlDbType.UniqueIdentifier), "pxs_ID");
            // Refusals on any version of any report in the period. Callers append more AND
            // conditions after the trailing space.
            const string odmowyWOkresie = @" FROM ad_PodpisXades INNER JOIN sb_Sprawozdanie ON spr_ID = pxs_Sprawozdanie_spr_ID
                WHERE pxs_Rejection = 1 AND spr_oks_ID = @spr_oks_ID ";
            // @pxs_SubjectShort and @pxs_Role_slo_ID are optional filters that DBNull switches
            // off, just as in filtry.
            setExtendedSelectCommand("PodajListeOdmowPodpisowWOkresie", Polecenie("SELECT ad_PodpisXades.*, spr_TypSprawozdania_slo_ID, spr_Wersja" + odmowyWOkresie
                + @"AND spr_jst_ConstID = @spr_jst_ConstID AND (pxs_SubjectShort = @pxs_SubjectShort OR @pxs_SubjectShort IS NULL)
                AND (pxs_Role_slo_ID = @pxs_Role_slo_ID OR @pxs_Role_slo_ID IS NULL)",
                "@spr_oks_ID", SqlDbType.UniqueIdentifier, "@spr_jst_ConstID", SqlDbType.UniqueIdentifier,
                "@pxs_SubjectShort", SqlDbType.NVarChar, "@pxs_Role_slo_ID", SqlDbType.UniqueIdentifier), "pxs_ID");
            // One row per distinct signer identifier that refused something in the unit's period.
            setCustomCommand("PodajListeRoznychIdentyfikatorowWOdmowachPodpisow", Polecenie("SELECT DISTINCT pxs_SubjectShort" + odmowyWOkresie
                + "AND spr_jst_ConstID = @jst_ConstID", "@spr_oks_ID", SqlDbType.UniqueIdentifier, "@jst_ConstID", SqlDbType.UniqueIdentifier));
            // Latest versions of the unit's reports in the period that a signer who refused other reports did not refuse.
            setExtendedSelectCommand("PodajListeBrakujacychOdmowPodpisow", Polecenie(@"SELECT s.spr_ID, s.spr_TypSprawozdania_slo_ID, o.pxs_SubjectShort, o.pxs_Role_slo_ID
                FROM sb_Sprawozdanie s CROSS JOIN (SELECT DISTINCT pxs_SubjectShort, pxs_Role_slo_ID" + odmowyWOkresie + @"AND spr_jst_ConstID = @spr_jst_ConstID) o
                WHERE s.spr_oks_ID = @spr_oks_ID AND s.spr_jst_ConstID = @spr_jst_ConstID
                AND s.spr_Wersja = (SELECT MAX(k.spr_Wersja) FROM sb_Sprawozdanie k WHERE k.spr_ConstID = s.spr_ConstID)
                AND NOT EXISTS (SELECT * FROM ad_PodpisXades p WHERE p.pxs_Sprawozdanie_spr_ID = s.spr_ID AND p.pxs_Rejection = 1
                    AND p.pxs_SubjectShort = o.pxs_SubjectShort)",
                "@spr_oks_ID", SqlDbType.UniqueIdentifier, "@spr_jst_ConstID", SqlDbType.UniqueIdentifier), null);
            // Inserts a new row every time it is called. Replacing an existing copy goes through
            // ZaktualizujPodpisanyPdf, which changes nothing when the report has no row yet.
            setCustomCommand("ZapiszPodpisanyPdf", Polecenie("INSERT INTO sb_SprawozdaniePdf (spdf_spr_ID, spdf_Dane) VALUES (@Spr_ID, @data)",
                "@Spr_ID", SqlDbType.UniqueIdentifier, "@data", SqlDbType.VarBinary));
            setCustomCommand("ZaktualizujPodpisanyPdf", Polecenie("UPDATE sb_SprawozdaniePdf SET spdf_Dane = @data WHERE spdf_spr_ID = @Spr_ID",
                "@Spr_ID", SqlDbType.UniqueIdentifier, "@data", SqlDbType.VarBinary));
            // Deletes all PDF rows of the report.
            setCustomCommand("UsunPodpisanyPdf", Polecenie("DELETE FROM sb_SprawozdaniePdf WHERE spdf_spr_ID = @Spr_ID", "@Spr_ID", SqlDbType.UniqueIdentifier));
            // Returns the stored bytes, or no row when the report has no PDF.
            setExtendedSelectCommand("ZwrocPodpisanyRaportPdf", Polecenie("SELECT spdf_Dane FROM sb_SprawozdaniePdf WHERE spdf_spr_ID = @spr_id",
                "@spr_id", SqlDbType.UniqueIdentifier), null);
            #endregion

            #region pomoc
            // The parameters are added in a different order from their use in the SQL. They are
            // bound by name, so this makes no difference.
            setExtendedSelectCommand("ZwrocPomoc", Polecenie(@"SELECT sw_TrescPomocy FROM ad_SprawozdanieWiersz
                WHERE sw_ID = @sw_ID AND sw_TypSprawozdania_slo_ID = @sw_TypSprawozdania_slo_ID",
                "@sw_TypSprawozdania_slo_ID", SqlDbType.UniqueIdentifier, "@sw_ID", SqlDbType.UniqueIdentifier), null);
            // Finds the first line by sw_Kolejnosc that has help text, belongs to the given part
            // code, and is valid on @stanNa. Both date limits are inclusive, and a NULL sw_DataDo
            // means no end. For example, with @stanNa on a line's sw_DataOd, that line still
            // qualifies.
            setExtendedSelectCommand("ZwrocPomoc2", Polecenie(@"SELECT TOP 1 sw_TrescPomocy FROM ad_SprawozdanieWiersz
                INNER JOIN ad_Slownik czesc ON czesc.slo_ID = sw_CzescSprawozdania_slo_ID AND czesc.slo_Kod = @czescSprawozdania
                WHERE sw_TypSprawozdania_slo_ID = @spr_TypSprawozdania_slo_ID AND sw_DataOd <= @stanNa AND (sw_DataDo >= @stanNa OR sw_DataDo IS NULL)
                AND sw_TrescPomocy IS NOT NULL ORDER BY sw_Kolejnosc",
                "@spr_TypSprawozdania_slo_ID", SqlDbType.UniqueIdentifier, "@czescSprawozdania", SqlDbType.NVarChar, "@stanNa", SqlDbType.DateTime), null);
            #endregion

            #region agregacje
            // Lists the aggregation row IDs recorded for one combined report.
            setCustomCommand("PodajListeAgregacji", Polecenie("SELECT agr_ID FROM sb_Agregacja WHERE agr_spr_ID = @id", "@id", SqlDbType.UniqueIdentifier));
            // NEWID() makes the row key, so the caller supplies only the report, version and
            // REGON. Each call adds one row, and calling it twice with the same values gives two
            // rows.
            setCustomCommand("DodajListyDoTabeliAgregacji", Polecenie(@"INSERT INTO sb_Agregacja (agr_ID, agr_spr_ID, agr_Wersja, agr_Regon)
                VALUES (NEWID(), @agr_spr_ID, @agr_Wersja, @agr_Regon)",
                "@agr_spr_ID", SqlDbType.UniqueIdentifier, "@agr_Wersja", SqlDbType.Int, "@agr_Regon", SqlDbType.NVarChar));
            // Deletes all aggregation rows of the combined report. It is typically run before the
            // rows are added again.
            setCustomCommand("UsunSprZbiorczeZTabeliAgregacji", Polecenie("DELETE FROM sb_Agregacja WHERE agr_spr_ID = @id", "@id", SqlDbType.UniqueIdentifier));
            #endregion

            #region adresat
            // The addressee of a report, kept in the session's #Adresat for the printouts.
            setCustomCommand(STWORZ_TABELE_TYMCZASOWA_ADRESAT, Polecenie(@"IF OBJECT_ID(N'tempdb..#Adresat') IS NOT NULL DROP TABLE #Adresat
                CREATE TABLE #Adresat (spr_ID uniqueidentifier, TypOdbiorcy_slo_ID uniqueidentifier, jst_ID uniqueidentifier, Nazwa nvarchar(500),
                    Miejscowosc nvarchar(100), KodPocztowy nvarchar(20), Ulica nvarchar(200), DodatkowaInformacja nvarchar(500))"));
            // The recipient of the type linked to the report's unit (or the grant's dispenser).
            const string odbiorca = @" FROM sb_Sprawozdanie INNER JOIN ad_Jednostka nadawca ON nadawca.jst_ID = spr_jst_ID
                INNER JOIN ad_JednostkaOdbiorca ON jo_Jednostka_jst_ConstID = nadawca.jst_ConstID
                INNER JOIN ad_Jednostka o ON o.jst_ConstID = jo_Odbiorca_jst_ConstID AND o.jst_DataDo IS NULL
                WHERE spr_ID = @spr_ID AND o.jst_TypOdbiorcy_slo_ID = @typOdbiorcy
                AND (o.jst_ID = @spr_DysponentDotacji_jst_ID OR @spr_DysponentDotacji_jst_ID IS NULL) ";
            // The insert names no columns, so the eight selected values must stay in the order of
            // the CREATE TABLE above. TOP 1 without ORDER BY takes one recipient row, which one is
            // not defined when several match, and it inserts nothing when none match. The name
            // falls back to jst_Nazwa when jst_AdrNazwaOdbiorca is NULL.
            setCustomCommand(WSTAW_JAKO_ADRESATA_ODBIORCE, Polecenie(@"INSERT INTO #Adresat
                SELECT TOP 1 spr_ID, @typOdbiorcy, o.jst_ID, ISNULL(o.jst_AdrNazwaOdbiorca, o.jst_Nazwa), o.jst_AdrMiejscowosc, o.jst_AdrKodPocztowy, o.jst_AdrUlica, @dodatkowaInformacja"
                + odbiorca, "@spr_ID", SqlDbType.UniqueIdentifier, "@typOdbiorcy", SqlDbType.UniqueIdentifier,
                "@spr_DysponentDotacji_jst_ID", SqlDbType.UniqueIdentifier, "@dodatkowaInformacja", SqlDbType.NVarChar));
            // Uses the same recipient lookup as the insert, but only returns the name. It gives no
            // row when there is no recipient, and NULL only when both name columns are NULL.
            // @dodatkowaInformacja is declared, but this SQL text does not use it.
            setExtendedSelectCommand("SpradzCzyAdresatNazwaIsNull", Polecenie("SELECT TOP 1 ISNULL(o.jst_AdrNazwaOdbiorca, o.jst_Nazwa)" + odbiorca,
                "@spr_ID", SqlDbType.UniqueIdentifier, "@typOdbiorcy", SqlDbType.UniqueIdentifier,
                "@spr_DysponentDotacji_jst_ID", SqlDbType.UniqueIdentifier, "@dodatkowaInformacja", SqlDbType.NVarChar), null);
            #endregion
        }

        /// <summary>
        /// A command with its parameters given as name and type pairs.
        /// </summary>
        private static SqlCommand Polecenie(string sql, params object[] parametry)
        {
            // Parameters are only declared here, with no values or sizes. Callers set the values
            // before running the command.
            SqlCommand cmd = new SqlCommand(sql);
            // The condition i + 1 < Length means a trailing unpaired element is ignored. For
            // example, ("@a", Bit, "@b", Int) gives two parameters, and five elements would still
            // give two. A pair that is not a string followed by an SqlDbType throws
            // InvalidCastException.
            for (int i = 0; i + 1 < parametry.Length; i += 2)
                cmd.Parameters.Add((string)parametry[i], (SqlDbType)parametry[i + 1]);
            return cmd;
        }

        private static object[] Razem(object[] a, params object[] b)
        {
            // A new array, with a's elements first and then b's. The shared filter array is never
            // changed, so it can be reused for several commands.
            object[] wynik = new object[a.Length + b.Length];
            a.CopyTo(wynik, 0);
            b.CopyTo(wynik, a.Length);
            return wynik;
        }

        /// <summary>
        /// The unit's reports of the form in the year, of the given detail, that have lines.
        /// </summary>
        private static SqlCommand ZPozycjami(string kodSpr, string tabela, string kolumnaSpr)
        {
            // kodSpr, tabela and kolumnaSpr go into the SQL text itself, not into parameters, so
            // only fixed literals may be passed. EXISTS keeps reports that have at least one line
            // in the table. No latest-version condition is applied, so every version with lines is
            // returned.
            return Polecenie(@"SELECT spr_ID FROM sb_Sprawozdanie INNER JOIN sb_OkresSprawozdawczy ON oks_ID = spr_oks_ID
                INNER JOIN ad_Slownik typ ON typ.slo_ID = spr_TypSprawozdania_slo_ID
                WHERE oks_Rok = @rok AND typ.slo_Kod = '" + kodSpr + @"' AND spr_jst_ConstID = @jst_ConstID
                AND spr_DostepneGrupyParagrafow = @spr_DostepneGrupyParagrafow
                AND EXISTS (SELECT * FROM " + tabela + " WHERE " + kolumnaSpr + " = spr_ID)",
                "@rok", SqlDbType.Int, "@jst_ConstID", SqlDbType.UniqueIdentifier, "@spr_DostepneGrupyParagrafow", SqlDbType.Bit);
        }

        #endregion
    }
}
