/*
 * Wraps the uch_Plan document table and the tables tied to it. The constructor builds every SQL
 * command once and stores each under a string key: extended selects that return tables, and custom
 * commands run for a scalar, a reader or no result. Each public method fills in parameter values
 * and runs one command by its key through the inherited helpers, so a key's registration and its
 * use must agree on the key and on the parameter names. Documents are versioned: rows that share
 * pl_ConstID are versions of one document, and the highest pl_Wersja is the current one. Several
 * list queries join the session temp table #zaznaczoneJst, which must already exist on the
 * connection. Deletion of a document clears its dependent rows and then the plan row inside one
 * transaction, and the comparison temp table must be created before ids are added to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;
using Velletec.Library.DbWrapper;
using DBWrapper.UchwalyWPF;
using DBWrapper.Administracja;

namespace DBWrapper.Uchwaly
{
    /// <summary>
    /// Class which provides wrapper for uch_Plan MSSQL table
    /// </summary>
    public class DBDokument : AbstractMSSQLWrapper
    {
        
        /// <summary>
        /// Keys for the commands built in createCommands. Each value is only a lookup name under
        /// which a command is stored and later run. It is never sent to SQL Server.
        /// </summary>
        private const string PODAJ_MAKSYMALNA_KOLEJNOSC = "PodajMaksymalnaKolejnosc";
        private const string SPRAWDZ_CZY_ISTNIEJE_DOKUMENT = "SprawdzCzyIstniejeDokument";
        private const string SPRAWDZ_CZY_ISTNIEJE_DOKUMENT_W_TYM_DNIU = "SprawdzCzyIstniejeDokumentWTymDniu";
        private const string SPRAWDZ_CZY_ROK_BUDZETOWY_POWIAZANY = "SprawdzCzyRokBudzetowyPowiazany";
        private const string SPRAWDZ_CZY_ROK_BAZOWY_POWIAZANY = "SprawdzCzyRokBazowyPowiazany";

        /// <summary>
        /// These keys are public, so code outside this class can name the same stored commands.
        /// Renaming a value changes the key that every such caller depends on.
        /// </summary>
        public const string PODAJ_DOKUMENTY_DLA_TYPU_ROKU_JST = "PodajDokumentyDlaTypuRokuJst";
        public const string PODAJ_DOKUMENTY_DLA_KATEGORII_ROKU_JST = "PodajDokumentyDlaKategoriiRokuJst";
        public const string PODAJ_NAJNOWSZE_DOKUMENTY_DLA_KATEGORII_ROKU_JST = "PodajNajnowszeDokumentyDlaKategoriiRokuJst";
        public const string LISTA_ZAMKNIETYCH_DOKUMENTOW_DLA_DANEGO_ROKU_I_JST = "ListaZamknietychDokumentowDlaDanegoRokuiJst";
        public const string PODAJ_PODRZEDNE_WERSJE_DOKUMENTU = "PodajPodrzedneWersjeDokumentu";
        public const string LISTA_ZAMKNIETYCH_DOKUMENTOW_DLA_DANEGO_UKLADU = "ListaZamknietychDokumentowDlaDanegoUkladu";
        public const string LISTA_DOKUMENTOW_DLA_DANEGO_ROKU_O_TAKIM_NUMERZE = "ListaDokumentowDlaDanegoRokuITakimNumerze";
        public const string PODAJ_DOSTEPNE_ZALACZNIKI_DLA_ROKU_I_TYPU = "DostepneZalacznikiDlaRokuITypu";
        public const string PODAJ_OSTATNI_DOKUMENT = "PodajOstatniDokument";
        public const string PODAJ_POPRZEDNI_DOKUMENT = "PodajPoprzedniDokument";
        public const string PODAJ_NASTEPNY_DOKUMENT = "PodajNastępnyDokument";

        /// <summary>
        /// Key of the scalar check that looks up a document group by its pl_ConstID.
        /// </summary>
        private const string CZY_ISTNIEJE_CONSTID = "CzyIstniejeConstID";

        private const string PODAJ_SLOWNIK_ROZPORZADZEN = "PodajSlownikRozpozadzen";

        /// <summary>
        /// Key of the batch that recalculates the four stored totals of a document from its
        /// positions.
        /// </summary>
        private const string AKTUALIZUJ_KWOTY_W_DOKUMENCIE = "AktualizujKwotyWDokumencie";
        private const string SPRAWDZ_AKTULANY_STATUS_DOKUMENTU_W_BAZIE = "SprawdźAktualnyStatusDokumentuWBazie";

        private const string PODAJ_OBOWIAZUJACE_ROZPORZADZENIA_WPF = "PodajobowiązujaceRozporządzenieWPF";
        private const string PODAJ_WYKORZYSTANIE_ROZPORZADZENIA_WPF = "PodajWykorzystanieRozporządzenieWPF";
        private const string PODAJ_JAKIE_ROZP_WYKORZYSANO_W_ZALACZNIKACH_DOK = "PodajJakieRozporzadzenieWykorzystanoWZalacznikachDokumentu";
        private const string PODAJ_OPIS_WZORCA_WG_DOK = "PodajOpisWzorcaWgDok";

        /// <summary>
        /// Key of the query that returns the highest version number of a document group.
        /// </summary>
        private const string PODAJ_ILOSC_WERSJI = "IloscWersjiSprawozdania";
        /// <summary>
        /// The leading space is part of the key. Registration and lookup both go through this
        /// constant, so they still match.
        /// </summary>
        private const string CZY_STATUS_POZWALA_NA_STWORZENIE_SPROSTOWANIA = " CzyStatusPozwalaNaStworzenieSprostowania";        
        private const string UWZGLEDNIJ_DOTYCZY = "UwzglednijDotyczy";
        private const string CZY_DOKUMENT_ZWIAZANY = "CzyDokumentZwiazany";
        

        /// <summary>
        /// Constructor
        /// </summary>
        public DBDokument()
        {
            // All commands are built when the object is created, so any method can run its command
            // by key right after construction. Each instance holds its own set.
            createCommands();
        }

        /// <summary>
        /// function for creating all supported by dll select and custom commands
        /// </summary>
        private void createCommands()
        {
            // createSelectCommand gives a default select for uch_Plan. The explicit single-row
            // select built below then replaces it.
            selectCommand = createSelectCommand("uch_Plan");
            // Single-row select by @id with an explicit column list. LiczbaPodpisow is a
            // correlated count of the XAdES signature rows that point at this plan, so a document
            // with no signatures gets 0 rather than null.
            string _select = @"SELECT 	pl_ID, pl_jst_ID, pl_jstConstID, pl_Rok, pl_Typ_slo_ID, pl_Organ_slo_ID, 
											pl_DataPodjecia, pl_DataWejscia, pl_Numer, pl_Status_slo_ID, 
											pl_StatusAtrybut, pl_Opis, pl_UwagaJst, pl_UwagaRio, pl_WSprawie, 
                                            pl_NumerKolejnyZRej,  pl_DataPrzekKolegiantowi , pl_KolegiantPodpisujacyOcene,  pl_DataWszczeciaPostepowania, pl_NumerUchwalyKolegium,
											pl_WynikNadzoru_slo_ID, pl_DataRozstrzygniecia, 	pl_WynikOpiniowania_slo_ID,
											pl_NumerRozstrzygniecia, pl_Kategoria_slo_ID, pl_Zalaczniki, 
											pl_UkladWykonawczy_pl_IDOut, pl_Atrybut, pl_PelnaSzczegolowosc, pl_Kolejnosc, pl_udp_ID , pl_DataWplywu, pl_DataTerminNadzoru,
                                            pl_OstRokLimituWydatkowWPF, pl_OstRokPrognozyDluguWPF,
                                            pl_rzp_ID, pl_Wersja, pl_ConstID,
                                            pl_PodpisaneElektronicznie, pl_PodpisWiazacyPrawnie,pl_WyeksportowanyXml,
                                           (SELECT COUNT(*) FROM ad_PodpisXades WHERE ad_PodpisXades.pxs_Plan_pl_ID = uch_Plan.pl_ID) as LiczbaPodpisow,
                                            pl_DataWyslaniaJST, pl_DataWyslaniaRIO, pl_ZalacznikDruk, pl_ParametryWydruku, pl_PodstawaPrawnaProcNaprawczejWPF,
                                            pl_Dotyczy_pl_ID, pl_NumerPismaSOP, pl_DataPismaSOP,
                                            pl_Potwierdzony,
                                            pl_WyborSredniejNumer,pl_WyborSredniejData,pl_WyborSredniejSiedmioletniej
										FROM uch_Plan
										WHERE pl_ID = @id";
            // This assignment is the one that stays in selectCommand, so the single-row read uses
            // the column list above.
            selectCommand = new SqlCommand(_select);

            // Default list query. It keeps only the newest version of each document, where
            // pl_Wersja equals the MAX for its pl_ConstID. Every filter has the form "column = @p
            // OR @p IS NULL", so a parameter left NULL turns that filter off. The two bit-mask
            // filters keep a row when the AND of the mask and the value is above zero: a type mask
            // of 5 keeps types whose bit value is 1 or 4, but not 2. sumaBilansujaca is income
            // minus spending plus revenue minus outflow, for example 100 - 120 + 30 - 10 = 0.
            _select = @"SELECT uch_Plan.pl_ID, uch_Plan.pl_DataPodjecia, uch_Plan.pl_DataWejscia, uch_Plan.pl_Numer, uch_Plan.pl_Kolejnosc, uch_Plan.pl_Opis, uch_Plan.pl_WSprawie , uch_Plan.pl_DataRozstrzygniecia, 
                      uch_Plan.pl_NumerRozstrzygniecia, ad_Jednostka.jst_Nazwa, ad_Jednostka.jst_KodGUS, ad_Jednostka.jst_KodMSWiA, Status.slo_Nazwa AS Status, 
                      Kategoria.slo_Nazwa AS Kategoria, Organ.slo_Nazwa AS Organ, WynikNadzoru.slo_Nazwa AS WynikNadzoru,WynikOpiniowania.slo_Nazwa AS WynikOpiniowania,  Typ.slo_Nazwa AS Typ, pl_DataWplywu, pl_DataTerminNadzoru,
                      pl_Atrybut, pl_Zalaczniki, pl_Rok, pl_PelnaSzczegolowosc, pl_Wydatek, pl_Dochod,
                      pl_Przychod, pl_Rozchod, pl_Dochod - pl_Wydatek + pl_Przychod - pl_Rozchod as sumaBilansujaca, pl_OstRokLimituWydatkowWPF, pl_OstRokPrognozyDluguWPF, uch_Rozporzadzenie.rzp_Opis, uch_Rozporzadzenie.rzp_Symbol, PodstawaPrawnaProcNaprawczejWPF.slo_Nazwa AS PodstawaPrawnaProcNaprawczejWPF, pl_NumerUchwalyKolegium,
                        pl_DataWyslaniaJST, pl_DataWyslaniaRIO, pl_Wersja, pl_ConstID, 
                        pl_WyborSredniejNumer, pl_WyborSredniejData, CAST(pl_WyborSredniejSiedmioletniej as int) as pl_WyborSredniejSiedmioletniej,
                        (SELECT TOP 1 zdt_ID FROM uch_ZaleznoscDokumentow WHERE zdt_DokumentZwiazany_pl_ID=pl_ID) AS zdt_ID,
                      (SELECT COUNT(*) FROM ad_PodpisXades WHERE pxs_Plan_pl_ID = uch_Plan.pl_ID) as LiczbaPodpisow,
                      CAST(CASE WHEN pl_PodpisWiazacyPrawnie IS NULL THEN 'Nie zdecydowano' ELSE (CASE WHEN pl_PodpisWiazacyPrawnie=1 THEN 'Tak' ELSE 'Nie' END) END AS varchar) as pl_PodpisWiazacyPrawnieOpis,
                      (select min(pxs_ExpiryDate) from [ad_PodpisXades] where pxs_Plan_pl_ID = uch_Plan.pl_ID and  pxs_ExpiryDate is not null) as PodpisWaznyDo,
                        dbo.uch_InformacjaStatusieWeryfikacjiPodpisu(pl_ID) as StatusWeryfikacjiPodpisu,
                        pl_Potwierdzony,pl_Status_slo_ID
						FROM         ad_Slownik Organ RIGHT OUTER JOIN
                      uch_Plan INNER JOIN
                      ad_Slownik Typ ON uch_Plan.pl_Typ_slo_ID = Typ.slo_ID INNER JOIN
                      #zaznaczoneJst INNER JOIN
                      ad_Jednostka ON #zaznaczoneJst.jst_ConstId = ad_Jednostka.jst_ConstID ON uch_Plan.pl_jst_ID = ad_Jednostka.jst_ID LEFT OUTER JOIN
                      ad_Slownik Status ON uch_Plan.pl_Status_slo_ID = Status.slo_ID LEFT OUTER JOIN
                      ad_Slownik WynikNadzoru ON uch_Plan.pl_WynikNadzoru_slo_ID = WynikNadzoru.slo_ID LEFT OUTER JOIN
                      ad_Slownik WynikOpiniowania ON uch_Plan.pl_WynikOpiniowania_slo_ID = WynikOpiniowania.slo_ID LEFT OUTER JOIN
                      ad_Slownik PodstawaPrawnaProcNaprawczejWPF ON uch_Plan.pl_PodstawaPrawnaProcNaprawczejWPF = PodstawaPrawnaProcNaprawczejWPF.slo_ID LEFT OUTER JOIN
                      uch_Rozporzadzenie ON uch_Plan.pl_rzp_ID = uch_Rozporzadzenie.rzp_ID LEFT OUTER JOIN
                      ad_Slownik Kategoria ON uch_Plan.pl_Kategoria_slo_ID = Kategoria.slo_ID ON Organ.slo_ID = uch_Plan.pl_Organ_slo_ID WHERE pl_Wersja=(SELECT MAX(pl_Wersja) FROM uch_Plan AS jedn_pod WHERE jedn_pod.pl_ConstID = uch_Plan.pl_ConstID) AND (pl_Rok = @rok OR @rok IS NULL) AND (pl_Kategoria_slo_ID =@kategoria OR @kategoria IS NULL)
							AND (pl_Typ_Slo_ID=@typ OR @typ IS NULL) AND (pl_PelnaSzczegolowosc = @pelnaSzczegolowosc or @pelnaSzczegolowosc is null)
							AND (pl_jstConstID = @jstConstID OR @jstConstID IS NULL)
                            AND ((@typDokSumaWartBitowej & Typ.slo_WartoscBitowa)>0 OR @typDokSumaWartBitowej is null)
                            AND ((@zalacznikiSumaWartBitowej & pl_Zalaczniki)>0 OR @zalacznikiSumaWartBitowej is null)";
            // The list is stored under the key "defaultExtendedAdapter", with "pl_ID" as the extra
            // argument. Typ and Jednostka are inner joins, as is #zaznaczoneJst, so plans without
            // a matching type, unit or selected unit drop out. Status, verdicts and category are
            // outer joins and leave their names null when missing.
            setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(_select),
                                     "pl_ID");
            // Parameters are attached one by one. Each name must match a placeholder in the SQL
            // for the value to reach the query.
            attachParametersToExtendedCommand("defaultExtendedAdapter",
                                                   new SqlParameter[] { new SqlParameter("@rok", 
                                                       System.Data.SqlDbType.Int)});
            attachParametersToExtendedCommand("defaultExtendedAdapter",
                                                   new SqlParameter[] { new SqlParameter("@typ", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});
            attachParametersToExtendedCommand("defaultExtendedAdapter",
                                                   new SqlParameter[] { new SqlParameter("@kategoria", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});
            attachParametersToExtendedCommand("defaultExtendedAdapter",
                                                   new SqlParameter[] { new SqlParameter("@id", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});
            attachParametersToExtendedCommand("defaultExtendedAdapter",
                                                   new SqlParameter[] { new SqlParameter("@jstConstID", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});
            attachParametersToExtendedCommand("defaultExtendedAdapter",
                                                   new SqlParameter[] { new SqlParameter("@atrybut2", 
                                                       System.Data.SqlDbType.BigInt)});
            // The full-detail filter and the two bit masks are bigint, so masks can use bits
            // beyond the 32-bit range.
            attachParametersToExtendedCommand("defaultExtendedAdapter",
                                            new SqlParameter[] { new SqlParameter("@pelnaSzczegolowosc", 
                                                System.Data.SqlDbType.BigInt)});
            attachParametersToExtendedCommand("defaultExtendedAdapter",
                                              new SqlParameter[] { new SqlParameter("@typDokSumaWartBitowej", 
                                                System.Data.SqlDbType.BigInt)});
            attachParametersToExtendedCommand("defaultExtendedAdapter",
                                             new SqlParameter[] { new SqlParameter("@zalacznikiSumaWartBitowej", 
                                                System.Data.SqlDbType.BigInt)});
            attachParametersToExtendedCommand("defaultExtendedAdapter",
                                                   new SqlParameter[] { new SqlParameter("@pl_ConstID", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});

            // History list. It has the same joins and column set as the default list, but with
            // pl_Wersja below the group MAX, so only superseded versions appear, newest first. It
            // has no bit-mask conditions in its WHERE clause.
            SqlCommand selHistoryCmd = new SqlCommand(
                @" SELECT uch_Plan.pl_ID, uch_Plan.pl_DataPodjecia, uch_Plan.pl_DataWejscia, uch_Plan.pl_Numer, uch_Plan.pl_Kolejnosc, uch_Plan.pl_Opis, uch_Plan.pl_WSprawie , uch_Plan.pl_DataRozstrzygniecia, 
                            uch_Plan.pl_NumerRozstrzygniecia, ad_Jednostka.jst_Nazwa, ad_Jednostka.jst_KodGUS, ad_Jednostka.jst_KodMSWiA, Status.slo_Nazwa AS Status, 
                            Kategoria.slo_Nazwa AS Kategoria, Organ.slo_Nazwa AS Organ, WynikNadzoru.slo_Nazwa AS WynikNadzoru,WynikOpiniowania.slo_Nazwa AS WynikOpiniowania,  Typ.slo_Nazwa AS Typ, pl_DataWplywu, pl_DataTerminNadzoru,
                            pl_Atrybut, pl_Zalaczniki, pl_Rok, pl_PelnaSzczegolowosc, pl_Wydatek, pl_Dochod,
                            pl_Przychod, pl_Rozchod, pl_Dochod - pl_Wydatek + pl_Przychod - pl_Rozchod as sumaBilansujaca, pl_OstRokLimituWydatkowWPF, pl_OstRokPrognozyDluguWPF, uch_Rozporzadzenie.rzp_Opis, PodstawaPrawnaProcNaprawczejWPF.slo_Nazwa AS PodstawaPrawnaProcNaprawczejWPF,
                             pl_DataWyslaniaJST, pl_DataWyslaniaRIO, pl_Wersja, pl_ConstID, 
                            pl_WyborSredniejNumer, pl_WyborSredniejData, CAST(pl_WyborSredniejSiedmioletniej as int) as pl_WyborSredniejSiedmioletniej,
                              (SELECT TOP 1 zdt_ID FROM uch_ZaleznoscDokumentow WHERE zdt_DokumentZwiazany_pl_ID = pl_ID) AS zdt_ID,
                              (SELECT COUNT(*) FROM ad_PodpisXades WHERE pxs_Plan_pl_ID = uch_Plan.pl_ID) as LiczbaPodpisow,
                            CAST(CASE WHEN pl_PodpisWiazacyPrawnie IS NULL THEN 'Nie zdecydowano' ELSE(CASE WHEN pl_PodpisWiazacyPrawnie = 1 THEN 'Tak' ELSE 'Nie' END) END AS varchar) as pl_PodpisWiazacyPrawnieOpis,
                            (select min(pxs_ExpiryDate) from[ad_PodpisXades] where pxs_Plan_pl_ID = uch_Plan.pl_ID and pxs_ExpiryDate is not null) as PodpisWaznyDo,
                              dbo.uch_InformacjaStatusieWeryfikacjiPodpisu(pl_ID) as StatusWeryfikacjiPodpisu
            FROM ad_Slownik Organ RIGHT OUTER JOIN
                            uch_Plan INNER JOIN
                            ad_Slownik Typ ON uch_Plan.pl_Typ_slo_ID = Typ.slo_ID INNER JOIN
                            #zaznaczoneJst INNER JOIN
                            ad_Jednostka ON #zaznaczoneJst.jst_ConstId = ad_Jednostka.jst_ConstID ON uch_Plan.pl_jst_ID = ad_Jednostka.jst_ID LEFT OUTER JOIN
                            ad_Slownik Status ON uch_Plan.pl_Status_slo_ID = Status.slo_ID LEFT OUTER JOIN
                            ad_Slownik WynikNadzoru ON uch_Plan.pl_WynikNadzoru_slo_ID = WynikNadzoru.slo_ID LEFT OUTER JOIN
                            ad_Slownik WynikOpiniowania ON uch_Plan.pl_WynikOpiniowania_slo_ID = WynikOpiniowania.slo_ID LEFT OUTER JOIN
                            ad_Slownik PodstawaPrawnaProcNaprawczejWPF ON uch_Plan.pl_PodstawaPrawnaProcNaprawczejWPF = PodstawaPrawnaProcNaprawczejWPF.slo_ID LEFT OUTER JOIN
                            uch_Rozporzadzenie ON uch_Plan.pl_rzp_ID = uch_Rozporzadzenie.rzp_ID LEFT OUTER JOIN
                            ad_Slownik Kategoria ON uch_Plan.pl_Kategoria_slo_ID = Kategoria.slo_ID ON Organ.slo_ID = uch_Plan.pl_Organ_slo_ID WHERE pl_Wersja < (SELECT MAX(pl_Wersja) FROM uch_Plan AS jedn_pod WHERE jedn_pod.pl_ConstID = uch_Plan.pl_ConstID) AND (pl_Rok = @rok OR @rok IS NULL) AND(pl_Kategoria_slo_ID = @kategoria OR @kategoria IS NULL)
                AND(pl_Typ_Slo_ID = @typ OR @typ IS NULL) AND(pl_PelnaSzczegolowosc = @pelnaSzczegolowosc or @pelnaSzczegolowosc is null)
                AND(pl_jstConstID = @jstConstID OR @jstConstID IS NULL)
                                   ORDER BY pl_Wersja DESC");
            // The parameters are added straight to the SqlCommand and set to DBNull. Every
            // optional filter therefore starts switched off, and a caller who sets only some of
            // them still gets the IS NULL branch for the rest.
            selHistoryCmd.Parameters.Add("@rok", SqlDbType.Int);
            selHistoryCmd.Parameters["@rok"].Value = DBNull.Value;

            selHistoryCmd.Parameters.Add("@kategoria", SqlDbType.UniqueIdentifier);
            selHistoryCmd.Parameters["@kategoria"].Value = DBNull.Value;

            selHistoryCmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
            selHistoryCmd.Parameters["@id"].Value = DBNull.Value;

            selHistoryCmd.Parameters.Add("@typ", SqlDbType.UniqueIdentifier);
            selHistoryCmd.Parameters["@typ"].Value = DBNull.Value;

            selHistoryCmd.Parameters.Add("@jstConstID", SqlDbType.UniqueIdentifier);
            selHistoryCmd.Parameters["@jstConstID"].Value = DBNull.Value;

            selHistoryCmd.Parameters.Add("@atrybut2", SqlDbType.BigInt);
            selHistoryCmd.Parameters["@atrybut2"].Value = DBNull.Value;


            selHistoryCmd.Parameters.Add("@pelnaSzczegolowosc", SqlDbType.BigInt);
            selHistoryCmd.Parameters["@pelnaSzczegolowosc"].Value = DBNull.Value;

            selHistoryCmd.Parameters.Add("@typDokSumaWartBitowej", SqlDbType.BigInt);
            selHistoryCmd.Parameters["@typDokSumaWartBitowej"].Value = DBNull.Value;

            selHistoryCmd.Parameters.Add("@zalacznikiSumaWartBitowej", SqlDbType.BigInt);
            selHistoryCmd.Parameters["@zalacznikiSumaWartBitowej"].Value = DBNull.Value;

            selHistoryCmd.Parameters.Add("@ConstID", SqlDbType.UniqueIdentifier);
            selHistoryCmd.Parameters["@ConstID"].Value = DBNull.Value;

            // Stored under "daneHistoryczne", with the NameFactory id column name as the extra
            // argument.
            setExtendedSelectCommand("daneHistoryczne", selHistoryCmd,
                                     NameFactory.uch_Plan.ID);

            // Highest ordering number among documents of the same unit, type and year. Passing @id
            // leaves that document out, so a document being edited does not count its own number.
            // A NULL @id counts all of them. MAX over no matching rows still returns one row,
            // holding NULL.
            _select = @"SELECT MAX(pl_Kolejnosc) as pl_Kolejnosc FROM uch_Plan
					WHERE (pl_jstConstID = @jstConstID) AND (pl_Typ_slo_ID = @typ) AND (pl_Rok = @rok)
                            AND (pl_ID!=@id OR @id IS NULL)";
            setExtendedSelectCommand(PODAJ_MAKSYMALNA_KOLEJNOSC, new SqlCommand(_select));
            attachParametersToExtendedCommand(PODAJ_MAKSYMALNA_KOLEJNOSC,
                                                   new SqlParameter[] { new SqlParameter("@jstConstID", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});
            attachParametersToExtendedCommand(PODAJ_MAKSYMALNA_KOLEJNOSC, new SqlParameter[] { 
                                                   new SqlParameter("@typ", SqlDbType.UniqueIdentifier)});
            attachParametersToExtendedCommand(PODAJ_MAKSYMALNA_KOLEJNOSC, new SqlParameter[] { 
                                                   new SqlParameter("@rok", SqlDbType.Int)});
            attachParametersToExtendedCommand(PODAJ_MAKSYMALNA_KOLEJNOSC, new SqlParameter[] { 
                                                   new SqlParameter("@id", SqlDbType.UniqueIdentifier)});

            // Returns the pl_ConstID column itself, so an existing group yields the same Guid
            // back, and a missing one yields no row at all.
            _select = @"select pl_ConstID FROM uch_Plan WHERE pl_ConstID = @ConstID";
            setCustomCommand(CZY_ISTNIEJE_CONSTID, new SqlCommand(_select));
            attachParameterToCustomCommand(CZY_ISTNIEJE_CONSTID, new SqlParameter("@ConstID", SqlDbType.UniqueIdentifier));

            // Every version of one document group (all rows with @ConstID), with the same display
            // columns as the lists. It has no version filter and no ORDER BY. Because it joins
            // #zaznaczoneJst, versions whose unit is not in that temp table are left out.
            _select = @"SELECT uch_Plan.pl_ID, uch_Plan.pl_DataPodjecia, uch_Plan.pl_DataWejscia, uch_Plan.pl_Numer, uch_Plan.pl_Kolejnosc, uch_Plan.pl_Opis, uch_Plan.pl_WSprawie , uch_Plan.pl_DataRozstrzygniecia, 
                      uch_Plan.pl_NumerRozstrzygniecia, ad_Jednostka.jst_Nazwa, ad_Jednostka.jst_KodGUS, ad_Jednostka.jst_KodMSWiA, Status.slo_Nazwa AS Status, 
                      Kategoria.slo_Nazwa AS Kategoria, Organ.slo_Nazwa AS Organ, WynikNadzoru.slo_Nazwa AS WynikNadzoru,WynikOpiniowania.slo_Nazwa AS WynikOpiniowania,  Typ.slo_Nazwa AS Typ, pl_DataWplywu, pl_DataTerminNadzoru,
                      pl_Atrybut, pl_Zalaczniki, pl_Rok, pl_PelnaSzczegolowosc, pl_Wydatek, pl_Dochod,
                      pl_Przychod, pl_Rozchod, pl_Dochod - pl_Wydatek + pl_Przychod - pl_Rozchod as sumaBilansujaca, pl_OstRokLimituWydatkowWPF, pl_OstRokPrognozyDluguWPF, uch_Rozporzadzenie.rzp_Opis, PodstawaPrawnaProcNaprawczejWPF.slo_Nazwa AS PodstawaPrawnaProcNaprawczejWPF,
                        pl_DataWyslaniaJST, pl_DataWyslaniaRIO, pl_Wersja, pl_ConstID, 
                        (SELECT TOP 1 zdt_ID FROM uch_ZaleznoscDokumentow WHERE zdt_DokumentZwiazany_pl_ID=pl_ID) AS zdt_ID,
                      (SELECT COUNT(*) FROM ad_PodpisXades WHERE pxs_Plan_pl_ID = uch_Plan.pl_ID) as LiczbaPodpisow,
                      CAST(CASE WHEN pl_PodpisWiazacyPrawnie IS NULL THEN 'Nie zdecydowano' ELSE (CASE WHEN pl_PodpisWiazacyPrawnie=1 THEN 'Tak' ELSE 'Nie' END) END AS varchar) as pl_PodpisWiazacyPrawnieOpis,
                      (select min(pxs_ExpiryDate) from [ad_PodpisXades] where pxs_Plan_pl_ID = uch_Plan.pl_ID and  pxs_ExpiryDate is not null) as PodpisWaznyDo,
                        dbo.uch_InformacjaStatusieWeryfikacjiPodpisu(pl_ID) as StatusWeryfikacjiPodpisu
						FROM         ad_Slownik Organ RIGHT OUTER JOIN
                      uch_Plan INNER JOIN
                      ad_Slownik Typ ON uch_Plan.pl_Typ_slo_ID = Typ.slo_ID INNER JOIN
                      #zaznaczoneJst INNER JOIN
                      ad_Jednostka ON #zaznaczoneJst.jst_ConstId = ad_Jednostka.jst_ConstID ON uch_Plan.pl_jst_ID = ad_Jednostka.jst_ID LEFT OUTER JOIN
                      ad_Slownik Status ON uch_Plan.pl_Status_slo_ID = Status.slo_ID LEFT OUTER JOIN
                      ad_Slownik WynikNadzoru ON uch_Plan.pl_WynikNadzoru_slo_ID = WynikNadzoru.slo_ID LEFT OUTER JOIN
                      ad_Slownik WynikOpiniowania ON uch_Plan.pl_WynikOpiniowania_slo_ID = WynikOpiniowania.slo_ID LEFT OUTER JOIN
                      ad_Slownik PodstawaPrawnaProcNaprawczejWPF ON uch_Plan.pl_PodstawaPrawnaProcNaprawczejWPF = PodstawaPrawnaProcNaprawczejWPF.slo_ID LEFT OUTER JOIN
                      uch_Rozporzadzenie ON uch_Plan.pl_rzp_ID = uch_Rozporzadzenie.rzp_ID LEFT OUTER JOIN
                      ad_Slownik Kategoria ON uch_Plan.pl_Kategoria_slo_ID = Kategoria.slo_ID ON Organ.slo_ID = uch_Plan.pl_Organ_slo_ID WHERE pl_ConstID = @ConstID";
            setExtendedSelectCommand(PODAJ_PODRZEDNE_WERSJE_DOKUMENTU, new SqlCommand(_select));
            attachParametersToExtendedCommand(PODAJ_PODRZEDNE_WERSJE_DOKUMENTU,
                                                   new SqlParameter[] { new SqlParameter("@ConstID", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});
            // Counts plans whose year matches the WPF base year @rokID and that carry a regulation
            // link (pl_rzp_ID not null). Any count above zero means the year is in use.
            _select = @"select count(*) from uch_RokBazowyWPF inner join uch_Plan on rbwpf_Rok = pl_Rok where pl_rzp_ID is not null and rbwpf_ID = @rokID";
            setCustomCommand(SPRAWDZ_CZY_ROK_BAZOWY_POWIAZANY, new SqlCommand(_select));
            attachParameterToCustomCommand(SPRAWDZ_CZY_ROK_BAZOWY_POWIAZANY, new SqlParameter("@rokID", SqlDbType.UniqueIdentifier));

            // Counts plans for budget year @rokID that have no regulation link. This is the
            // opposite pl_rzp_ID condition from the base-year check above.
            _select = @"select count(*) from uch_RokBudzetowy inner join uch_Plan on rb_Rok = pl_Rok where pl_rzp_ID is null and rb_ID = @rokID";
            setCustomCommand(SPRAWDZ_CZY_ROK_BUDZETOWY_POWIAZANY, new SqlCommand(_select));
            attachParameterToCustomCommand(SPRAWDZ_CZY_ROK_BUDZETOWY_POWIAZANY, new SqlParameter("@rokID", SqlDbType.UniqueIdentifier));
            _select = @"select count(*) from uch_plan where pl_ID = @dokumentID";
            setCustomCommand(SPRAWDZ_CZY_ISTNIEJE_DOKUMENT, new SqlCommand(_select));
            attachParameterToCustomCommand(SPRAWDZ_CZY_ISTNIEJE_DOKUMENT, new SqlParameter("@dokumentID", SqlDbType.UniqueIdentifier));
            // Collision check: other documents of the same unit and type that share the entry date
            // and ordering number. pl_ConstID != @dokumentConstID leaves out every version of the
            // document being checked, not just the current row.
            _select = @"select count(*) from uch_plan where pl_jstConstID = @jstConstID and pl_ConstID != @dokumentConstID and pl_DataWejscia = @dataWejscia and pl_Kolejnosc = @kolejnosc and  pl_Typ_slo_id = @typ";
            setCustomCommand(SPRAWDZ_CZY_ISTNIEJE_DOKUMENT_W_TYM_DNIU, new SqlCommand(_select));
            attachParameterToCustomCommand(SPRAWDZ_CZY_ISTNIEJE_DOKUMENT_W_TYM_DNIU, new SqlParameter("@jstConstID", SqlDbType.UniqueIdentifier));
            attachParameterToCustomCommand(SPRAWDZ_CZY_ISTNIEJE_DOKUMENT_W_TYM_DNIU, new SqlParameter("@dokumentConstID", SqlDbType.UniqueIdentifier));
            attachParameterToCustomCommand(SPRAWDZ_CZY_ISTNIEJE_DOKUMENT_W_TYM_DNIU, new SqlParameter("@dataWejscia", SqlDbType.DateTime));
            attachParameterToCustomCommand(SPRAWDZ_CZY_ISTNIEJE_DOKUMENT_W_TYM_DNIU, new SqlParameter("@kolejnosc", SqlDbType.Int));
            attachParameterToCustomCommand(SPRAWDZ_CZY_ISTNIEJE_DOKUMENT_W_TYM_DNIU, new SqlParameter("@typ", SqlDbType.UniqueIdentifier));

            // Ids of the current versions only, for one year, unit and type, ordered by entry date
            // and then by ordering number within a day.
            _select = @"select pl_ID from uch_Plan a where pl_Rok = @rok and pl_jstConstID = @jstConstID AND pl_Typ_slo_ID = @typ
                    AND  (pl_Wersja =
                          (SELECT     MAX(pl_Wersja)
                            FROM          dbo.uch_Plan tmp
                            WHERE      tmp.pl_ConstID = a.pl_ConstID))                    
					ORDER BY pl_DataWejscia, pl_Kolejnosc";
            setExtendedSelectCommand(PODAJ_DOKUMENTY_DLA_TYPU_ROKU_JST, new SqlCommand(_select));
            attachParametersToExtendedCommand(PODAJ_DOKUMENTY_DLA_TYPU_ROKU_JST,
                                                   new SqlParameter[] { new SqlParameter("@rok", 
                                                       System.Data.SqlDbType.Int)});
            attachParametersToExtendedCommand(PODAJ_DOKUMENTY_DLA_TYPU_ROKU_JST,
                                                   new SqlParameter[] { new SqlParameter("@jstConstID", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});
            attachParametersToExtendedCommand(PODAJ_DOKUMENTY_DLA_TYPU_ROKU_JST,
                                                   new SqlParameter[] { new SqlParameter("@typ", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});

            // Full rows for one year and unit. Category, type and version are optional. With
            // @wersja NULL every version is returned, so one document can appear several times.
            _select = @"select * from uch_Plan where pl_Rok = @rok and pl_jstConstID = @jstConstID AND (pl_Kategoria_slo_ID = @kategoria OR @kategoria IS NULL) 
					and (pl_Typ_slo_id = @typ or @typ IS NULL) and (pl_Wersja = @wersja or @wersja IS NULL) ORDER BY pl_DataWejscia, pl_Kolejnosc";
            setExtendedSelectCommand(PODAJ_DOKUMENTY_DLA_KATEGORII_ROKU_JST, new SqlCommand(_select));
            attachParametersToExtendedCommand(PODAJ_DOKUMENTY_DLA_KATEGORII_ROKU_JST,
                                                   new SqlParameter[] { new SqlParameter("@rok", 
                                                       System.Data.SqlDbType.Int)});
            attachParametersToExtendedCommand(PODAJ_DOKUMENTY_DLA_KATEGORII_ROKU_JST,
                                                   new SqlParameter[] { new SqlParameter("@jstConstID", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});
            attachParametersToExtendedCommand(PODAJ_DOKUMENTY_DLA_KATEGORII_ROKU_JST,
                                                   new SqlParameter[] { new SqlParameter("@kategoria", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});
            attachParametersToExtendedCommand(PODAJ_DOKUMENTY_DLA_KATEGORII_ROKU_JST,
                                                   new SqlParameter[] { new SqlParameter("@typ", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});
            attachParametersToExtendedCommand(PODAJ_DOKUMENTY_DLA_KATEGORII_ROKU_JST,
                                       new SqlParameter[] { new SqlParameter("@wersja",
                                                       System.Data.SqlDbType.Int)});

            // Like the category list, but the inner join with uch_DokumentWPFMax on pl_ID keeps
            // only plans listed there. The type is required here, with no NULL branch.
            _select = @"select * from uch_Plan INNER JOIN dbo.uch_DokumentWPFMax ON (dbo.uch_DokumentWPFMax.pl_ID = uch_Plan.pl_ID)
                    where pl_Rok = @rok and pl_jstConstID = @jstConstID AND (pl_Kategoria_slo_ID = @kategoria OR @kategoria IS NULL) 
					and pl_Typ_slo_id = @typ
                    ORDER BY pl_DataWejscia, pl_Kolejnosc";
            setExtendedSelectCommand(PODAJ_NAJNOWSZE_DOKUMENTY_DLA_KATEGORII_ROKU_JST, new SqlCommand(_select));
            attachParametersToExtendedCommand(PODAJ_NAJNOWSZE_DOKUMENTY_DLA_KATEGORII_ROKU_JST,
                                                   new SqlParameter[] { new SqlParameter("@rok", 
                                                       System.Data.SqlDbType.Int)});
            attachParametersToExtendedCommand(PODAJ_NAJNOWSZE_DOKUMENTY_DLA_KATEGORII_ROKU_JST,
                                                   new SqlParameter[] { new SqlParameter("@jstConstID", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});
            attachParametersToExtendedCommand(PODAJ_NAJNOWSZE_DOKUMENTY_DLA_KATEGORII_ROKU_JST,
                                                   new SqlParameter[] { new SqlParameter("@kategoria", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});
            attachParametersToExtendedCommand(PODAJ_NAJNOWSZE_DOKUMENTY_DLA_KATEGORII_ROKU_JST,
                                                   new SqlParameter[] { new SqlParameter("@typ", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});
                        
            // Ids of closed documents for a unit and year. A document counts as closed when its
            // status attribute has the bit of the ReadOnly entry or of the
            // SekcjaZalacznikiReadOnly entry, and the bit values are looked up by code in the
            // dictionary. If a lookup finds no entry, the AND gives NULL and that branch is false.
            _select = @"SELECT     uch_Plan.pl_ID
					FROM         uch_Plan INNER JOIN
                      ad_Slownik ON uch_Plan.pl_Status_slo_ID = ad_Slownik.slo_ID
					WHERE     (uch_Plan.pl_jstConstID = @jstConstID) AND (uch_Plan.pl_Rok = @rok) AND ((ad_Slownik.slo_Atrybut &
                          (SELECT     slo_wartoscBitowa
                            FROM          ad_slownik
                            WHERE      slo_mslo_id = '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C' AND slo_kod = 'ReadOnly')) > 0 OR
                     (ad_Slownik.slo_Atrybut &
                          (SELECT     slo_wartoscBitowa
                            FROM          ad_slownik
                            WHERE      slo_mslo_id = '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C' AND slo_kod = 'SekcjaZalacznikiReadOnly')) > 0)";
            setExtendedSelectCommand(LISTA_ZAMKNIETYCH_DOKUMENTOW_DLA_DANEGO_ROKU_I_JST, new SqlCommand(_select));
            attachParametersToExtendedCommand(LISTA_ZAMKNIETYCH_DOKUMENTOW_DLA_DANEGO_ROKU_I_JST,
                                                   new SqlParameter[] { new SqlParameter("@rok", 
                                                       System.Data.SqlDbType.Int)});
            attachParametersToExtendedCommand(LISTA_ZAMKNIETYCH_DOKUMENTOW_DLA_DANEGO_ROKU_I_JST,
                                                   new SqlParameter[] { new SqlParameter("@jstConstID", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});

            // The same closed-status test as the per-year list, scoped to one layout through
            // pl_udp_ID instead of a unit and year.
            _select = @"SELECT     uch_Plan.pl_ID
					FROM         uch_Plan INNER JOIN
                      ad_Slownik ON uch_Plan.pl_Status_slo_ID = ad_Slownik.slo_ID
					WHERE     (pl_udp_ID = @ukladID) AND ((ad_Slownik.slo_Atrybut &
                          (SELECT     slo_wartoscBitowa
                            FROM          ad_slownik
                            WHERE      slo_mslo_id = '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C' AND slo_kod = 'ReadOnly')) > 0 OR
                     (ad_Slownik.slo_Atrybut &
                          (SELECT     slo_wartoscBitowa
                            FROM          ad_slownik
                            WHERE      slo_mslo_id = '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C' AND slo_kod = 'SekcjaZalacznikiReadOnly')) > 0)";
            _select += " AND pl_Typ_slo_ID not in ('E6546796-13D2-4A28-A5F5-561C88EA818D','DC5F09ED-FA69-498D-AE04-2D83A87FA907') ";//Indywidualna Uchwała i Zmieniona Indywidualna Uchwała
            setExtendedSelectCommand(LISTA_ZAMKNIETYCH_DOKUMENTOW_DLA_DANEGO_UKLADU, new SqlCommand(_select));
            attachParametersToExtendedCommand(LISTA_ZAMKNIETYCH_DOKUMENTOW_DLA_DANEGO_UKLADU,
                                                   new SqlParameter[] { new SqlParameter("@ukladID", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});
            // Ids matching year, number, type and category exactly. There is no unit or version
            // filter, so matching documents of other units and older versions are all returned.
            _select = @"SELECT     uch_Plan.pl_ID
					FROM       uch_Plan 
                        where pl_Rok = @rok and pl_Numer = @nr and pl_Typ_slo_ID = @typ  and pl_Kategoria_slo_ID = @kategoria ";
            setExtendedSelectCommand(LISTA_DOKUMENTOW_DLA_DANEGO_ROKU_O_TAKIM_NUMERZE, new SqlCommand(_select));
            attachParametersToExtendedCommand(LISTA_DOKUMENTOW_DLA_DANEGO_ROKU_O_TAKIM_NUMERZE,
                                                   new SqlParameter[] { new SqlParameter("@rok", 
                                                       System.Data.SqlDbType.Int)});
            attachParametersToExtendedCommand(LISTA_DOKUMENTOW_DLA_DANEGO_ROKU_O_TAKIM_NUMERZE,
                                                   new SqlParameter[] { new SqlParameter("@typ", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});
            attachParametersToExtendedCommand(LISTA_DOKUMENTOW_DLA_DANEGO_ROKU_O_TAKIM_NUMERZE,
                                                    new SqlParameter[] { new SqlParameter("@kategoria", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});
            attachParametersToExtendedCommand(LISTA_DOKUMENTOW_DLA_DANEGO_ROKU_O_TAKIM_NUMERZE,
                                                   new SqlParameter[] { new SqlParameter("@nr", 
                                                       System.Data.SqlDbType.VarChar)});

            // Recalculates the four stored totals of @dokumentID. Each total sums uch_Pozycja
            // values for one position type. ISNULL turns "no positions of that type" into 0, so
            // the update never writes NULL. After the update, sumaBilansujaca in the lists
            // reflects these sums.
            _select = @"	--declare @dokumentID uniqueidentifier
						declare @dochody money
						declare @wydatki money
						declare @przychody money
						declare @rozchody money

						select @dochody = ISNULL(sum(poz_Wartosc),0) from uch_Pozycja 
						where poz_pl_ID = @dokumentID and poz_Typ_slo_ID = '89EA5D4C-829E-4488-9C32-136D20C53357'

						select @wydatki = ISNULL(sum(poz_Wartosc),0) from uch_Pozycja 
						where poz_pl_ID = @dokumentID and poz_Typ_slo_ID = '107023AC-0248-4577-95E7-5CC83F75278F'

						select @przychody = ISNULL(sum(poz_Wartosc),0) from uch_Pozycja 
						where poz_pl_ID = @dokumentID and poz_Typ_slo_ID = '277FF9FE-0026-4ACD-8E06-5A4709658D4A'

						select @rozchody = ISNULL(sum(poz_Wartosc),0) from uch_Pozycja 
						where poz_pl_ID = @dokumentID and poz_Typ_slo_ID = '2181740C-25A3-474D-BB87-A62DABB6932A'

						update uch_plan set pl_dochod = @dochody, pl_wydatek = @wydatki, pl_rozchod = @rozchody, pl_przychod = @przychody
						where pl_ID = @dokumentID";
            setCustomCommand(AKTUALIZUJ_KWOTY_W_DOKUMENCIE, new SqlCommand(_select));
            attachParameterToCustomCommand(AKTUALIZUJ_KWOTY_W_DOKUMENCIE, new SqlParameter("@dokumentID", 
                SqlDbType.UniqueIdentifier));
            // Reads the status currently stored for the document, regardless of any unsaved copy
            // held by the caller.
            _select = @"SELECT pl_Status_slo_ID FROM uch_Plan where pl_ID = @dokumentID";
            setCustomCommand(SPRAWDZ_AKTULANY_STATUS_DOKUMENTU_W_BAZIE, new SqlCommand(_select));
            attachParameterToCustomCommand(SPRAWDZ_AKTULANY_STATUS_DOKUMENTU_W_BAZIE, new SqlParameter("@dokumentID", SqlDbType.UniqueIdentifier));


            // Attachment dictionary entries whose bit is set in pl_Zalaczniki of any plan with the
            // given year and type, across all units. DISTINCT collapses an entry that many plans
            // share. For example, pl_Zalaczniki = 6 matches entries with bit values 2 and 4.
            _select = @"SELECT DISTINCT zalaczniki.* FROM [uch_Plan], [ad_Slownik] zalaczniki WHERE pl_rok=@rok and
                                    [pl_Typ_slo_ID]=@typ
                                    AND zalaczniki.[slo_mslo_ID]='E30F8DF0-0F59-47E0-9AFA-00B245AC5E58'
                                    AND ([uch_Plan].[pl_Zalaczniki] & zalaczniki.slo_WartoscBitowa)>0";
            setExtendedSelectCommand(PODAJ_DOSTEPNE_ZALACZNIKI_DLA_ROKU_I_TYPU, new SqlCommand(_select));
            attachParametersToExtendedCommand(PODAJ_DOSTEPNE_ZALACZNIKI_DLA_ROKU_I_TYPU,
                                                   new SqlParameter[] { new SqlParameter("@rok", 
                                                       System.Data.SqlDbType.Int)});
            attachParametersToExtendedCommand(PODAJ_DOSTEPNE_ZALACZNIKI_DLA_ROKU_I_TYPU,
                                                   new SqlParameter[] { new SqlParameter("@typ", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});
            

            // The latest qualifying document up to @dataDo. Entry date descending picks the most
            // recent day, and the ordering number descending breaks ties within that day. The
            // status must have bit 131072 in its attribute. There is no version filter here.
            _select = @"SELECT top 1 pl_ID FROM uch_Plan  INNER JOIN
            ad_Slownik status ON uch_Plan.pl_Status_slo_ID = status.slo_ID  
            where      (pl_jstConstID = @jstConstID) AND (pl_Typ_slo_ID = @typ)
            AND (pl_Rok = @rok)
            AND (pl_DataWejscia <= @dataDo)
            --uwzlędniamy tylko dokumenty posiadające status oznaczony atrybutem uwzględniaj do obliczeń
			AND ((status.slo_Atrybut & 131072) > 0) 
            order by pl_DataWejscia desc, pl_Kolejnosc desc ";
            setCustomCommand(PODAJ_OSTATNI_DOKUMENT, new SqlCommand(_select));
            attachParameterToCustomCommand(PODAJ_OSTATNI_DOKUMENT, new SqlParameter("@jstConstID", 
                System.Data.SqlDbType.UniqueIdentifier));
            attachParameterToCustomCommand(PODAJ_OSTATNI_DOKUMENT, new SqlParameter("@typ", 
                System.Data.SqlDbType.UniqueIdentifier));
            attachParameterToCustomCommand(PODAJ_OSTATNI_DOKUMENT, new SqlParameter("@rok", 
                System.Data.SqlDbType.Int));
            attachParameterToCustomCommand(PODAJ_OSTATNI_DOKUMENT, new SqlParameter("@dataDo", 
                System.Data.SqlDbType.DateTime));



            // The nearest earlier document. AND binds tighter than OR, so the test reads "earlier
            // day, or the same day with a lower ordering number". On day D with @kolejnosc = 3, a
            // document on day D with number 2 qualifies and number 3 does not. Only current
            // versions count, and @wersja can narrow further.
            _select = @"SELECT top 1 pl_ID FROM uch_Plan a  INNER JOIN
                    ad_Slownik status ON a.pl_Status_slo_ID = status.slo_ID 
            where      (pl_jstConstID = @jstConstID) AND (pl_Typ_slo_ID = @typ)
            AND (pl_Rok = @rok)
            AND (pl_DataWejscia < @dataDo OR pl_DataWejscia = @dataDo AND pl_Kolejnosc<@kolejnosc)
            --uwzlędniamy tylko dokumenty posiadające status oznaczony atrybutem uwzględniaj do obliczeń
			AND ((status.slo_Atrybut & 131072) > 0) 
            AND  (pl_Wersja =
                          (SELECT     MAX(pl_Wersja)
                            FROM          dbo.uch_Plan tmp
                            WHERE      tmp.pl_ConstID = a.pl_ConstID))
            AND  (pl_Wersja=@wersja OR @wersja IS NULL)
            order by pl_DataWejscia desc, pl_Kolejnosc desc ";
            setCustomCommand(PODAJ_POPRZEDNI_DOKUMENT, new SqlCommand(_select));
            attachParameterToCustomCommand(PODAJ_POPRZEDNI_DOKUMENT, new SqlParameter("@jstConstID", 
                System.Data.SqlDbType.UniqueIdentifier));
            attachParameterToCustomCommand(PODAJ_POPRZEDNI_DOKUMENT, new SqlParameter("@typ", 
                System.Data.SqlDbType.UniqueIdentifier));
            attachParameterToCustomCommand(PODAJ_POPRZEDNI_DOKUMENT, new SqlParameter("@rok", 
                System.Data.SqlDbType.Int));
            attachParameterToCustomCommand(PODAJ_POPRZEDNI_DOKUMENT, new SqlParameter("@dataDo", 
                System.Data.SqlDbType.DateTime));
            attachParameterToCustomCommand(PODAJ_POPRZEDNI_DOKUMENT, new SqlParameter("@kolejnosc", 
                System.Data.SqlDbType.Int));
            attachParameterToCustomCommand(PODAJ_POPRZEDNI_DOKUMENT, new SqlParameter("@wersja", 
                System.Data.SqlDbType.Int));


            // Mirror of the previous-document query: strictly later by (date, ordering number),
            // sorted ascending, so TOP 1 is the nearest following document. The status-bit and
            // current-version rules are the same.
            _select = @"SELECT top 1 pl_ID FROM uch_Plan a INNER JOIN
            ad_Slownik status ON a.pl_Status_slo_ID = status.slo_ID 
            where      (pl_jstConstID = @jstConstID) AND (pl_Typ_slo_ID = @typ)
            AND (pl_Rok = @rok)
            AND (pl_DataWejscia > @dataDo OR pl_DataWejscia = @dataDo AND pl_Kolejnosc>@kolejnosc)
            --uwzlędniamy tylko dokumenty posiadające status oznaczony atrybutem uwzględniaj do obliczeń
			AND ((status.slo_Atrybut & 131072) > 0) 
            AND  (pl_Wersja =
                          (SELECT     MAX(pl_Wersja)
                            FROM          dbo.uch_Plan tmp
                            WHERE      tmp.pl_ConstID = a.pl_ConstID))
            AND  (pl_Wersja=@wersja OR @wersja IS NULL)
            order by pl_DataWejscia, pl_Kolejnosc ";
            setCustomCommand(PODAJ_NASTEPNY_DOKUMENT, new SqlCommand(_select));
            attachParameterToCustomCommand(PODAJ_NASTEPNY_DOKUMENT, new SqlParameter("@jstConstID", 
                System.Data.SqlDbType.UniqueIdentifier));
            attachParameterToCustomCommand(PODAJ_NASTEPNY_DOKUMENT, new SqlParameter("@typ", 
                System.Data.SqlDbType.UniqueIdentifier));
            attachParameterToCustomCommand(PODAJ_NASTEPNY_DOKUMENT, new SqlParameter("@rok", 
                System.Data.SqlDbType.Int));
            attachParameterToCustomCommand(PODAJ_NASTEPNY_DOKUMENT, new SqlParameter("@dataDo", 
                System.Data.SqlDbType.DateTime));
            attachParameterToCustomCommand(PODAJ_NASTEPNY_DOKUMENT, new SqlParameter("@kolejnosc", 
                System.Data.SqlDbType.Int));
            attachParameterToCustomCommand(PODAJ_NASTEPNY_DOKUMENT, new SqlParameter("@wersja", 
                System.Data.SqlDbType.Int));


            // The whole regulation dictionary, with no parameters.
            _select = @"SELECT *
                        FROM uch_Rozporzadzenie          ";
            setExtendedSelectCommand(PODAJ_SLOWNIK_ROZPORZADZEN, new SqlCommand(_select));


            // Regulations in force on @naDzien. The start date must be on or before the day, and a
            // NULL end date counts as open-ended. Results are ordered by start date and then
            // symbol.
            _select = @"SELECT * from uch_Rozporzadzenie
                                 where (rzp_DataOd <= @naDzien) 
                                AND (rzp_DataDo >= @naDzien OR rzp_DataDo IS NULL)
                                ORDER BY rzp_DataOd, rzp_Symbol           ";
            setExtendedSelectCommand(PODAJ_OBOWIAZUJACE_ROZPORZADZENIA_WPF, new SqlCommand(_select));
            attachParametersToExtendedCommand(PODAJ_OBOWIAZUJACE_ROZPORZADZENIA_WPF,
                                                   new SqlParameter[] { new SqlParameter("@naDzien", 
                                                       System.Data.SqlDbType.DateTime)});


            // Plans of one unit that point at the given regulation. One row comes back per plan,
            // with both tables' columns.
            _select = @"SELECT * FROM 
                    uch_Rozporzadzenie INNER JOIN uch_Plan ON pl_rzp_ID = uch_Rozporzadzenie.rzp_ID    
                    where pl_jstConstID=@jst_ConstID and rzp_ID=@rzp_ID";
            setExtendedSelectCommand(PODAJ_WYKORZYSTANIE_ROZPORZADZENIA_WPF, new SqlCommand(_select));
            attachParametersToExtendedCommand(PODAJ_WYKORZYSTANIE_ROZPORZADZENIA_WPF,
                                                   new SqlParameter[] { new SqlParameter("@jst_ConstID", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});
            attachParametersToExtendedCommand(PODAJ_WYKORZYSTANIE_ROZPORZADZENIA_WPF,
                                                   new SqlParameter[] { new SqlParameter("@rzp_ID", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});


            // Regulation ids reached through the templates used by the document's WPF annex and by
            // its project annex. UNION ALL keeps duplicates, so one id can appear several times.
            _select = @" SELECT rwz_rzp_ID FROM uch_WPF INNER JOIN uch_WPFWzorzec ON uch_WPF.wpf_wpfw_ID=uch_WPFWzorzec.wpfw_ID
                        INNER JOIN uch_RozpWPFWzr ON rwz_wpfw_ID = uch_WPFWzorzec.wpfw_ID
                        INNER JOIN uch_Plan ON dbo.uch_Plan.pl_ID=uch_WPF.wpf_plan_ID
                        WHERE pl_ID=@pl_ID  
                    UNION all
                    SELECT rwz_rzp_ID FROM uch_WPFPrzedsiewziecia INNER JOIN uch_WPFWzorzec ON uch_WPFPrzedsiewziecia.wpp_wpfw_ID=uch_WPFWzorzec.wpfw_ID
                        INNER JOIN uch_RozpWPFWzr ON rwz_wpfw_ID = uch_WPFWzorzec.wpfw_ID
                        INNER JOIN uch_Plan ON dbo.uch_Plan.pl_ID=uch_WPFPrzedsiewziecia.wpp_plan_ID                              
                        WHERE pl_ID=@pl_ID";
            setExtendedSelectCommand(PODAJ_JAKIE_ROZP_WYKORZYSANO_W_ZALACZNIKACH_DOK, new SqlCommand(_select));
            attachParametersToExtendedCommand(PODAJ_JAKIE_ROZP_WYKORZYSANO_W_ZALACZNIKACH_DOK,
                                                   new SqlParameter[] { new SqlParameter("@pl_ID", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});


            // The plan joined with its regulation. The join is inner, so a plan with no regulation
            // returns no row.
            _select = @"SELECT *
							FROM uch_Plan
                            inner join uch_Rozporzadzenie on pl_rzp_ID =rzp_ID
							WHERE pl_ID=@ID";
            setExtendedSelectCommand(PODAJ_OPIS_WZORCA_WG_DOK, new SqlCommand(_select));
            attachParametersToExtendedCommand(PODAJ_OPIS_WZORCA_WG_DOK,
                                                   new SqlParameter[] { new SqlParameter("@ID", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});
            // The highest version number in the group. With no matching rows the single result row
            // holds NULL.
            setExtendedSelectCommand(PODAJ_ILOSC_WERSJI, new SqlCommand(@" SELECT MAX(pl_Wersja)
																									FROM   uch_Plan
																									WHERE  pl_ConstID = @pl_ConstID"));
            attachParametersToExtendedCommand(PODAJ_ILOSC_WERSJI,
                                                   new SqlParameter[] { new SqlParameter("@pl_ConstID", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});
            
            // Counts whether the document's status has the bit of one specific attribute entry,
            // identified by id. The result is 0 or a positive count.
            setExtendedSelectCommand(CZY_STATUS_POZWALA_NA_STWORZENIE_SPROSTOWANIA,
                                     new SqlCommand(@"	SELECT	COUNT(*)
																FROM	uch_Plan INNER JOIN
																		ad_Slownik status ON uch_Plan.pl_Status_slo_ID = status.slo_ID INNER JOIN
																		ad_Slownik atrybutStatusu ON (status.slo_Atrybut & atrybutStatusu.slo_WartoscBitowa) > 0
																WHERE	uch_Plan.pl_ID = @pl_ID AND 
																		atrybutStatusu.slo_ID = '{56DDCA59-CD40-449F-9A6B-6CA84102EAFD}' "));
            attachParametersToExtendedCommand(CZY_STATUS_POZWALA_NA_STWORZENIE_SPROSTOWANIA,
                                                   new SqlParameter[] { new SqlParameter("@pl_ID", 
                                                       System.Data.SqlDbType.UniqueIdentifier)});
            // Signature ids of one plan, read in CommandText order as the first column.
            setCustomCommand("PodajListeIdPodpisow",
                              new SqlCommand(" SELECT pxs_ID FROM   ad_PodpisXades\tWHERE  pxs_Plan_pl_ID = @pl_ID"));
            attachParameterToCustomCommand("PodajListeIdPodpisow", new SqlParameter("@pl_ID", SqlDbType.UniqueIdentifier));
            
            // Removes every signature of a plan. The command below removes a single signature by
            // its own id.
            setCustomCommand("UsunPodpisy",
                              new SqlCommand(@"DELETE FROM ad_PodpisXades WHERE pxs_Plan_pl_ID = @pl_ID"));
            attachParameterToCustomCommand("UsunPodpisy", new SqlParameter("@pl_ID", SqlDbType.UniqueIdentifier));
            setCustomCommand("UsunPodpis",
                              new SqlCommand(@"DELETE FROM ad_PodpisXades WHERE pxs_ID = @ID"));
            attachParameterToCustomCommand("UsunPodpis", new SqlParameter("@ID", SqlDbType.UniqueIdentifier));

            // Sets the "concerns" link only while it is still NULL, so an existing link is never
            // overwritten and repeated calls change nothing.
            setCustomCommand(UWZGLEDNIJ_DOTYCZY, new SqlCommand(@"UPDATE uch_Plan set pl_Dotyczy_pl_ID = @Dotyczy_pl_ID where pl_ID = @ID and pl_Dotyczy_pl_ID is null"));
            attachParameterToCustomCommand(UWZGLEDNIJ_DOTYCZY, new SqlParameter("@ID", SqlDbType.UniqueIdentifier));
            attachParameterToCustomCommand(UWZGLEDNIJ_DOTYCZY, new SqlParameter("@Dotyczy_pl_ID", SqlDbType.UniqueIdentifier));
            // Plans whose pl_Dotyczy_pl_ID points at the given document.
            _select = @"SELECT * FROM uch_Plan WHERE pl_Dotyczy_pl_ID = @Dotyczy_pl_ID";
            setCustomCommand(CZY_DOKUMENT_ZWIAZANY, new SqlCommand(_select));
            attachParameterToCustomCommand(CZY_DOKUMENT_ZWIAZANY, new SqlParameter("@Dotyczy_pl_ID", SqlDbType.UniqueIdentifier));
            // Drops the session temp table only when object_id finds it in tempdb, so the drop
            // never fails on a missing table.
            SqlCommand drop = new SqlCommand(@"if not object_id(N'[tempdb]..[#TmpDokumentyDoPorownania]') IS NULL drop table [dbo].[#TmpDokumentyDoPorownania]");
            setCustomCommand("usunTmp", drop);
            SqlCommand create = new SqlCommand(@"CREATE TABLE [#TmpDokumentyDoPorownania] (pl_ID uniqueidentifier)");
            setCustomCommand("stworzTmp", create);
            // Inserts one id into the temp table. The parameter is added directly, because this
            // command is not part of the extended-select set.
            SqlCommand insertToTmp = new SqlCommand(@"insert into #TmpDokumentyDoPorownania 
                                    (pl_ID)
								  values
                                    (@pl_ID)");
            insertToTmp.Parameters.Add("@pl_ID", SqlDbType.UniqueIdentifier);
            setCustomCommand("dodajDoTmp", insertToTmp);
        }

        /// <summary>
        /// Podaje aktualny status dokumentu zapisany w bazie danych.
        /// </summary>
        /// <param name="dokumentID"></param>
        public object SprawdzAktualnyStatusDokumentuWBazie(Guid dokumentID)
        {
            // Passes the id under the name "dokumentID", which becomes the @dokumentID
            // placeholder, and returns the raw scalar for the caller to interpret.
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("dokumentID", dokumentID);
            return ExecuteScalar(SPRAWDZ_AKTULANY_STATUS_DOKUMENTU_W_BAZIE, parameters);
        }

        /// <summary>
        /// Metoda zwraca informację na temat tego czy rok budżetowy jest przypisany do dokumentu budżetu
        /// </summary>
        /// <param name="id">ID roku budżetowego</param>
        /// <returns></returns>
        public bool SprawdzCzyRokBudzetowyPowiazany(Guid id)
        {
            // The query returns a count. Convert.ToBoolean makes 0 false and any positive count
            // true.
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("rokID", id);
            return Convert.ToBoolean(executeScalar(SPRAWDZ_CZY_ROK_BUDZETOWY_POWIAZANY, parameters));
        }

        /// <summary>
        /// Counts rows with this pl_ID. Because the value is a row id, the count is 0 or 1, which
        /// maps to false or true.
        /// </summary>
        public bool SprawdzCzyIstniejeDokument(Guid id)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("dokumentID", id);
            return Convert.ToBoolean(executeScalar(SPRAWDZ_CZY_ISTNIEJE_DOKUMENT, parameters));
        }

        /// <summary>
        /// Metoda zwraca informację na temat tego czy rok bazowy wpf jest przypisany do dokumentu
        /// </summary>
        /// <param name="id">ID roku bazowego</param>
        /// <returns></returns>
        public bool SprawdzCzyRokBazowyPowiazany(Guid id)
        {
            // Same pattern as the budget-year check, run against the base-year query.
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("rokID", id);
            return Convert.ToBoolean(executeScalar(SPRAWDZ_CZY_ROK_BAZOWY_POWIAZANY, parameters));
        }

        public bool SprawdzCzyIstniejeDokumentWTymDniu(Guid jstConstID, Guid dokumentConstID, Guid typ, Object dataWejscia, int kolejnosc)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("jstConstID", jstConstID);
            parameters.Add("dokumentConstID", dokumentConstID);
            parameters.Add("dataWejscia", dataWejscia);
            parameters.Add("kolejnosc", kolejnosc);
            parameters.Add("typ", typ);
            return Convert.ToBoolean(executeScalar(SPRAWDZ_CZY_ISTNIEJE_DOKUMENT_W_TYM_DNIU, parameters));
        }

        /// <summary>
        /// Zapisuje zmiany w dokumencie budżetu
        /// </summary>
        /// <param name="properties"></param>
        /// <returns></returns>
        public Boolean ZapiszWszystko(DataRow properties)
        {
            
            // Saves the row through the inherited UpdateRow. The method returns true whenever
            // UpdateRow returns without throwing.
            UpdateRow(properties);
            return true;
        }
        /// <summary>
        /// Runs the recalculation batch for one document. It returns nothing, so callers must
        /// reread the row to see the new totals.
        /// </summary>
        public void AktualizujKwotyWDokumencie(Guid dokumentID)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("dokumentID", dokumentID);
            executeNonQuery(AKTUALIZUJ_KWOTY_W_DOKUMENCIE, parameters);
        }
        /// <summary>
        /// Podaje maksymalną kolejność 
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int PodajMaksymalnaKolejnosc(SimpleParameterCollection parameters)
        {
            // The collection must carry jstConstID, typ, rok and id, because these fill the
            // placeholders of the MAX query.
            DataTable dt = GetExtendedTable(parameters,PODAJ_MAKSYMALNA_KOLEJNOSC);
            
            // Covers a result with no rows at all.
            if (dt.Rows.Count == 0){
                 return 0;
            }
            // MAX over an empty set comes back as DBNull, so a year with no documents of this type
            // yields 0.
            if (dt.Rows[0][NameFactory.uch_Plan.Kolejnosc] == null || dt.Rows[0][NameFactory.uch_Plan.Kolejnosc] == DBNull.Value) { 
                return 0;
            }
            // For existing numbers 1, 2 and 4, this returns 4.
            return (int)dt.Rows[0][NameFactory.uch_Plan.Kolejnosc];
        }

        /// <summary>
        /// Usuwa zadany dokument.
        /// </summary>
        /// <param name="dokumentID">ID dokumentu do usunięcia.</param>
        public void UsunDokument(Guid dokumentID)
        {
            // Helper wrappers for the related tables. Their Usun calls run before the plan's own
            // rows are deleted.
            DBWPF wpf = new DBWPF();
            DBWPFPrzedsiewziecia wpfPrzedsiewziecie = new DBWPFPrzedsiewziecia();
            DBWynikWeryfikacji wynikiWeryfikacji = new DBWynikWeryfikacji();
            // If a transaction is already open, this method joins it and leaves commit or rollback
            // to the outer caller. Otherwise it opens and closes its own.
            bool inTransAction = InTransaction;
            if (!inTransAction)
            {
                beginTransaction();
            }
            try
            {
                // Verification results, WPF annexes and the project annex are removed first,
                // through their own wrappers.
                wynikiWeryfikacji.Usun(dokumentID);
                wpf.UsunWszystkieZalaczniki(dokumentID);
                wpfPrzedsiewziecie.UsunCalyZalacznik(dokumentID);

                // A single batch deletes the dependent rows in order and the plan row last.
                // uch_WPIPozycja must go before uch_Pozycja, because its subquery finds position
                // ids in uch_Pozycja and would match nothing once those rows are gone. The
                // debt-forecast header is keyed by the document id itself.
                SqlCommand cmd = new SqlCommand(
                        @"DELETE       uch_PrognozaDluguPozycja
							WHERE     (pdl_pdn_ID = @dokumentID)

							DELETE FROM uch_PrognozaDluguNaglowek
							WHERE     (pdn_ID = @dokumentID)


							DELETE FROM uch_Tekst
							WHERE     (txt_pl_ID = @dokumentID)
	                        
                            DELETE FROM uch_Objasnienie
							WHERE     (obj_pl_ID = @dokumentID)

							DELETE FROM uch_czRegulacyjna
							WHERE     (czr_pl_ID = @dokumentID)

							DELETE FROM uch_ZaleznoscDokumentow
							WHERE     (zdt_Dokument_pl_ID =@dokumentID)

							DELETE
							FROM         uch_WPIPozycja
							WHERE     (wpip_poz_ID IN
										(SELECT     poz_ID
											FROM          uch_Pozycja
											WHERE      (poz_pl_ID =@dokumentID)))
							DELETE FROM uch_Pozycja
							WHERE     (poz_pl_ID =  @dokumentID)

							DELETE FROM ad_BitowaCechaRealizacja
							WHERE     (bcr_Obiekt = @dokumentID)

							DELETE FROM uch_UkladZalacznika
							WHERE     (uzl_pl_ID = @dokumentID)

							DELETE
							FROM      uch_Plan
							WHERE     pl_ID  = @dokumentID"
                            ,_connection,_transaction);
                // The command is built on _connection and _transaction, so it runs in the same
                // transaction as the earlier deletes.
                cmd.Parameters.Add("@dokumentID", SqlDbType.UniqueIdentifier);

                cmd.Parameters["@dokumentID"].Value = dokumentID;

                cmd.ExecuteNonQuery();
                // The transaction is committed only when this method opened it. A joined outer
                // transaction stays open.
                if (!inTransAction){
                    commitTransaction();
                }
            }
            catch (Exception e)
            {
                // The original error is kept as the inner exception of a wrapper with a fixed
                // message.
                Exception ex = new Exception("Wystąpił błąd podczas usuwania dokumentu", e);
                if (!inTransAction)
                {
                    // This method's own transaction is rolled back, and the wrapped exception is
                    // passed to rollbackTransaction.
                    rollbackTransaction(ex);
                }
                else
                {
                    // Inside a caller's transaction, the wrapped exception is thrown, so the
                    // caller decides whether to roll back.
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Sprawdza czy status pozwala na usunięcie dokumentu
        /// Metoda ta sprawdza czy status nie posiada atrybutu "Nie pozwalaj usunąć"
        /// </summary>
        /// <param name="dokumentID">dokumentID</param>
        /// <returns></returns>
        public bool SprawdzCzyStatusPozwalaNaUsuniecieDokumentu(Guid dokumentID)
        {
            // Joins the document's status to every dictionary entry whose bit is set in the status
            // attribute, then counts the ones coded NiePozwalajUsunac. The count goes into a bit
            // output parameter.
            SqlCommand cmd = new SqlCommand(
                @"SELECT @zezwalajNaUsuwanie = COUNT(*) 
						FROM         ad_Slownik status INNER JOIN
						uch_Plan ON status.slo_ID = uch_Plan.pl_Status_slo_ID INNER JOIN
						ad_Slownik atrybutStatusu ON (status.slo_Atrybut & atrybutStatusu.slo_WartoscBitowa) > 0
						WHERE (atrybutStatusu.slo_Kod = N'NiePozwalajUsunac') AND (uch_Plan.pl_ID = @dokumentID)", 
                _connection)
            {
                Parameters =
                    {
                        new SqlParameter("@dokumentID", SqlDbType.UniqueIdentifier),
                        new SqlParameter("@zezwalajNaUsuwanie", SqlDbType.Bit)
                    }
            };

            // The output direction is what lets the assignment inside the SELECT come back to the
            // client.
            cmd.Parameters["@zezwalajNaUsuwanie"].Direction = ParameterDirection.Output;
            cmd.Parameters["@dokumentID"].Value = dokumentID;

            // The command is built on _connection alone, so it must be open before this call.
            cmd.ExecuteNonQuery();
            // A count of 0 reads back as false, and any positive count as true.
            return (bool)cmd.Parameters["@zezwalajNaUsuwanie"].Value;
        }

        /// <summary>
        /// Sprawdza czy status dokumentu posiada atrybut o podanej nazwie
        /// </summary>
        /// <param name="dokumentID">dokumentID</param>
        /// <returns></returns>
        public bool SprawdzCzyStatusDokumentuMaAtrybut(Guid dokumentID,string atrybut)
        {
            // Same attribute test as the deletion check, but the attribute code is a parameter and
            // the count comes back through an int output.
            SqlCommand cmd = new SqlCommand(
                @"SELECT @odpowiedz = COUNT(*) 
						FROM         ad_Slownik status INNER JOIN
						uch_Plan ON status.slo_ID = uch_Plan.pl_Status_slo_ID INNER JOIN
						ad_Slownik atrybutStatusu ON (status.slo_Atrybut & atrybutStatusu.slo_WartoscBitowa) > 0
						WHERE (atrybutStatusu.slo_Kod = @atrybut) AND (uch_Plan.pl_ID = @dokumentID)", 
                _connection)
            {
                Parameters =
                    {
                        new SqlParameter("@dokumentID", SqlDbType.UniqueIdentifier),
                        new SqlParameter("@atrybut", SqlDbType.Char),
                        new SqlParameter("@odpowiedz", SqlDbType.Int)
                    }
            };

            cmd.Parameters["@odpowiedz"].Direction = ParameterDirection.Output;
            cmd.Parameters["@dokumentID"].Value = dokumentID;
            cmd.Parameters["@atrybut"].Value = atrybut;

            cmd.ExecuteNonQuery();
            // Convert.ToBoolean maps 0 to false and any positive count to true.
            return Convert.ToBoolean(cmd.Parameters["@odpowiedz"].Value);
        }

        /// <summary>
        /// Podaje wszystkie dokumenty z zadanego układu ze statusem
        /// posiadającym atrybut ReadOnly
        /// </summary>
        /// <param name="ukladID">Id układu</param>
        /// <returns></returns>
        public DataTable PodajListeZamknietychDokumentow(Guid ukladID)
        {
            // Returns the closed-document ids for the layout. Documents of the two excluded types
            // never appear.
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("ukladID", ukladID);
            return GetExtendedTable(parameters, LISTA_ZAMKNIETYCH_DOKUMENTOW_DLA_DANEGO_UKLADU);
            
        }
        /// <summary>
        /// All four values are required. The query has no NULL branches, so each one must match
        /// exactly.
        /// </summary>
        public DataTable PodajListeDokumentow(Int32 rok, Guid typ,Guid kategoria, string nr)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("rok", rok);
            parameters.Add("typ", typ);
            parameters.Add("kategoria", kategoria);
            parameters.Add("nr", nr);
            return GetExtendedTable(parameters, LISTA_DOKUMENTOW_DLA_DANEGO_ROKU_O_TAKIM_NUMERZE);

        }
        /// <summary>
        /// Returns the attachment dictionary rows used by documents of this year and type.
        /// </summary>
        public DataTable PodajDostepneZalaczniki(Int32 rok, Guid typ)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("rok", rok);
            parameters.Add("typ", typ);
            return GetExtendedTable(parameters, PODAJ_DOSTEPNE_ZALACZNIKI_DLA_ROKU_I_TYPU);
        }
        /// <summary>
        /// The collection must provide jstConstID, typ, rok and dataDo. The result is the id of the
        /// latest qualifying document up to that date, as returned by ExecuteScalar.
        /// </summary>
        public object PodajIDOstatniegoDokumentu(SimpleParameterCollection parameters)
        {
            return ExecuteScalar(PODAJ_OSTATNI_DOKUMENT, parameters);
        }
        /// <summary>
        /// dataWejscia and kolejnosc place the current document in order. The query then looks for
        /// the nearest document strictly before it. wersja is optional, and the SQL drops the
        /// version test when it arrives as NULL.
        /// </summary>
        public object PodajIDPoprzedniegoDokumentu(Guid jstConstID,Int32 rok,Guid typDokumentu,DateTime dataWejscia,Int32 kolejnosc,object wersja = null)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("jstConstID", jstConstID);
            parameters.Add("rok", rok);
            parameters.Add("typ", typDokumentu);
            parameters.Add("dataDo", dataWejscia);
            parameters.Add("kolejnosc", kolejnosc);
            parameters.Add("wersja", wersja);

            return ExecuteScalar(PODAJ_POPRZEDNI_DOKUMENT, parameters);
        }

        /// <summary>
        /// Counterpart of the previous-document lookup, searching strictly after the given day and
        /// ordering number.
        /// </summary>
        public object PodajIDNastepnegoDokumentu(Guid jstConstID,Int32 rok,Guid typDokumentu,DateTime dataWejscia,Int32 kolejnosc, object wersja)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("jstConstID", jstConstID);
            parameters.Add("rok", rok);
            parameters.Add("typ", typDokumentu);
            parameters.Add("dataDo", dataWejscia);
            parameters.Add("kolejnosc", kolejnosc);
            parameters.Add("wersja", wersja);
            return ExecuteScalar(PODAJ_NASTEPNY_DOKUMENT, parameters);
        }

         public DataTable PodajSlownikRozporzadzen()
        {
            
            // Runs the parameterless dictionary query.
            DataTable table = GetExtendedTable(PODAJ_SLOWNIK_ROZPORZADZEN);

            // The table is named after its command key.
            table.TableName = PODAJ_SLOWNIK_ROZPORZADZEN.ToString();
            
            return table;
        }

         public DataTable PodajObowiazujeceRozporzadzeniaWPF(DateTime naDzien)
         {
             // The day is set on the stored command by parameter name before the table is fetched.
             attachParameterToExtendedCommand(PODAJ_OBOWIAZUJACE_ROZPORZADZENIA_WPF, "@naDzien", naDzien);

             DataTable table = GetExtendedTable(PODAJ_OBOWIAZUJACE_ROZPORZADZENIA_WPF);

             table.TableName = PODAJ_OBOWIAZUJACE_ROZPORZADZENIA_WPF.ToString();

             return table;
         }

         public DataTable PodajWykorzystanieRozporzadzeniaWPF(Guid jst_ConstID, Guid rzp_ID)
         {
             // Both values are set on the stored command before it runs. They fill @jst_ConstID
             // and @rzp_ID.
             attachParameterToExtendedCommand(PODAJ_WYKORZYSTANIE_ROZPORZADZENIA_WPF, "@jst_ConstID", jst_ConstID);
             attachParameterToExtendedCommand(PODAJ_WYKORZYSTANIE_ROZPORZADZENIA_WPF, "@rzp_ID", rzp_ID);

             DataTable table = GetExtendedTable(PODAJ_WYKORZYSTANIE_ROZPORZADZENIA_WPF);

             table.TableName = PODAJ_WYKORZYSTANIE_ROZPORZADZENIA_WPF.ToString();

             return table;
         }
         public DataTable PodajRozporzadzenieWykorzystaneWZalDokumentu(Guid pl_ID)
         {
             // The document id fills @pl_ID, which both halves of the UNION use.
             attachParameterToExtendedCommand(PODAJ_JAKIE_ROZP_WYKORZYSANO_W_ZALACZNIKACH_DOK, "@pl_ID", pl_ID);
             DataTable table = GetExtendedTable(PODAJ_JAKIE_ROZP_WYKORZYSANO_W_ZALACZNIKACH_DOK);
             table.TableName = PODAJ_JAKIE_ROZP_WYKORZYSANO_W_ZALACZNIKACH_DOK.ToString();

             return table;
         }

        /// <summary>
        /// Returns the signature ids in the order the reader yields them, or an empty list when the
        /// plan has none.
        /// </summary>
        public List<Guid> PodajListeIdPodpisow(Guid pl_ID)
        {
            List<Guid> result = new List<Guid>();
            attachParameterValueToCustomCommand("PodajListeIdPodpisow", "@pl_ID", pl_ID);
            using (DbDataReader reader = executeReader("PodajListeIdPodpisow"))
            {
                while (reader.Read())
                {
                    // Column 0 is pxs_ID, read directly as a Guid.
                    result.Add(reader.GetGuid(0));
                }  
                reader.Close(); 
            }
            return result;
        }

        public void UsunPodpisy(Guid pl_ID)
        {
            // Deletes all signatures of the plan in one statement.
            attachParameterValueToCustomCommand("UsunPodpisy", "@pl_ID", pl_ID);
            executeNonQuery("UsunPodpisy");

        }
        public void UsunPodpis(Guid id)
        {
            // Deletes a single signature, by its id.
            attachParameterValueToCustomCommand("UsunPodpis", "@ID", id);
            executeNonQuery("UsunPodpis");

        }

         public DataTable PodajOpisWzorcaWgDok(Guid dokID)
         {
             // With the inner join, a document without a regulation gives an empty table.
             attachParameterToExtendedCommand(PODAJ_OPIS_WZORCA_WG_DOK, "@ID", dokID);

             DataTable table = GetExtendedTable(PODAJ_OPIS_WZORCA_WG_DOK);

             table.TableName = PODAJ_OPIS_WZORCA_WG_DOK.ToString();
         
             return table;
         }
         /// <summary>
         /// Metoda sprawdza czy istnieje Const id na bazie danych.
         /// </summary>
         /// <param name="ConstId">Stała występująca w dokumencie.</param>
         /// <returns></returns>
         public object CzyIstniejeConstID(Guid ConstId)
         {
             // Returns the scalar of the ConstID lookup. For an existing group this is the same
             // Guid that was passed in.
             SimpleParameterCollection parameters = new SimpleParameterCollection();
             parameters.Add("ConstID", ConstId);
             return ExecuteScalar(CZY_ISTNIEJE_CONSTID, parameters);
         }

         /// <summary>
         /// Podaje wszystkie wersje dokumentu o zadanym ConstID. Wspiera metody ekstended.
         /// </summary>
         /// <param name="ConstId">ConstID dokumentu.</param>
         /// <returns></returns>
         public DataTable PodajPodrzedneWersjeDokumentu(Guid ConstId)
         {
             // This query joins #zaznaczoneJst, so that temp table must exist, or the command
             // fails.
             attachParameterToExtendedCommand(PODAJ_PODRZEDNE_WERSJE_DOKUMENTU, "@ConstID", ConstId);
             return GetExtendedTable(PODAJ_PODRZEDNE_WERSJE_DOKUMENTU);
         }
         /// <summary>
         /// Metoda podaje ilość wersji dokumentu
         /// </summary>
         /// <param name="pl_ConstID"></param>
         /// <returns></returns>
         public Int32 IloscWersjiDokumentu(Guid pl_ConstID)
         {
             // The parameter name must match @pl_ConstID in the stored command.
             SimpleParameterCollection parameters = new SimpleParameterCollection();
             parameters.Add(new SimpleParameter("pl_ConstID", pl_ConstID));
             try
             {
                 // MAX returns exactly one row, and its single cell is converted to Int32.
                 return Convert.ToInt32(GetExtendedTable(parameters, PODAJ_ILOSC_WERSJI).Rows[0][0]);
             }
             catch (Exception ex)
             {
                 throw ex;
             }
         }
         /// <summary>
         /// Metoda sprawdza czy aktualny status pozwala na stworzenie sprostowania
         /// </summary>
         /// <param name="pl_ID"></param>
         /// <returns></returns>
         public bool CzyStatusPozwalaNaStworzenieSprostowania(Guid pl_ID)
         {
             // The parameter name must match @pl_ID in the stored command.
             SimpleParameterCollection parameters = new SimpleParameterCollection();
             parameters.Add(new SimpleParameter("pl_ID", pl_ID));
             try
             {
                 // The single row holds the count of matching status attributes. Zero gives false,
                 // and any other value falls through to true.
                 Int32 donInt= Convert.ToInt32(GetExtendedTable(parameters, CZY_STATUS_POZWALA_NA_STWORZENIE_SPROSTOWANIA).Rows[0][0]);
                 if (donInt == 0)
                 { 
                     return false;
                 }
             }
             catch (Exception ex)
             {
                 throw ex;
             }
            return true;
         }
         /// <summary>
         /// The link value is an object, so a caller can pass a Guid or DBNull. The UPDATE only
         /// fills a link that is still empty.
         /// </summary>
         public void UwzglednijDotyczy(Guid pl_ID, Object pl_Dotyczy_pl_ID)
         {
             attachParameterValueToCustomCommand(UWZGLEDNIJ_DOTYCZY, "@ID", pl_ID);
             attachParameterValueToCustomCommand(UWZGLEDNIJ_DOTYCZY, "@Dotyczy_pl_ID", pl_Dotyczy_pl_ID);
             executeNonQuery(UWZGLEDNIJ_DOTYCZY);
         }

         /// <summary>
         /// Returns the first column of the first plan that points at the given document, as
         /// returned by ExecuteScalar.
         /// </summary>
         public object CzyDokumentZwiazany(Guid pl_Dotyczy_pl_ID)
         {
             SimpleParameterCollection parameters = new SimpleParameterCollection();
             parameters.Add("Dotyczy_pl_ID", pl_Dotyczy_pl_ID);
             return ExecuteScalar(CZY_DOKUMENT_ZWIAZANY, parameters);
         }

         /// <summary>
         /// metoda służy do stworzenia tymczasowej tabeli dla danych z dokumentu;
         /// jeżeli tabela już istnieje, jest usuwana i tworzona od nowa
         /// </summary>
         public void StworzTmpTable()
         {
             // The drop runs before the create, so calling this twice on one connection does not
             // fail on an existing table. The table belongs to the session, so later inserts and
             // reads must use the same connection.
             executeNonQuery("usunTmp");
             executeNonQuery("stworzTmp");
         }

         /// <summary>
         /// Call StworzTmpTable first on the same connection. Each call adds one id row, and
         /// duplicates are not checked.
         /// </summary>
         public void DodajDoTmpTable(Guid pl_ID)
         {
             attachParameterValueToCustomCommand("dodajDoTmp", "@pl_ID", pl_ID);
             executeNonQuery("dodajDoTmp");
         }
    }
}
