/*
 * Handles status checks, choosing the regulation, linking related documents, deletion and access
 * to attachments for a planning document. It also holds the document's screen properties, most of
 * which read and write columns of the underlying data row. The entry points are WeryfikujStatusy
 * before a status change, UstalRozporzadzenie once an entry-into-force date exists, WybierzUchwale
 * together with its AfterSelected handler for linking documents, the static Usun overloads for
 * deletion, and PodajZalacznik for attachments. Questions and warnings go to the user through
 * onDomainDialog. When the licence is in package-recovery mode, those questions are not shown and
 * are treated as answered Yes.
 */
using System;
using System.Linq;
using DBWrapper.Uchwaly;
using System.Data;
using Model.Administracja;
using Model.Common;
using DBWrapper;
using Model.EF;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace Model.Uchwaly
{
    /// <summary>
    /// Model dokumentu
    /// </summary>
    public partial class Dokument : Element, ISkladnikPaczkiKom, IObiektWeryfikowalny
    {
        //--------------------------------------------------
        #region statusy
        /// <summary>
        /// Weryfikuje czy aktualny stan obiektu pozwala na zmianę statusu, a jeżeli nie to zwraca informację dlaczego nie
        /// </summary>
        /// <returns>Czy mozna zmienić status</returns>
        public bool WeryfikujStatusy()
        {
            // Calls the full overload with showDialog set to true, so a failed check also shows
            // the section message to the user.
            return WeryfikujStatusy(true);
        }

        /// <summary>
        ///Weryfikuje czy aktualny stan obiektu pozwala na zmianę statusu, a jeżeli nie to zwraca informację dlaczego nie
        /// </summary>
        /// <param name="showDialog">Określa czy ma pokazać dialog</param>
        /// <returns>Czy mozna zmienić status</returns>
        public bool WeryfikujStatusy(bool showDialog)
        {
            // Both sections share this flag. It is still false when the WPF section starts,
            // because the first section returns as soon as the flag is set.
            bool nieOkPodstatus = false;
            // All three field checks run before the method returns, so ErrorList gets one entry
            // for each missing field, not only for the first one found.
            if (_statusManager.SprawdzAtrybut("WymagajWypelnieniaCzesciRozstrzygnieciaNadzorczego"))
            {
                if (this.NumerRozstrzygniecia == string.Empty)
                {
                    ErrorList.Add(new Error("Numer rozstrzygnięcia nie może być pusty", "NumerRozstrzygniecia"));
                    nieOkPodstatus = true;
                }
                if (this.DataRozstrzygniecia == null)
                {
                    ErrorList.Add(new Error("Data rozstrzygnięcia musi być ustawiona", "DataRozstrzygniecia"));
                    nieOkPodstatus = true;
                }
                // WynikNadzoru counts as unset whether it holds a CLR null or DBNull from the row.
                if (this.WynikNadzoru == null || this.WynikNadzoru == DBNull.Value)
                {
                    ErrorList.Add(new Error("Wynik nadzoru musi być ustawiony", "WynikNadzoru"));
                    nieOkPodstatus = true;
                }

                // The dialog is optional, but the false result and the ErrorList entries do not
                // depend on showDialog.
                if (nieOkPodstatus)
                {
                    if (showDialog)
                    {
                        onDomainDialog("Sekcja rozstrzygnięcie nadzorcze musi być wypełnione aby ustawić ten status", DomainDialog.MessageType.error);
                    }
                    return false;
                }
            }

            // The checks below apply only to documents whose category falls under the WPF parent
            // category.
            if (CzyNadkategoriaWPF)
            {
                if (_statusManager.SprawdzAtrybut("ReadOnly"))
                {
                    // A null or DBNull value fails the type test. Unlike the other checks, this
                    // one returns with only an ErrorList entry and never shows a dialog, even when
                    // showDialog is true.
                    if (!(this.DataPodjecia is DateTime))
                    {
                        ErrorList.Add(new Error("Data podjęcia musi być ustawiona", "DataPodjecia"));
                        return false;
                    }
                }
                // This check runs on the code of the status feature, not on a named attribute as
                // the checks above do. Both letter fields are checked before the method decides.
                if (_statusManager.SprawdzCecheDanymKodzie("DoSprostowania"))
                {
                    if (NumerPismaSOP == string.Empty)
                    {
                        ErrorList.Add(new Error("Numer pisma nie może być pusty", "NumerPismaSOP"));
                        nieOkPodstatus = true;
                    }
                    if (DataPismaSOP == null)
                    {
                        ErrorList.Add(new Error("Data pisma musi być ustawiona", "DataPismaSOP"));
                        nieOkPodstatus = true;
                    }
                    if (nieOkPodstatus)
                    {
                        if (showDialog)
                        {
                            onDomainDialog("Sekcja 'Sprostowanie oczywistej pomyłki' musi być wypełniona aby ustawić ten status", DomainDialog.MessageType.error);
                        }
                        return false;
                    }
                }
            }
            // Reached when no required section applies or every required field is filled.
            return true;
        }
        #endregion
        //--------------------------------------------------
        #region Metody biznesowe
        public void OdswiezOpisWzorca()
        {
            // Runs only for WPF or WPF-simulation documents. It loads the regulation row for
            // RozporzadzenieID and copies that regulation's Symbol into Tag.
            if (!(CzyNadkategoriaWPF || CzyNadkategoriaSymulacjaWPF)) return;

            string sym = string.Empty;
            DBRozporzadzenie rz = new DBRozporzadzenie();
            // Uses the generic single-item lookup of the SQL wrapper, keyed by the current
            // RozporzadzenieID.
            DataTable tab = ((AbstractMSSQLWrapper)rz).GetItem(RozporzadzenieID);
            if (tab.Rows.Count > 0)
            {
                sym = tab.Rows[0][NameFactory.uch_Rozporzadzenie.Symbol].ToString();
            }
            // When no row is found, Tag is set to an empty string, so it never keeps the symbol of
            // a previously chosen regulation.
            Tag = sym;
        }

        /// <summary>
        /// Ustala rozporządzenie dla tego dokumentu
        /// </summary>
        public void UstalRozporzadzenie()
        {
            // Picks a regulation only for WPF or WPF-simulation documents that have a DateTime
            // entry date and no regulation yet. It first reuses a regulation already used by this
            // document's attachments, then falls back to the regulations in force on the entry
            // date.
            if (CzyNadkategoriaWPF || CzyNadkategoriaSymulacjaWPF)
            {
                if (DataWejscia is DateTime)
                {
                    // A regulation that is already set is never replaced here. Both null and
                    // DBNull count as unset.
                    if ((RozporzadzenieID == null || RozporzadzenieID == DBNull.Value))
                    {
                        DataTable tab = ((DBDokument)dbWrapper)
                            .PodajRozporzadzenieWykorzystaneWZalDokumentu(this.ID);
                        // The first choice is the regulation already referenced by this document's
                        // attachment templates.
                        if (tab.Rows.Count > 0)// w przypadku wczytywania gotowego projektu do skrzynki
                        {
                            RozporzadzenieID = tab.Rows[0][NameFactory.uch_RozpWPFWzr.rzp_ID];
                        }
                        else
                        {
                            // Lists the regulations in force on DataWejscia. The number of rows
                            // decides what happens next.
                            tab = ((DBDokument)dbWrapper)
                            .PodajObowiazujeceRozporzadzeniaWPF((DateTime)(DataWejscia));
                            // Zero rows leaves RozporzadzenieID empty. One row is taken as it
                            // stands. Two or more rows are resolved by budget year and by how the
                            // unit has used them before.
                            switch (tab.Rows.Count)
                            {
                                case 0:
                                    break;
                                case 1:
                                    RozporzadzenieID = tab.Rows[0][NameFactory.uch_Rozporzadzenie.ID];
                                    break;
                                default:
                                    {
                                        // From budget year 2022 on, row index 2 is treated as the
                                        // newest regulation, row 1 as the older one and row 0 as
                                        // the oldest.
                                        if (RokBudzetowy >= 2022)
                                        {
                                            // First it asks whether this unit already has WPF
                                            // documents under the regulation in row 2.
                                            var id_Rozporzadzenia = (Guid)tab.Rows[2][NameFactory.uch_Rozporzadzenie.ID];
                                            var tabWykorzystanieRozporzadzenia = ((DBDokument)dbWrapper).PodajWykorzystanieRozporzadzeniaWPF((Guid)jstConstId, id_Rozporzadzenia);
                                            //jeżeli nie znajdziemy nowego to sprawdzamy starsze rozporządzenie
                                            if (tabWykorzystanieRozporzadzenia.Rows.Count == 0)
                                            {
                                                // When row 2 has no usage, usage is checked under
                                                // the row 1 regulation instead. id_Rozporzadzenia
                                                // now refers to row 1, and the query below uses it.
                                                id_Rozporzadzenia = (Guid)tab.Rows[1][NameFactory.uch_Rozporzadzenie.ID];
                                                tabWykorzystanieRozporzadzenia = ((DBDokument)dbWrapper).PodajWykorzystanieRozporzadzeniaWPF((Guid)jstConstId, id_Rozporzadzenia);
                                            }

                                            //jeżeli istnieje jakiś dokument w WPF ze starego rozporządzenia
                                            if (tabWykorzystanieRozporzadzenia.Rows.Count > 0)
                                            {
                                                //ustawiamy rozporządzenie na nowe
                                                RozporzadzenieID = tab.Rows[2][NameFactory.uch_Rozporzadzenie.ID];
                                                // Earlier use by the unit settles the choice without
                                                // asking: the newest regulation is applied and the
                                                // choice of average is enabled.
                                                CzyRozporzadzenieUmozlwiaWyborSredniej = true;

                                                // The Entity Framework context is disposed at the
                                                // end of the block. It is used only to copy the
                                                // choice of average from an earlier document.
                                                using (Model.EF.Entities context = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
                                                {
                                                    Model.Administracja.SlownikHelper sl = Model.Administracja.SlownikHelper.GetInstance();
                                                    // The parent of this document's category is used, so
                                                    // earlier documents of any sibling category under
                                                    // that parent count as a source.
                                                    var kategoriaNadrzedna = (Guid)sl.PodajPozycjeSlownika((Guid)Kategoria).NadrzednaPozycja;
                                                    // Takes the latest document of the same unit, budget
                                                    // year, parent category and the checked regulation.
                                                    // Documents are ordered by entry date and then by
                                                    // Kolejnosc, both descending.
                                                    var najnowszyWPF = context.Dokumenty
                                                    .Where(dok => dok.JednostkaConstID == (Guid)this.jstConstId
                                                        && dok.Rok == RokBudzetowy
                                                        && dok.Kategoria.PozycjaNadrzednaID == kategoriaNadrzedna
                                                        && dok.RozporzadzenieID == id_Rozporzadzenia
                                                     )
                                                    .OrderByDescending(c => c.DataWejscia)
                                                    .ThenByDescending(k => k.Kolejnosc)
                                                    .FirstOrDefault();

                                                    // With nothing in the current budget year, the same
                                                    // search runs on the previous budget year.
                                                    if (najnowszyWPF == null)
                                                    {
                                                        najnowszyWPF = context.Dokumenty
                                                        .Where(dok => dok.JednostkaConstID == (Guid)this.jstConstId
                                                           && dok.Rok == RokBudzetowy - 1
                                                           && dok.Kategoria.PozycjaNadrzednaID == kategoriaNadrzedna
                                                           && dok.RozporzadzenieID == id_Rozporzadzenia)
                                                       .OrderByDescending(c => c.DataWejscia)
                                                       .ThenByDescending(k => k.Kolejnosc)
                                                       .FirstOrDefault();
                                                    }

                                                    // The three choice-of-average fields are copied only
                                                    // when a source document was found. Otherwise they
                                                    // keep their current values.
                                                    if (najnowszyWPF != null)
                                                    {
                                                        WyborSredniejNumer = najnowszyWPF.WyborSredniejNumer;
                                                        WyborSredniejData = najnowszyWPF.WyborSredniejData;
                                                        WyborSredniejSiedmioletniej = najnowszyWPF.WyborSredniejSiedmioletniej;
                                                    }
                                                }
                                            }
                                            // gdy tak nie jest pytamy o zatrwierdzenie
                                            else
                                            {
                                                // With no earlier usage, the user is asked whether
                                                // the executive body has decided how the average is
                                                // calculated.
                                                var domainDialogEventArgs = new DomainDialogEventArgs("Czy organ wykonawczy podjął decyzję co do sposobu liczenia średniej w relacji z art. 243 ufp?", DomainDialog.MessageType.question);

                                                // In package-recovery mode no dialog is raised, and
                                                // the answer is set to Yes directly.
                                                if (!Common.Licencja.Instance.TrybOdzyskaniaPaczek)
                                                    onDomainDialog(this, domainDialogEventArgs);
                                                else
                                                    domainDialogEventArgs.DomainDialog.DialogResult = DomainDialog.Result.Yes;

                                                // Any answer other than Yes, including a closed
                                                // dialog, selects the oldest regulation in row 0 and
                                                // disables the choice of average.
                                                if (domainDialogEventArgs.DomainDialog.DialogResult != DomainDialog.Result.Yes)
                                                {
                                                    RozporzadzenieID = tab.Rows[0][NameFactory.uch_Rozporzadzenie.ID];
                                                    CzyRozporzadzenieUmozlwiaWyborSredniej = false;
                                                }
                                                else
                                                {
                                                    RozporzadzenieID = tab.Rows[2][NameFactory.uch_Rozporzadzenie.ID];
                                                    CzyRozporzadzenieUmozlwiaWyborSredniej = true;
                                                }
                                            }
                                        }
                                        // dla wcześniejszych rozporzadzeń 
                                        else
                                        {
                                            // Before budget year 2022 only rows 0 and 1 matter.
                                            // Earlier use by the unit of the row 1 regulation
                                            // selects it without asking.
                                            var wykorzystanieRozporzadzenia = ((DBDokument)dbWrapper).PodajWykorzystanieRozporzadzeniaWPF(
                                                (Guid)jstConstId, (Guid)tab.Rows[1][NameFactory.uch_Rozporzadzenie.ID]);

                                            if (wykorzystanieRozporzadzenia.Rows.Count > 0)
                                            {
                                                RozporzadzenieID = tab.Rows[1][NameFactory.uch_Rozporzadzenie.ID];
                                            }
                                            else
                                            {
                                                DateTime dataDo = new DateTime(2013, 03, 31);
                                                // The deadline shown to the user is the DataDo of
                                                // the row 0 regulation, which is read directly as a
                                                // DateTime.
                                                dataDo = (DateTime)tab.Rows[0][NameFactory.uch_Rozporzadzenie.DataDo];

                                                DomainDialogEventArgs dialogEventArgs =
                                                    new DomainDialogEventArgs("UWAGA!\n" +
                                                    "Do " + dataDo.ToShortDateString() + " MUSISZ dostosować WPF do zmian przepisow oraz do nowego rozporządzenia. ?\n"
                                                    + "Czy chcesz to zrobić teraz ?",
                                                    DomainDialog.MessageType.question);

                                                // The same recovery-mode rule applies as above: no
                                                // dialog is shown and the answer counts as Yes.
                                                if (!Common.Licencja.Instance.TrybOdzyskaniaPaczek)
                                                    onDomainDialog(this, dialogEventArgs);
                                                else
                                                    dialogEventArgs.DomainDialog.DialogResult = DomainDialog.Result.Yes;

                                                // Declining keeps the older row 0 regulation. Yes
                                                // moves the document to the row 1 regulation.
                                                if (dialogEventArgs.DomainDialog.DialogResult != DomainDialog.Result.Yes)
                                                {
                                                    RozporzadzenieID = tab.Rows[0][NameFactory.uch_Rozporzadzenie.ID];
                                                }
                                                else
                                                {
                                                    RozporzadzenieID = tab.Rows[1][NameFactory.uch_Rozporzadzenie.ID];
                                                }
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wybiera pomocniczą uchwałę dla wartości atrybutu
        /// </summary>
        /// <param name="rowFilter">dane do filtrowania</param>
        /// <returns>zwraca listę</returns>
        public ListaDokumentow WybierzUchwale(string rowFilter)
        {
            // Builds a multi-select document list for the same budget year, unit and Typ, limited
            // by the given row filter. The list does not ask for full detail.
            SimpleParameterCollection prms = new SimpleParameterCollection();
            prms.Add(new SimpleParameter("rok", RokBudzetowy));
            prms.Add(new SimpleParameter("pelnaSzczegolowosc", false));
            prms.Add(new SimpleParameter("jstConstID", jstConstId));
            prms.Add(new SimpleParameter("typ", Typ));
            ListaDokumentow ld = new ListaDokumentow(prms, rowFilter);
            ld.RodzajListy = RodzajListy.wyborWielokrotny;
            // The handler below adds the rows the user picks to DokumentyZwiazane once the
            // selection is made.
            ld.AfterSelected += new EventHandler(listaDokumentow_AfterSelected);
            return ld;
        }

        /// <summary>
        /// Zwraca filtr wykluczający obecnie dodane dokumenty oraz dokument aktulany
        /// </summary>
        /// <returns>Filtr</returns>
        public string zwiazaneDokumentyFiltr()
        {
            // Example: live related rows A and B give " ID<>'A'  AND  ID<>'B'  AND DepID IS NULL
            // ". Here ID is the plan ID column and DepID is the dependency ID column. With no
            // related rows, only the IS NULL clause is returned.
            String filter = String.Empty;
            foreach (DataRow dr in _dokumentyZwiazane.Rows)
            {
                // Rows marked Deleted are skipped. Reading their current values would throw, and
                // those links no longer count as attached.
                if (dr.RowState != DataRowState.Deleted)
                {

                    if (filter != String.Empty)
                    {
                        filter += " AND ";
                    }
                    // Related IDs are upper-cased before they go into the filter string.
                    filter +=
                        String.Format(" {0}<>'{1}' ", NameFactory.uch_Plan.ID, dr[NameFactory.uch_ZaleznoscDokumentow.DokumentZwiazany_pl_ID].ToString().ToUpper());
                }
            }

            if (filter != String.Empty)
            {
                filter += " AND ";
            }
            // The IS NULL clause is always appended, so the result is never empty.
            filter += NameFactory.uch_ZaleznoscDokumentow.ID + " IS NULL ";
            return filter;
        }

        private void listaDokumentow_AfterSelected(object sender, EventArgs e)
        {
            // The sender is the list created in WybierzUchwale. Each chosen row is either rejected
            // with a warning or added as a new dependency row.
            ListaDokumentow ld = (ListaDokumentow)sender;
            // Unsubscribes first, so one list adds its selection only once. Removing a newly built
            // delegate works because delegates to the same method and target compare equal.
            ld.AfterSelected -= new EventHandler(listaDokumentow_AfterSelected);
            foreach (DataRow dr in (DataRow[])ld.ChosenRows)
            {
                DataView dw = new DataView(DokumentyZwiazane);
                // Checks whether the candidate's plan ID is already among the related document
                // IDs, including links added earlier in this session.
                dw.RowFilter = NameFactory.uch_ZaleznoscDokumentow.DokumentZwiazany_pl_ID + "='" + dr[NameFactory.uch_Plan.ID]?.ToString() + "'";
                // Duplicates only trigger a warning and are skipped. The remaining chosen rows are
                // still processed.
                if (dw.Count > 0)
                {
                    this.onDomainDialog(String.Format(@"Dokument numer {0} z dnia {1} jest już dołączony.", dr[NameFactory.uch_Plan.Numer], ((DateTime)dr[NameFactory.uch_Plan.DataPodjecia]).ToShortDateString()), DomainDialog.MessageType.warning);
                }
                else if ((DateTime)dr[NameFactory.uch_Plan.DataWejscia] > (DateTime)this.DataWejscia ||
                        (DateTime)dr[NameFactory.uch_Plan.DataWejscia] == (DateTime)this.DataWejscia &&
                       (Kolejnosc == 0 || Kolejnosc != 0 && (int)dr[NameFactory.uch_Plan.Kolejnosc]
                           >= Kolejnosc))
                {
                    // Reached when the candidate takes effect later, or on the same date when this
                    // document's Kolejnosc is 0 or the candidate's is not lower. Example: with
                    // this Kolejnosc at 3 and the same date, a candidate with 2 is accepted and
                    // one with 3 is rejected.
                    this.onDomainDialog(String.Format(
                        @"Dokument numer '{0}' z dnia {1} nie jest dokumentem, "
                        + "który wchodzi w życie wcześniej niż dokument, z którym próbowano go powiązać.",
                    dr[NameFactory.uch_Plan.Numer], ((DateTime)dr[NameFactory.uch_Plan.DataPodjecia]).ToShortDateString()), DomainDialog.MessageType.warning);
                }
                else
                {
                    // Builds the dependency row with a fresh ID. It links this document to the
                    // chosen one and copies its number, dates and version for display.
                    DataRow drNew = DokumentyZwiazane.NewRow();

                    drNew[NameFactory.uch_ZaleznoscDokumentow.Dokument_pl_ID] = this.ID;
                    drNew[NameFactory.uch_ZaleznoscDokumentow.ID] = Guid.NewGuid();
                    drNew[NameFactory.uch_ZaleznoscDokumentow.DokumentZwiazany_pl_ID] = dr[NameFactory.uch_Plan.ID];
                    drNew[NameFactory.uch_Plan.Numer] = dr[NameFactory.uch_Plan.Numer];
                    drNew[NameFactory.uch_Plan.DataPodjecia] = dr[NameFactory.uch_Plan.DataPodjecia];
                    drNew[NameFactory.uch_Plan.DataWejscia] = dr[NameFactory.uch_Plan.DataWejscia];
                    drNew[NameFactory.uch_Plan.Wersja] = dr[NameFactory.uch_Plan.Wersja];                    
                    

                    // The row is only added to the in-memory table. Nothing is written to the
                    // database here.
                    DokumentyZwiazane.Rows.Add(drNew);

                }
            }
        }

        /// <summary>
        /// Usuwa dokument
        /// </summary>
        /// <param name="id">identyfikator dokumentu</param>
        public static void Usun(Guid id)
        {
            // The lock check throws when any attachment is locked, so deletion only goes ahead
            // when no lock rows exist. Deletion then runs with status and first-document checks
            // on.
            if (!CzyDokumentPosiadaZablokowaneZalaczniki(id))
            {
                Usun(id, false);
            }
        }
        /// <summary>
        /// Informuje o tym, czy aktualny dokument może być źródłem dla symulacji WPF
        /// </summary>
        /// <param name="msg">Zmienna do której będzie załadowany komunikat z przypadku gdy nie będzie można zwrócić wartości true</param>
        /// <returns>Informacja o tym, czy można</returns>
        public bool CzyMozeBycZrodlemDlaSymulacjiWPF(out string msg)
        {
            // The document can be a simulation source only when its last expense-limit year equals
            // its last debt-forecast year. Otherwise msg explains why, quoting the document
            // number.
            msg = string.Empty;
            bool moze = true;
            // Example: a last limit year of 2030 with a last forecast year of 2032 gives false.
            if (this.OstRokLimituWydatkowWPF != this.OstRokPrognozyDluguWPF)
            {
                msg = "Ostatni roku limitu wydatków w dokumencie źródłowym '" + this.Numer + "' powinien być równy ostatniemu rokowi prognozy długu.";
                moze = false;
            }
            return moze;
        }

        /// <summary>
        /// Informuje czy dostępna w aktualnym kontekście jest funkcjonalność porównania z planem finansowym
        /// </summary>
        public bool CzyDostepnaFunkcjonalnoscPorownaniaZPlanemFinansowym
        {
            get
            {
                // The comparison is available only after budget year 2022, only for units licensed
                // as JST, and only for documents of type Projekt or Uchwala.
                if (RokBudzetowy <= 2022)                
                    return false;

                if (Common.Licencja.Instance.TypJednostki != Model.Common.Licencja.TypJednostkiEnum.JST)
                    return false;

                // Both allowed type IDs are looked up in the dictionary on each call.
                if (!(this.Typ == Model.Administracja.SlownikHelper.GetInstance().
                    PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.typyDokumentowPlanistycznych, "Projekt").ID)
                    && !(this.Typ == Model.Administracja.SlownikHelper.GetInstance().
                    PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.typyDokumentowPlanistycznych, "Uchwala").ID))
                    return false;

                return true;
            }
        }
        /// <summary>
        /// Sprawdza czy dokument posiada zablokowane załączniki
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>Informacja o tym czy dokument ma jakieś załączniki zablokowane</returns>
        private static bool CzyDokumentPosiadaZablokowaneZalaczniki(Guid id)
        {
            // Returns false when no attachment lock rows exist for the ID. Otherwise it throws, so
            // the method never returns true.
            if (new DBWrapper.Administracja.DBBlokadaDokumentuPl().PodajID_DlaZalacznika(id).Rows.Count == 0)
                return false;
            // The message points the user to the list of locks in administration.
            throw new Exception("Przynajmniej jeden z załączników jest zablokowany przez innego użytkownika i nie można go usunąć. Sprawdź listę blokad w administracji");
        }
        /// <summary>
        /// Usuwa dokument
        /// </summary>
        /// <param name="id">identyfikator dokumentu</param>
        /// <param name="force">Określa czy może usunąc nieusuwalny</param>
        public static void Usun(Guid id, bool force)
        {
            // With force set, the status and first-document checks are skipped, and the signatures
            // and the document are deleted directly.
            DBWrapper.Uchwaly.DBDokument dbDokument = new DBWrapper.Uchwaly.DBDokument();

            if (!force)
            {
                // A true result from the wrapper refuses deletion at once.
                if (dbDokument.SprawdzCzyStatusPozwalaNaUsuniecieDokumentu(id))
                {
                    throw new Exception("Nie można usunąć dokumentu ponieważ jego status na to nie pozwala");
                }
                else
                {
                    // pierwszy dokument musi zostać (w szczegolnosci uchwala budzetowa musi zawsze istniec)
                    SlownikHelper sl = SlownikHelper.GetInstance();
                    SimpleParameterCollection prms = new SimpleParameterCollection();
                    var idRodzajuDokumentubudzetowa = sl.PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych,
                        "UchwalaBudzetowa").ID;
                    var idRodzajuDokumentuPlan = sl.PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych,
                        "PlanFinansowy").ID;
                    var idRodzajuDokumentuProjekt = sl.PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych,
                        "ProjektBudzetu").ID;

                    // The document is loaded to get its year, unit, type and category for the
                    // first-document rules.
                    Dokument dok = new Dokument(id);
                    prms.Clear();
                    prms.Add("rok", dok.RokBudzetowy);
                    prms.Add("jstConstID", dok.jstConstId);
                    prms.Add("typ", dok.Typ);
                    // Lists all documents of the same budget year, unit and type. The filter below
                    // removes this document from the list.
                    DataView dvDokumenty = new DataView(((AbstractMSSQLWrapper)dbDokument).GetExtendedTable(prms, "PodajDokumentyDlaKategoriiRokuJst"));
                    var filter = NameFactory.uch_Plan.ID + " <> '" + dok.ID.ToString() + "' ";
                    dvDokumenty.RowFilter = filter;
                    // A budget resolution, budget draft or financial plan may be deleted only when
                    // it is the last document left of its type in that year and unit.
                    if ((Guid)dok.Kategoria == idRodzajuDokumentubudzetowa && dvDokumenty.Count != 0)
                    {
                        throw new Exception("Nie można usunąć uchwały budżetowej gdy istnieją inne dokumenty. Uchwała budżetowa musi być pierwszym dokumentem w roku.");
                    }
                    if ((Guid)dok.Kategoria == idRodzajuDokumentuProjekt && dvDokumenty.Count != 0)
                    {
                        throw new Exception("Nie można usunąć projektu budżetu gdy istnieją inne dokumenty. Projekt budżetu musi być pierwszym dokumentem w roku.");
                    }

                    if ((Guid)dok.Kategoria == idRodzajuDokumentuPlan && dvDokumenty.Count != 0)
                    {
                        throw new Exception("Nie można usunąć planu finansowego gdy istnieją inne dokumenty. Plan finansowy musi być pierwszym dokumentem w roku.");
                    }

                    // Before budget year 2017, a non-amending WPF document also has to remain
                    // while other documents exist.
                    if (dok.RokBudzetowy<2017 && dok.CzyNadkategoriaWPF && !dok.CzyDokumentZmieniajacy&& dvDokumenty.Count != 0)
                    {
                        throw new Exception("Nie można aktualnie usunąć tego dokumentu, gdyż musi pozostać pierwszym dokumentem w roku.");
                    }
                }
            }
            // Signatures are deleted first, then the document itself.
            dbDokument.UsunPodpisy(id);
            dbDokument.UsunDokument(id);

            // Subscribers to the static DokumentChanged event get a deleted notice with the ID.
            // The sender is null because this method is static.
            if (DokumentChanged != null)
            {
                DomainObjectChangedEventArgs ev = new DomainObjectChangedEventArgs();
                ev.ID = id;
                ev.Type = DomainObjectChangedEventArgs.ActionType.deleted;
                DokumentChanged(null, ev);
            }
        }

        /// <summary>
        /// Podaje załącznik po kodzie typu 
        /// </summary>
        /// <param name="kod">Kod typu załącznika</param>      
        /// <returns>Zwraca załącznik dla określonego kodu</returns>
        public Zalacznik PodajZalacznik(string kod)
        {
            // Looks up the attachment's bit value by code, including inactive dictionary entries,
            // and checks it against the Zalaczniki bitmask.
            SlownikHelper sl = SlownikHelper.GetInstance();
            long wartoscBitowa = sl.PodajPozycjeSlownikaWszystkie(Model.Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, kod).WartoscBitowa;
            // Example: a bit value of 4 with Zalaczniki 6 gives 4 & 6 = 4, so the attachment is
            // available. With Zalaczniki 3, the result is 0 and the method returns null.
            if ((wartoscBitowa & Zalaczniki) > 0)
            {
                //  Sprawdza czy kolekcja załączników dokumentu zawiera załącznik o takim kodzie, jeżeli nie to tworzy go dynamicznie
                if (!KolekcjaZalacznikow.Contains(kod))
                {
                    // A missing attachment is created on first request and cached in
                    // KolekcjaZalacznikow, so later calls return the same instance.
                    KolekcjaZalacznikow[kod] = Zalacznik.MakeConcrete(this, kod);
                }
                return KolekcjaZalacznikow[kod];
            }
            else return null;
        }

        /// <summary>
        /// Podaje załącznik po typie 
        /// </summary>
        /// <param name="typ">Typ załącznika</param>
        /// <returns>Załącznik dla podanego typu</returns>
        public Zalacznik PodajZalacznik(Guid typ)
        {
            // Same bitmask test as the code overload, but the attachment type is looked up by its
            // dictionary ID.
            SlownikHelper sl = SlownikHelper.GetInstance();
            long wartoscBitowa = sl.PodajPozycjeSlownika(typ).WartoscBitowa;
            if ((wartoscBitowa & Zalaczniki) > 0)
            {

                // A new document must be saved before an attachment can be opened. The user is
                // asked first.
                if (IsNew)
                {
                    // Declining the save, or a failed ZapiszDane, returns null.
                    if (onDomainDialog("Aby edytować załącznik musisz najpierw zapisać dokument.\nCzy chcesz to zrobić teraz?", DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
                    {
                        if (this.ZapiszDane())
                        {
                            // Reuses the cached attachment or creates and caches one. The flag
                            // marks it as opened from the document.
                            Zalacznik zal = KolekcjaZalacznikow[typ] ?? (KolekcjaZalacznikow[typ] = Zalacznik.MakeConcrete(this, typ));
                            zal.WywolanyZDokumentu = true;
                            return zal;
                        }
                        return null;
                    }
                    return null;
                }

                // A saved document goes straight to the cached or newly created attachment.
                Zalacznik zal1 = KolekcjaZalacznikow[typ] ?? (KolekcjaZalacznikow[typ] = Zalacznik.MakeConcrete(this, typ));
                zal1.WywolanyZDokumentu = true;
                return zal1;
            }
            else return null;
        }

        /// <summary>
        /// Sprawdza czy istnieje blokada dla załącznika - przy okazji informuje użytkownika i pozwala ewentualnie sprawdzić kto ma blokadę
        /// </summary>
        /// <param name="typZalacznika">Typ załącznika</param>
        /// <returns>Warość określająca czy załącznik jest zablokowany</returns>
        private bool czyZalacznikZablokowany(Guid typZalacznika)
        {
            // Returns false and warns the user with the lock owner's login when a lock exists for
            // this document and attachment type. It returns true when no lock exists.
            DataTable tab = Administracja.ListaBlokadDokumentowPl.PodajIDBlokdadyDlaDokumentuZalacznika(ID, typZalacznika);
            if (tab.Rows.Count > 0)
            {
                BlokadaDokumentu bl = new BlokadaDokumentu((Guid)tab.Rows[0][NameFactory.ad_Blokada.ID]);
                Uzytkownik us = new Uzytkownik(bl.UzytkownikID);

                string message = String.Format("Załącznik jest obecnie edytowany na innej stacji przez użytkownika o loginie {0}, spróbuj za chwilę lub skontaktuj się z administratorem.", us.Login);
                onDomainDialog(message, DomainDialog.MessageType.warning);
                // Only the first lock row is reported.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Ładuje dokument poprzedzający jeżeli istnieje a w dokumencie checkbox zmieniający wartości
        /// </summary>
        /// <param name="bezwarunkowo">Określa czy piszemy po warunkach</param>
        /// <returns>Wartość mówiąca o tym czy załadowany jest dokument poprzedzający</returns>
        public bool ZaladujPoprzedniDokument(bool bezwarunkowo)
        {
            // Only amending documents have a previous document. For other documents
            // _poprzedniDokument is left as it is.
            if (this.CzyDokumentZmieniajacy)
            {
                object id_poprzedni_dok = null;
                // For a document built from XML in the mailbox, the ID stays null, so the cached
                // previous document is cleared below.
                if (!ZbudowanyZXmlWSkrzynce)
                {
                    if (this.CzyProjektZmianyWPF)
                    {
                            // An amendment project refers to its previous document through
                            // Dotyczy_pl_ID. DBNull there means there is none.
                            id_poprzedni_dok = this.Dotyczy_pl_ID != DBNull.Value ? this.Dotyczy_pl_ID : null;
                    }
                    else
                    {
                            // Other amending documents ask the database for the document that
                            // comes before this one. The lookup uses unit, year, type, entry date
                            // and Kolejnosc.
                            id_poprzedni_dok = ((DBDokument)this.dbWrapper).PodajIDPoprzedniegoDokumentu((Guid)this.jstConstId, this.RokBudzetowy, this.Typ, (DateTime)this.DataWejscia, this.Kolejnosc, null);
                            // An amendment with no earlier document falls back to the WPF
                            // amendment project for the same year and unit.
                            if (id_poprzedni_dok == null && this.CzyDokumentZmianaWPF)
                            {
                                id_poprzedni_dok = this.PodajProjektZmianyWPF();
                            }
                    }
                }
                
                if (id_poprzedni_dok != null)
                {
                    // Reloads when forced, when nothing is cached, or when the cached document has
                    // a different ID. Otherwise the cached instance is kept.
                    if (bezwarunkowo ||
                        (_poprzedniDokument == null
                        || (_poprzedniDokument != null && _poprzedniDokument.ID != (Guid)id_poprzedni_dok)))
                    {
                        
                        // Both WPF attachments are loaded right away, because callers compare
                        // against them.
                        _poprzedniDokument = new Dokument((Guid)id_poprzedni_dok);
                        // wszystkie załączniki ładujemy od razu bo i tak będą nam potrzebne
                        _poprzedniDokument.ZaladujZalacznik("WPF");
                        _poprzedniDokument.ZaladujZalacznik("PrzedsiewzieciaWPF");
                    }
                }
                else _poprzedniDokument = null;
            }
            // The result only tells whether a previous document is held after the call.
            return _poprzedniDokument != null;
        }

        /// <summary>
        /// W przypadku dokumentu pochodzącego od JST znajdź jego projekt zmiany WPF, jeżeli istnieje
        /// </summary>
        /// <returns>Id projektu dokumentu</returns>
        private object PodajProjektZmianyWPF()
        {
            // Uses the dictionary as of StanSlownikaNaDzien, so the ProjektZmianyWPF category ID
            // matches the document's date.
            var sl = Administracja.SlownikHelper.GetInstance(this.StanSlownikaNaDzien);
            var idPoprzedniegoDokumentu = (object)null;
        
            if (this.CzyDokumentZmianaWPF)
            {
                var prms = new SimpleParameterCollection();
                prms.Add("rok", this.RokBudzetowy);
                prms.Add("jstConstID", this.jstConstId);
                // Looks up documents of the ProjektZmianyWPF category for this year and unit. The
                // type is not part of the lookup.
                prms.Add("kategoria", sl.PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "ProjektZmianyWPF").ID);
                var tabPoprzedniDok = ((AbstractMSSQLWrapper)(DBDokument)this.dbWrapper).GetExtendedTable(prms, "PodajDokumentyDlaKategoriiRokuJst");
                if (tabPoprzedniDok.Rows.Count > 0)
                {
                    // Takes the first returned row. Null is returned when the document is not a
                    // WPF amendment or no project exists.
                    idPoprzedniegoDokumentu = tabPoprzedniDok.Rows[0][NameFactory.uch_Plan.ID];
                }
            }

            return idPoprzedniegoDokumentu;
        }

        #endregion
        //--------------------------------------------------
        #region Dane prezentowane na ekranie

        /// <summary>
        /// Umożliwia wybór średniej przez użytkownika dla dokumentu
        /// </summary>
        public bool CzyDostepnyWyborSredniej
        {
            get
            {
                // Requires budget year 2022 or later, a loaded WPF attachment, and a Tag equal to
                // one of the two listed template symbols.
                return RokBudzetowy>=2022 && WPF != null && (WPF.Tag == "WPF2022_1" || WPF.Tag == "WPF2022_2");
            }
        }

        /// <summary>
        /// Podaje informację czy i dokument w kontekście jego typu może uszczegóławiać inne dokumenty
        /// </summary>
        public bool MozeUszczegolawiacInneDokumenty
        {
            get
            {
                //to i tak tutaj nie dojdzie, ale jak ktoś będzie używał w innym miejscu to i tak zawsze sprawdźmy
                if (Kategoria == null || !(Kategoria is Guid))
                {
                    return false;
                }
             
               // The second attribute of the category is a bitmask. The document may detail others
               // when the MozeUszczegolowiacInneDokumenty bit is set in it.
               var idAtrybutu = SlownikHelper.GetInstance().PodajAtrybut2PozycjiSlownika((Guid)Kategoria);
                var wartoscBitowaAtrybutu = SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.atrybutyKategoriiDokumentowPlanistycznych, "MozeUszczegolowiacInneDokumenty");
                // Example: attribute 5 with bit 4 gives 5 & 4 = 4, so the result is true.
                // Attribute 2 gives 0, so the result is false.
                if ((wartoscBitowaAtrybutu & idAtrybutu) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        
        /// <summary>
        /// Podaje informacje czy pole kolejność ma być widoczne na formularzu
        /// </summary>
        public bool KolejnoscVisible
        {
            get
            {
                // Kolejnosc 0 means no order number is used, so the field is hidden.
                if (this.Kolejnosc == 0) return false; else return true;
            }
        }
        /// <summary>
        /// Minimalna wartość kolejności
        /// </summary>
        public int KolejnoscMinimum
        {
            get
            {
                // Example: Kolejnosc 5 gives a minimum of 1, and Kolejnosc 0 gives 0. A used
                // number therefore cannot be lowered to 0 on the form.
                if (Kolejnosc > 0) return 1; else return 0;
            }
        }
        /// <summary>
        /// Maksymalna wartość kolejności
        /// </summary>
        public int KolejnoscMaximum
        {
            get
            {
                // Fixed upper limit for the order field on the form.
                return 9999;
            }

        }

        /// <summary>
        /// The getter casts the column directly, so a DBNull type would throw.
        /// </summary>
        public Guid Typ
        {
            get { return (Guid)Row[NameFactory.uch_Plan.Typ_slo_ID]; }
            set
            {
                // The row is updated first. Then the category and unit dictionaries are rebuilt
                // and the order number is recalculated without forcing it.
                Row[NameFactory.uch_Plan.Typ_slo_ID] = value;
                ustawSlownikKategorii();
                ustawSlownikJednostek();
                UstalNrKolejny(false);
            }
        }

        public object OrganPodejmujacy
        {
            get { return Row[NameFactory.uch_Plan.Organ_slo_ID]; }
            set { Row[NameFactory.uch_Plan.Organ_slo_ID] = value; }
        }
        public object DataPodjecia
        {
            get { return Row[NameFactory.uch_Plan.DataPodjecia]; }
            set { Row[NameFactory.uch_Plan.DataPodjecia] = value; }
        }

        public object DataWejscia
        {
            get { return Row[NameFactory.uch_Plan.DataWejscia]; }
            set
            {
                // Clears an earlier validation error for this field before storing the new value.
                ErrorList.ClearErrorForProperty("DataWejscia");
                // After the value is stored, the dictionary date of the document, its attachments
                // and the unit selector is brought into line with the new entry date.
                Row[NameFactory.uch_Plan.DataWejscia] = value;
                // Określamy rok dla jST
                ustawDateSlownika(value);
            }
        }

        /// <summary>
        /// Data wysłania do inspektora
        /// </summary>
        public object DataWyslaniaJST
        {
            get { return Row[NameFactory.uch_Plan.DataWyslaniaJST]; }
            set { Row[NameFactory.uch_Plan.DataWyslaniaJST] = value; }
        }

        /// <summary>
        /// Data wysłania do Izby
        /// </summary>
        public object DataWyslaniaRIO
        {
            get { return Row[NameFactory.uch_Plan.DataWyslaniaRIO]; }
            set { Row[NameFactory.uch_Plan.DataWyslaniaRIO] = value; }
        }

        public object Potwierdzony
        {
            get { return Row[NameFactory.uch_Plan.Potwierdzony]; }
            set { Row[NameFactory.uch_Plan.Potwierdzony] = value; }
        }

        public object DataWplywu
        {
            get { return Row[NameFactory.uch_Plan.DataWplywu]; }
            set
            {
                Row[NameFactory.uch_Plan.DataWplywu] = value;
                // Suggests a supervision deadline 30 days after receipt, when suggestion is
                // enabled and a value was given.
                if (PodpowiadajDateTerminuNadzoru && value != DBNull.Value)
                    DataTerminNadzoru = Convert.ToDateTime(value).AddDays(30);
            }
        }

        public bool DataWplywuReadOnly
        {
            // Receipt date is editable only when the active subsystem factory is RioFactory. The
            // supervision deadline follows the same rule.
            get { return !(SubSystemFactory.Concrete is RioFactory); }
        }

        public object DataTerminNadzoru
        {
            get { return Row[NameFactory.uch_Plan.DataTerminNadzoru]; }
            set { Row[NameFactory.uch_Plan.DataTerminNadzoru] = value; }
        }

        public bool DataTerminNadzoruReadOnly
        {
            get { return DataWplywuReadOnly; }
        }
        #endregion
        // --------------------------------------------------
        #region Pola dla uchwał
        private void ustawDateSlownika(object value)
        {
            // Keeps the dictionary date inside the budget year. An earlier date becomes 1 January
            // of that year, and a later one becomes 31 December.
            if (value is DateTime)
            {
                // ustawianie roku
                if (((DateTime)value).Year < this.RokBudzetowy)
                {
                    StanSlownikaNaDzien = new DateTime(this.RokBudzetowy, 1, 1);
                }
                else if (((DateTime)value).Year > this.RokBudzetowy)
                {
                    StanSlownikaNaDzien = new DateTime(this.RokBudzetowy, 12, 31);
                }
                else
                {
                    StanSlownikaNaDzien = (DateTime)value;
                }
            }
            else
            {
                // With no date, today's date is used. When the budget year is still ahead, 1
                // January of that year is used instead.
                if (DateTime.Now.Year < this.RokBudzetowy)
                {
                    StanSlownikaNaDzien = new DateTime(this.RokBudzetowy, 1, 1);
                }
                else
                {
                    StanSlownikaNaDzien = DateTime.Now.Date;
                }
            }

            // ustawiamy rok na załącznikach
            foreach (Zalacznik zal in this.KolekcjaZalacznikow)
            {
                // Attachments share the document's dictionary date, so their lookups use the same
                // day.
                zal.StanSlownikaNaDzien = this.StanSlownikaNaDzien;
            }

            // The selector is updated only when its date differs. NieInformujOZmianieDaty is false
            // only while the new date is assigned and is true afterwards.
            if (jstSelector.GetInstance().DataSlownika != this.StanSlownikaNaDzien)
            {
                jstSelector.GetInstance().NieInformujOZmianieDaty = false;
                jstSelector.GetInstance().DataSlownika = this.StanSlownikaNaDzien;
                jstSelector.GetInstance().NieInformujOZmianieDaty = true;
            }
        }

        public string Numer
        {
            // DBNull is converted through ConvertDBNullToStr. The setter also clears this field's
            // error and refreshes the window title with the number.
            get { return Model.Common.Utils.ConvertDBNullToStr(Row[NameFactory.uch_Plan.Numer]); }
            set
            {
                ErrorList.ClearErrorForProperty("Numer");
                Row[NameFactory.uch_Plan.Numer] = value;
                Title = "Szczegóły dokumentu nr: " + value;
            }
        }
        /// <summary>
        /// Wersja Pliku
        /// Jeżeli jest null ustawiane jest na 0
        /// </summary>
        public object Wersja
        {
            // The getter returns a string through ConvertDBNullToStr. The setter stores 0 for null
            // or an empty string.
            get { return Model.Common.Utils.ConvertDBNullToStr(Row[NameFactory.uch_Plan.Wersja]); }
            set
            {
                if (value == null || value.ToString() == string.Empty)
                {
                    Row[NameFactory.uch_Plan.Wersja] = 0;
                }
                else
                {
                    Row[NameFactory.uch_Plan.Wersja] = value;
                }
            }
        }
        public object ConstID
        {
            get { return Row[NameFactory.uch_Plan.ConstID]; }
            set
            {
                // Any value that CzyNull accepts is stored as DBNull, so the column never holds a
                // CLR null.
                if (CzyNull(value))
                    Row[NameFactory.uch_Plan.ConstID] = DBNull.Value;
                else
                    Row[NameFactory.uch_Plan.ConstID] = value;
            }
        }




        #endregion
    }
}
