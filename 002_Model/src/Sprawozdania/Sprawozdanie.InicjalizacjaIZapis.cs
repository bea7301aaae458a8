/*
 * Handles the report's lifecycle: default values, validation before saving, the database write,
 * and the reactions to status changes. ZapiszBezWeryfikacji marks the row as added or updated and
 * calls ZapiszDoBazy. ZapiszDoBazy writes the master and detail tables, status features, verifier
 * results and aggregation, and the caller then raises change notifications. WeryfikujDane collects
 * errors in ErrorList and also refuses to save when another user has already stored the same
 * version or changed the status. The status manager handlers keep Status and StatusAtrybut in
 * step, and can force a save when a read-only status is entered; if that save is refused or fails,
 * the status change is rejected. The on... methods pass requests to event subscribers and read
 * their answers back from the event arguments.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DBWrapper;
using DBWrapper.Sprawozdania;
using Model.Administracja;
using Velletec.Library.DbWrapper;
using Velletec.Library.Utils;
using Velletec.Library.Utils2;
using DbStructTranslation = DBWrapper.Sprawozdania.SprawozdaniaHelper.DbStructTranslation;
using Model.Common;
using Model.Komunikacja;
using Model.JedenUrzadWiele2JST;


namespace Model.Sprawozdania
{
    /// <summary>
    /// Klasa reprezentująca sprawozdanie
    /// </summary>
    public partial class Sprawozdanie : Element, ISkladnikPaczkiKom, IObiektWeryfikowalny
    {
        /// <summary>
        /// Subscribes the four status manager handlers. It must be paired with
        /// usunZdarzeniaStatusManagera, because adding the same handler twice makes every event run
        /// it twice.
        /// </summary>
        private void podepnijZdarzeniaStatusManagera()
        {
            _statusManager.AktualnaCechaChanged +=
                new EventHandler(_statusManager_AktualnaCechaChanged);
            _statusManager.CechaChanged +=
                new CechaChangedEventHandler(_statusManager_CechaChanged);
            _statusManager.CechaChanging +=
                new CechaChangingEventHandler(_statusManager_CechaChanging);
            _statusManager.ZmianaCechyRejected +=
                new ZmianaCechyRejectedEventHandler(_statusManager_ZmianaCechyRejected);
        }

        /// <summary>
        /// Unsubscribing with new delegate instances works because delegate equality compares
        /// target and method, so each one matches the delegate added in
        /// podepnijZdarzeniaStatusManagera.
        /// </summary>
        private void usunZdarzeniaStatusManagera()
        {
            _statusManager.AktualnaCechaChanged -=
               new EventHandler(_statusManager_AktualnaCechaChanged);
            _statusManager.CechaChanged -=
                new CechaChangedEventHandler(_statusManager_CechaChanged);
            _statusManager.CechaChanging -=
                new CechaChangingEventHandler(_statusManager_CechaChanging);
            _statusManager.ZmianaCechyRejected -=
                new ZmianaCechyRejectedEventHandler(_statusManager_ZmianaCechyRejected);
        }


        /// <summary>
        /// Fills every DBNull cell whose column has a decimal DefaultValue with that default, for
        /// example a null column with default 0m becomes 0. Cells that already hold a value, and
        /// columns without a decimal default, are left as they are.
        /// </summary>
        protected void setDecimalFieldValueToDefault(DataRow dr)
        {
            foreach (DataColumn dc in dr.Table.Columns)
            {
                if ((dc.DefaultValue is decimal && dr[dc.ColumnName] == DBNull.Value))
                {
                    dr[dc.ColumnName] = (decimal)dc.DefaultValue;
                }
            }
        }

        /// <summary>
        /// Raises ZadanieKorektyGenerated with the prepared package; if nobody is subscribed, the
        /// package goes nowhere.
        /// </summary>
        public void onZadanieKorektyGenerated(PaczkaKomunikacyjna pk)
        {
            if (ZadanieKorektyGenerated != null)
            {
                ZadanieKorektyGeneratedEventArgs args = new ZadanieKorektyGeneratedEventArgs();
                args.PaczkaKomunikacyjna = pk;

                ZadanieKorektyGenerated(this, args);
            }
        }

        /// <summary>
        /// Subscribers decide the verification result. wynik is overwritten with args.Wynik only
        /// when a subscriber exists; otherwise it keeps the value the caller passed in.
        /// </summary>
        public void onWeryfikacjaZnacznikaGenerated(string znacznik, string znacznik2, ref int wynik)
        {
            if (WeryfikacjaZnacznikaGenerated != null)
            {
                WeryfikacjaZnacznikaGeneratedEventArgs args = new WeryfikacjaZnacznikaGeneratedEventArgs();
                args.Znacznik = znacznik;
                args.Znacznik2 = znacznik2;
                WeryfikacjaZnacznikaGenerated(this, args);
                wynik = args.Wynik;
            }
        }

        /// <summary>
        /// Gives subscribers the candidate recipients and the current choice, then copies back the
        /// chosen recipient type and extra information. Without subscribers, both ref values stay
        /// as passed.
        /// </summary>
        public void onWyborAdresataGenerated(System.Data.DataTable adresaci, ref Guid typOdbiorcy, ref string dodatkowaInformacja)
        {
            if (WyborAdresataGenerated != null)
            {
                WyborAdresataGeneratedEventArgs args = new WyborAdresataGeneratedEventArgs();
                args.AdresaciDataTable = adresaci;
                args.TypOdbiorcyGuid = typOdbiorcy;
                args.DodatkowaInformacja = dodatkowaInformacja;

                WyborAdresataGenerated(this, args);
                typOdbiorcy = args.TypOdbiorcyGuid;
                dodatkowaInformacja = args.DodatkowaInformacja;
            }
        }

        /// <summary>
        /// Wykonanie wybranego kratora z kolecji Kreatory
        /// </summary>
        /// <param name="key">Nazwa kreatora do wykonania</param>
        /// <returns></returns>
        public AbstractDomainClass WykonajKreator(string key)
        {            
            // If the collection yields null for the key, nothing runs and the method returns null.
            AbstractKreator kreator = Kreatory[key];
            if (kreator != null)
            {
                return kreator.Wykonaj();
            }

            return null;
        }

        /// <summary>
        /// Dodaje kreatory
        /// </summary>
        protected virtual void DodajKreatory(Guid typSpr)
        {
            // No creators are added while reports are being completed in bulk.
            if (trwaUzupelnianieSprawozdan)
                return;

            // atrybut is the bit mask of the report type's dictionary entry, and it is ANDed with
            // the bit of the PodlegaAgregacji attribute. For example, mask 6 and bit 2 give 2 > 0,
            // so the aggregator is added; mask 4 and bit 2 give 0, so it is not.
            long atrybut = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(typSpr).Atrybut;
            long atrybutPodlegaAgregacji = SlownikHelper.GetInstance(StanSlownikaNaDzien)
                .PodajPozycjeSlownika(SlownikHelper.Kod.AtrybutySprawozdania, "PodlegaAgregacji").WartoscBitowa;
            // The aggregation creator needs both the matching subsystem level name and the bit set
            // in the report type.
            if (
                SubSystemFactory.Concrete.getNazwaDlaPoziomu() == "BeSTia" &&  //JSFP
                (atrybut & atrybutPodlegaAgregacji) > 0)
            {
                Kreatory.Agreguj agregator = new Kreatory.Agreguj(this);
                // Running the aggregator requires the same permission as editing the report.
                agregator.Uprawnienie = EdytowanieVerb;
                Kreatory.Add(agregator);
            }
        }
        
        

        public void Weryfikuj()
        {
            Weryfikuj(false);
        }

        public void Weryfikuj(bool cicho)
        {
            // In package recovery mode, verification is skipped entirely and the flag below is not
            // changed.
            if (Licencja.Instance.TrybOdzyskaniaPaczek)
                return;

            // The quiet flag is kept in a field rather than passed on, and below it also decides
            // whether progress is stopped.
            _cichaWeryfikacja = cicho;

            Weryfikator.Weryfikuj(true);

            // Progress is stopped only for a non-quiet verification.
            if (!_cichaWeryfikacja)
            {
                onProgressStop();
            }
        }

        public void DodajZrodloDanych(DataTable _dt, AbstractMSSQLWrapper _db)
        {
        }
       

        /// <summary>
        /// Inicjalizuje atrybuty obiektu.
        /// </summary>
        protected override void InicjalizujObiekt()
        {
        }


        /// <summary>
        /// Ustawia domyślne wartości wewnętrznych atrybutów obiektu
        /// </summary>
        protected override void UstawWartosciDomyslne()
        {
            // A new report starts at version 0, dated today, with ConstId equal to its own ID.
            // WeryfikujDane later looks up versions by ConstId together with Wersja.
            Wersja = 0;
            DataSprawozdania = DateTime.Today;
            ConstId = ID;
            // The same default marker is restored in _statusManager_CechaChanged when the
            // DoWyslania status is cleared.
            Znacznik = SubSystemFactory.Concrete.MakeSprawozdanieHelper(this).WartoscDomyslnaZnacznika;
            ZnacznikZweryfikowany = false;
            PodpisaneElektronicznie = false;
            UwagaWPozycjach = false;
            Potwierdzone = false;

        }

        public void ZapiszAgregacje()
        {
            if (_agregator != null)
                _agregator.ZapiszDoBazy();

        }
        /// <summary>
        /// Zapisuje dane obiektu w bazie danych.
        /// </summary>        
        /// <returns>True jeżeli poprawnie zapisano dane w bazie danych, false w przeciwnym wypadku.</returns>
        protected override bool ZapiszDoBazy()
        {
            // Order matters: master and detail tables first, then status features, then
            // UwagaWPozycjach is recomputed from the stored detail rows. The verifier and the
            // aggregation are skipped while reports are completed in bulk.
            try
            {
                ((DBSprawozdanie)dbWrapper).UpdateAll(_sourceDataTable, _detailDataSourceList);

                StatusManager.ZapiszCechy();

                UwagaWPozycjach = CzyUwagiWPozycjach();
                if (!trwaUzupelnianieSprawozdan)
                {
                    Weryfikator.ZapiszDoBazy();
                }

                if (!trwaUzupelnianieSprawozdan)
                {
                    ZapiszAgregacje();
                }

                // Table event handlers stay detached while the Nowy flags are cleared. The finally
                // block reattaches them, even when an earlier step throws.
                UsunZdarzeniaTabel(); 

                // ustawiamy nowy wiersz jako nie nowy
                foreach (DetailDataSource dds in _detailDataSourceList)
                {
                    if (dds.DetailDataTable.Columns.Contains("Nowy"))
                    {
                        foreach (DataRow dr in dds.DetailDataTable.Rows)
                        {
                            // Only rows whose Nowy is true are changed; the cast expects a boolean
                            // in every row of a table that has this column.
                            if ((bool)dr["Nowy"])
                            {
                                dr["Nowy"] = false;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {                
                PodepnijZdarzeniaTabel();
            }
        }


        /// <summary>
        /// Saves without calling WeryfikujDane. A detached row is first added to its table so the
        /// event reports added; an attached row reports updated. When Row is null, the type keeps
        /// its default. Notifications go out only when ZapiszDoBazy returns true; an exception is
        /// rethrown and no events are raised.
        /// </summary>
        public bool ZapiszBezWeryfikacji()
        {
            DomainObjectChangedEventArgs args = new DomainObjectChangedEventArgs();
            if (Row != null)
            {
                if (Row.RowState == DataRowState.Detached)
                {
                    Row.Table.Rows.Add(Row);
                    args.Type = DomainObjectChangedEventArgs.ActionType.added;
                }
                else
                {
                    args.Type = DomainObjectChangedEventArgs.ActionType.updated;
                }
            }

            args.ID = ID;
            args.ModifiedObject = this;

            bool status = false;
            try
            {
                status = ZapiszDoBazy();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            if (status)
            {
                OnZapisanoDoBazy();

                OnDatabaseChanged(args);
            }

            return status;
        }

        /// <summary>
        /// Weryfikuje poprawność danych w obiekcie.
        /// </summary>
        /// <returns>True jeżeli dane są poprawne, false w przeciwnym wypadku.</returns>
        public override bool WeryfikujDane()
        {
            // Only for a new correction (Wersja > 0): if the database already holds this ConstId
            // with this Wersja, the method returns false at once and skips all other checks.
            // WeakValidation turns this check off.
            if (!WeakValidation && IsNew && (int) Wersja > 0 && new DBSprawozdanie().PodajIdSprawozdania((Guid) ConstId, (int) Wersja) != null)
            {
                onDomainDialog("Sprawozdanie nie może być zapisane ponieważ inny użytkownik zmienił jego status.",
                    DomainDialog.MessageType.warning);
                ErrorList.Add(new Error("Sprawozdanie nie może być zapisane ponieważ inny użytkownik już stworzył jego korektę.", ErrorTypes.Error, "WersjaNazwa"));
                return false;
            }

            //jesli JstId nie zostanie ustawione (pozycja_this.JstId => DBNull) 
            //bindingi ustawiaja wartosc pusta GUID-a

            if (!(JstConstId is Guid) && JstConstId != DBNull.Value)
            {
                ErrorList.Add(new Error("Jednostka nie istnieje na liście JST!", ErrorTypes.Error, "JstConstId"));
            }
            if (JstConstId == DBNull.Value || JstConstId == null)
            {
                ErrorList.Add(new Error("Jednostka musi być wypełniona!", ErrorTypes.Error, "JstConstId"));
            }
            if (OkresId == DBNull.Value)
            {
                ErrorList.Add(new Error("Okres sprawozdawczy musi być wypełniony!", ErrorTypes.Error, "OkresId"));
            }

            // Choosing in-system signatures is accepted only when
            // CzyWystarczajacaLiczbaPodpisowWSystemie reports enough signatures.
            if (PodpisyWSystemie != DBNull.Value && (bool)PodpisyWSystemie
                && !CzyWystarczajacaLiczbaPodpisowWSystemie(null))
            {
                ErrorList.Add(new Error("Nie można ustawić umiejscowienia podpisow na 'Podpisy w systemie' ponieważ ilość podpisów jest zbyt mała!", ErrorTypes.Error, "PodpisyWSystemie"));
            }
            
            // All date and signature checks in this block are skipped under WeakValidation or when
            // CzyWeryfikowacDateSprawozdania is false.
            if (!WeakValidation && CzyWeryfikowacDateSprawozdania)
            {
                // Runs only when both the new and the old date are set and differ, that is, when
                // the user changed the date. Setting a date for the first time does not reach
                // these checks.
                if (DataSprawozdania != null && DataSprawozdania != DBNull.Value &&
                    DataSprawozdaniaOld != null && DataSprawozdaniaOld != DBNull.Value &&
                    !DataSprawozdania.Equals(DataSprawozdaniaOld)
                    )
                {
                    // A date before the last day of the reporting period is an error, except when
                    // the period is the dictionary entry Z1 of okresyMF.
                    if ((DateTime)DataSprawozdania < Okres.PodajDateOstatniegoDniaOkresuSprawozdawczego((Guid)OkresId)
                        && (Guid)Okres.OkresSpr != SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "Z1"))  // RRIO-798 
                    {
                        ErrorList.Add(new Error("Data sprawozdania nie może być wcześniejsza niż ostatni dzień okresu sprawozdawczego",
                            ErrorTypes.Error, "DataSprawozdania"));
                    }
                    DateTime dzis;
                    // The current time comes from the communication module, with the local clock
                    // as fallback when that call fails.
                    if (!Komunikacja.Komunikacja.Instance.KomunikacjaMng.PobierzCzas(out dzis))
                        dzis=DateTime.Now;

                    // With this test flag, "today" equals the report date, so the future-date
                    // check never fires.
                    if (Testy_IgnorowanieDatySystemowej)
                        dzis = (DateTime)DataSprawozdania ;

                    if ((DateTime)DataSprawozdania > dzis)
                    {
                        ErrorList.Add(new Error("Data sprawozdania nie może być późniejsza niż data bieżąca",
                            ErrorTypes.Error, "DataSprawozdania"));
                    }
                }

                //jesli nie ma podpisu zaznaczonego to nie mozna ustawic byle czego jako podpisu
                if ((PodpisaneElektronicznie != DBNull.Value && !(bool)PodpisaneElektronicznie) && PodpisWiazacyPrawnie!=DBNull.Value)
                {
                    // Reached when the report is marked as not signed electronically but a
                    // legal-binding value is still chosen.
                    ErrorList.Add(new Error("Nie można określić poprawności podpisu przy jego braku!",
                    ErrorTypes.Error, "PodpisWiazacyPrawnieSlownikowy"));

                }

                // Applies only to the RIO unit type. The first signature that is not rejected and
                // has no verification data, or is still unverified, adds one error; break stops
                // any duplicates.
                if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO
                 && PodpisWiazacyPrawnie != DBNull.Value && ListaPodpisow.Count > 0)
                {
                    //sprawdzamy czy mozna ustawic podpis wiazacy prawnie jakiego chce user(RIO-910)
                    foreach (PodpisXades pxades in ListaPodpisow)
                    {
                        if(!pxades.Rejection)
                            if (pxades.VerData == null || pxades.VerData.StatusEnum == PodpisWeryfikacjaEnum.Nieweryfikowany)
                            {
                                ErrorList.Add(new Error("Jeśli podpisy nie są zweryfikowane nie można ustawiać tego stanu!",
                                                        ErrorTypes.Error, "PodpisWiazacyPrawnieSlownikowy"));
                                break;
                            }
                    }
                }

                // For a correction, the date of the previous version (Wersja - 1) is fetched. If
                // it is later than this report's date, an error is added that quotes it; a
                // non-DateTime result skips the check.
                if ((int)Wersja > 0)
                {
                    var poprzedniaWer = ((DBSprawozdanie)dbWrapper).CzyKorektaPosiadaPrawidlowaDate((Guid) ConstId, (int) Wersja - 1);
                    if (poprzedniaWer is DateTime)
                    {
                        var date = (DateTime) poprzedniaWer;
                        if (DateTime.Compare(date, (DateTime)DataSprawozdania) > 0)
                        {
                            ErrorList.Add(new Error("Data korekty nie może być mniejsza od daty sprawozdania korygowanego " + date.ToShortDateString(),
                                ErrorTypes.Error, "DataSprawozdania"));
                        }
                    }
                }
            }

            // For a saved report, the status now in the database is compared with the Original
            // version of the row's status. A difference means another user changed it, and the
            // method returns false with only a dialog, adding nothing to ErrorList. A null status
            // from the database skips the check.
            if (!IsNew)
            {
                object statusWDbTableObj = ((DBSprawozdanie)dbWrapper).PodajStatusSprawozdania(ID);
                bool originalVersionExist = Row.HasVersion(DataRowVersion.Original);
                object statusOrigRow = Row[NameFactory.sb_Sprawozdanie.Status_slo_ID, DataRowVersion.Original];

                if (statusWDbTableObj != null)
                {
                    if (originalVersionExist && !statusWDbTableObj.Equals(statusOrigRow)
                        || !originalVersionExist && !statusWDbTableObj.Equals(statusOrigRow))
                    {
                        onDomainDialog("Sprawozdanie nie może być zapisane ponieważ inny użytkownik zmienił jego status.",
                                                                                           DomainDialog.MessageType.warning);
                        return false;
                    }
                }
            }

            // The result depends only on ErrorList, which this method adds to but does not clear.
            if (ErrorList.Count > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        
        /// <summary>
        /// Returns true when any detail row has a remark. For each table, the last columns ending
        /// in UwagaJST and UwagaRIO are found, and a filter keeps rows where both are null or
        /// empty. For example, 5 rows with one UwagaJST of "x" leave 4 in the view, which differs
        /// from 5, so the result is true. A table without such columns gets an empty filter, shows
        /// every row, and counts as having no remarks.
        /// </summary>
        private bool CzyUwagiWPozycjach()
        {
            foreach (DetailDataSource detDataSource in _detailDataSourceList)
            {
                string columnNameUwagaJST = string.Empty;
                string columnNameUwagaRio = string.Empty;
                foreach (DataColumn dc in detDataSource.DetailDataTable.Columns)
                {
                    if (dc.ColumnName.EndsWith("UwagaJST"))
                        columnNameUwagaJST = dc.ColumnName;

                    if (dc.ColumnName.EndsWith("UwagaRIO"))
                        columnNameUwagaRio = dc.ColumnName;
                }

                string filtrKolumnyUwag = string.Empty;
                if (columnNameUwagaJST != string.Empty)
                    filtrKolumnyUwag += "( " + columnNameUwagaJST + " is  null or " + columnNameUwagaJST + "= '' )";
                if (columnNameUwagaRio != string.Empty)
                {
                    if (filtrKolumnyUwag != string.Empty)
                        filtrKolumnyUwag += " and ";
                    filtrKolumnyUwag += "( " + columnNameUwagaRio + " is  null or " + columnNameUwagaRio + "= '' )";
                }

                DataView dv = new DataView(detDataSource.DetailDataTable) { RowFilter = filtrKolumnyUwag };
                if (dv.Count != detDataSource.DetailDataTable.Rows.Count)
                    return true;
            }

            return false;
        }

        protected override void WykonajPoZaladowaniuObiektu()
        {
        }

        /// <summary>
        /// Copies the manager's current status and its attribute onto the report. Entering
        /// DoSkorygowania builds a correction-request package and raises ZadanieKorektyGenerated.
        /// If the status has the ZnacznikWygenerowany attribute, a new marker is generated.
        /// </summary>
        private void _statusManager_AktualnaCechaChanged(object sender, EventArgs e)
        {            
            Status = _statusManager.AktualnyCecha;
            StatusAtrybut = _statusManager.AtrybutAktualnejCechy;
            if (_statusManager.AktualnyCecha == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SubSystemFactory.Concrete.MakeKodSlownikaStatusowSprawozdan(), "DoSkorygowania"))
            {
                PaczkaKomunikacyjna pk = SubSystemFactory.Concrete.MakeWysylkaHelper().PrzygotujZadanieKorektySprawozdaniaDoWysylki(this);
                onZadanieKorektyGenerated(pk);
            }
            if (_statusManager.SprawdzAtrybut("ZnacznikWygenerowany"))
                Znacznik = GenerujZnacznik();
        }

        /// <summary>
        /// Clearing DoWyslania resets the marker to its default. When a status being set makes the
        /// document read-only and the previous status did not, the report is dated and then saved.
        /// Quiet modes agree to the save automatically; otherwise the user is asked.
        /// </summary>
        private void _statusManager_CechaChanged(object sender, CechaChangedEventArgs e)
        {
            Guid statusDoWyslania = SlownikHelper.GetInstance(StanSlownikaNaDzien)
                .PodajGuidPozycjiSlownika(SlownikHelper.Kod.statusySprawozdanJST, "DoWyslania");
            if (e.CechaUstawiana == statusDoWyslania && !e.Zaznaczanie)
            {
                Znacznik = SubSystemFactory.Concrete.MakeSprawozdanieHelper(this).WartoscDomyslnaZnacznika;
            }
            if (e.Zaznaczanie)
            {
                if (_statusManager.SprawdzAtrybut("DokumentReadOnly") && !_statusManager.SprawdzAtrybut("DokumentReadOnly", StatusManager.PoprzedniaCecha))
                {
                    if (!_bardzoCichaZmianaStatusuIBrakWeryfikacjiPrzyImporcieSprawozdaniaZPodpisem)
                    {
                        PrzypiszDateSprawozdaniu(); //wstawiam przed zapytaniem o zapis  
                    }
                    DomainDialog.Result dr;
                    if (_cichaZmianaStatusu || _bardzoCichaZmianaStatusuIBrakWeryfikacjiPrzyImporcieSprawozdaniaZPodpisem)
                    {
                        dr = DomainDialog.Result.Yes;
                    }
                    else
                    { 
                        dr = onDomainDialog("Ustawienie tego status wymaga zapisania sprawozdania. Czy chcesz zapisać sprawozdanie teraz?"
                            ,DomainDialog.MessageType.question); 
                    }
                    // Only an answer of No rejects the change; any other result goes on to the
                    // save.
                    if (dr == DomainDialog.Result.No)
                    {
                        e.RejectChange = true;
                        e.RejectionReason = "Użytkownik odrzucił zapis sprawozdania";
                        return;
                    }
                    else
                    {
                        WykonajPrzedZatwierdzeniem();
                        // Status and StatusAtrybut are set before ZapiszDane so that the saved row
                        // carries the new status.
                        Status = _statusManager.AktualnyCecha; //RRIO-2248
                        StatusAtrybut = _statusManager.AtrybutAktualnejCechy; //RRIO-2248
                        // If the save fails, the status change is rejected with a reason, so the
                        // status manager can undo it.
                        if (!ZapiszDane())
                        {
                            e.RejectChange = true;
                            e.RejectionReason = "Zapisanie sprawozdania nie powiodło się";
                            return;
                        }
                    }
                }
            }
        }
    }
}
