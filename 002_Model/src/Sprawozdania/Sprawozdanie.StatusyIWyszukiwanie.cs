using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Model.Common;
using Model.Helpers;
using Model.Komunikacja;
using CommonForms.Interfaces;
using DBWrapper;
using Model.Administracja;
using SubSystemFactory = Model.Common.SubSystemFactory;
using SlownikHelper = Model.Administracja.SlownikHelper;
using DBWrapper.Sprawozdania;
using System.Xml.Serialization;
using Model.Sprawozdania;
using Model.Common.CLI;
using Model.Common.Security;

namespace Model.Sprawozdania {
    public partial class Sprawozdanie : Element, ISkladnikPaczkiKom, IObiektWeryfikowalny {

        /// <summary>
        /// Runs before a status is checked or unchecked. The checks run in a fixed order, and each
        /// one that fails sets e.Cancel, usually shows a message and returns, so later checks never
        /// see a change that has already been rejected. WeryfikujStatusy runs first, so an
        /// incomplete document is refused before any period rules are applied.
        /// </summary>
        private void _statusManager_CechaChanging(object sender, Model.Administracja.CechaChangingEventArgs e)
        {
            e.Cancel = !WeryfikujStatusy();
            if (e.Cancel) return;
            // A status that allows sending the report, or the "DoSkorygowania" status, cannot be
            // checked for periods before 2006; unchecking is not blocked here.
            if (_statusManager.SprawdzAtrybut("UmozliwiaWyslanieSprawozdania") || _statusManager.AktualnyCecha == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SubSystemFactory.Concrete.MakeKodSlownikaStatusowSprawozdan(), "DoSkorygowania"))
            {
                if (e.Zaznaczanie && (int)Okres.Rok < 2006) {
                    string komunikat = "Dla sprawozdań z lat 2001-2005 nie można ustawić tego statusu!";
                    onDomainDialog(komunikat, Model.Common.DomainDialog.MessageType.error);
                    e.Cancel = true;
                    return;
                }
            }
            if (_statusManager.SprawdzAtrybut("UmozliwiaWyslanieSprawozdania") || _statusManager.AktualnyCecha == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SubSystemFactory.Concrete.MakeKodSlownikaStatusowSprawozdan(), "DoSkorygowania"))
            {
                // The same statuses are also blocked for the first quarter of 2006 (period code
                // "1"), so the earliest period that passes both checks is the second quarter of
                // 2006.
                if (e.Zaznaczanie && (int)Okres.Rok == 2006 && (Guid)Okres.OkresSpr == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "1"))
                {
                    string komunikat = "Dla sprawozdań z I kwartału 2006 nie można ustawić tego statusu!";
                    onDomainDialog(komunikat, Model.Common.DomainDialog.MessageType.error);
                    e.Cancel = true;
                    return;
                }
            }

            // From 2014 on, "DoSkorygowania" cannot be checked for the periods M1, M11 and M12.
            // Here the period codes are looked up in the dictionary as of StanSlownikaNaDzien,
            // while the status code is looked up in the current dictionary.
            if (_statusManager.AktualnyCecha == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SubSystemFactory.Concrete.MakeKodSlownikaStatusowSprawozdan(), "DoSkorygowania")
                && e.Zaznaczanie && (int)Okres.Rok >= 2014
                ) {
                if ((Guid)Okres.OkresSpr == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "M1")
                    || (Guid)Okres.OkresSpr == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "M11")
                    || (Guid)Okres.OkresSpr == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "M12")
                    ) {
                    string komunikat = "W sprawozdaniach z tego okresu sprawozdawczego nie można ustawić tego statusu!";
                    onDomainDialog(komunikat, Model.Common.DomainDialog.MessageType.error);
                    e.Cancel = true;
                    return;
                }
            }
            // When ZablokujTworzenieKorektOdGrudnia2013 returns true, reports that are not JO
            // reports can only be marked "DoSkorygowania" from period "4" of 2013 onward. For
            // example, 2013 with period "3" is blocked, and 2012 is blocked in every period.
            if (ZablokujTworzenieKorektOdGrudnia2013()
                && !CzySprawozdanieJo
                && (_statusManager.AktualnyCecha == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SubSystemFactory.Concrete.MakeKodSlownikaStatusowSprawozdan(), "DoSkorygowania"))
                && e.Zaznaczanie
                ) {
                if (((int)Okres.Rok == 2013 && (Guid)Okres.OkresSpr != SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4"))
                    || (int)Okres.Rok < 2013
                    ) {
                    string komunikat = "W sprawozdaniach tego typu w tym okresie sprawozdawczym nie można ustawić tego statusu!";
                    onDomainDialog(komunikat, Model.Common.DomainDialog.MessageType.error);
                    e.Cancel = true;
                    return;
                }
            }
            // From 2014 on, a report whose Wersja is above zero cannot get a sending status for
            // M1, M11 or M12. Version 0 is not affected by this check.
            if (_statusManager.SprawdzAtrybut("UmozliwiaWyslanieSprawozdania") && e.Zaznaczanie && (int)Okres.Rok >= 2014
                && (int)Wersja > 0
                ) {
                if ((Guid)Okres.OkresSpr == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "M1")
                    || (Guid)Okres.OkresSpr == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "M11")
                    || (Guid)Okres.OkresSpr == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "M12")
                    ) {
                    string komunikat = "W korektach sprawozdań, w tym okresie sprawozdawczym nie można ustawić tego statusu!";
                    onDomainDialog(komunikat, Model.Common.DomainDialog.MessageType.error);
                    e.Cancel = true;
                    return;
                }
            }

            // Sending statuses are blocked for every period before 2010. This covers the 2006–2009
            // years that the earlier checks let through.
            if (_statusManager.SprawdzAtrybut("UmozliwiaWyslanieSprawozdania") && e.Zaznaczanie && (int)Okres.Rok < 2010)
            {
                string komunikat = "W tym okresie sprawozdawczym nie można ustawić tego statusu!";
                onDomainDialog(komunikat, Model.Common.DomainDialog.MessageType.error);
                e.Cancel = true;
                return;
            }

            // A status that generates a tag needs the row to be saved, because a Detached row has
            // no record in the database yet.
            if (_statusManager.SprawdzAtrybut("ZnacznikWygenerowany"))
            {
                if (Row.RowState == DataRowState.Detached)
                {
                    string komunikat = "Sprawozdanie nie zostało jeszcze zapisane w bazie!";
                    komunikat += Environment.NewLine;
                    komunikat += "Ustawienie tego statusu wymaga zapisania sprawozdania w bazie.";
                    onDomainDialog(komunikat, Model.Common.DomainDialog.MessageType.error);
                    e.Cancel = true;
                    return;
                }
            }
            // This check uses e.CechaUstawiana, not AktualnyCecha, so the attribute is read from
            // the status being unchecked. Unchecking is refused while the report is still in the
            // working or outgoing mailbox.
            if (!e.Zaznaczanie && _statusManager.SprawdzAtrybut("UmozliwiaWyslanieSprawozdania", e.CechaUstawiana))
            {
                if (Komunikacja.Komunikacja.Instance.CzyJestSkladnikWRoboczejLubNadawczej(ID))
                {
                    e.Cancel = true;
                    onDomainDialog("Nie można odznaczyć tego statusu ponieważ sprawozdanie te znajduje się w skrzynce nadawczej lub roboczej." + Environment.NewLine + " Jeśli chcesz odznaczyć ten status, usuń sprawozdanie ze skrzynki nadawczej lub roboczej.", Model.Common.DomainDialog.MessageType.warning);
                    return;
                }
            }
            if (!e.Zaznaczanie && _statusManager.SprawdzAtrybut("UmozliwiaWyslanieSprawozdania", e.CechaUstawiana))
            {
                // Only SprawozdanieDysponent is checked against the sent mailbox. DataSprawozdania
                // is cast to DateTime directly, so this line assumes the date is not DBNull.
                if (this is SprawozdanieDysponent && Komunikacja.Komunikacja.Instance.CzySkladnikJestWWyslanej(ID, typeof(SprawozdanieDysponent), (DateTime)DataSprawozdania))
                {
                    e.Cancel = true;
                    onDomainDialog("Nie można odznaczyć tego statusu ponieważ sprawozdanie te znajduje się w skrzynce wyslanej.", Model.Common.DomainDialog.MessageType.warning);
                    return;
                }
            }
            // For an RIO licence, a report that has signatures but no "legally binding signature"
            // choice is cancelled, and the method returns so the later checks do not run.
            if (Model.Common.Licencja.Instance.TypJednostki == Model.Common.Licencja.TypJednostkiEnum.RIO && e.Zaznaczanie && _statusManager.SprawdzAtrybut("UmozliwiaWyslanieSprawozdania", e.CechaUstawiana)
                && PodpisWiazacyPrawnie == DBNull.Value && PodajLiczbePodpisow() != 0)
            {
                e.Cancel = true;
                PoinformujUzytkownika("Zanim będzie można przekazać to sprawozdanie do wysyłki musisz sprawdzić podpisy elektroniczne" +
                   Environment.NewLine + "do tego sprawozdania i ustawić odpowiedni stan opcji 'Podpis wiążący prawnie'.",
                   DomainDialog.MessageType.warning);
                return;
            }

            // From 2019, when an Rb28s report is first given an irreversible status in a year in
            // which no report of the same type is approved yet, the user is asked to confirm. In
            // quiet modes the answer is taken as Yes.
            if ((int)Okres.Rok >= 2019 && this is Rb28s && _statusManager.SprawdzAtrybut2("Zaznaczenie jest nieodwracalne") && e.Zaznaczanie)
            {
                DomainDialog.Result result = DomainDialog.Result.Yes;
                if (_cichaZmianaStatusu || _bardzoCichaZmianaStatusuIBrakWeryfikacjiPrzyImporcieSprawozdaniaZPodpisem)
                {
                    result = DomainDialog.Result.Yes;
                }
                else if (new DBSprawozdanie().PodajIloscZatwierdzonychWRoku(Convert.ToInt16(Okres.Rok), (Guid)TypSpr) == 0)
                    result = onDomainDialog("Przed zatwierdzeniem należy uzgodnić z jednostką macierzystą szczegółowość sprawozdania Rb-28s. Czy chcesz kontynuować?", DomainDialog.MessageType.question);
                if (result == DomainDialog.Result.No)
                {
                    e.Cancel = true;
                    return;
                }
            }

            if (_statusManager.SprawdzAtrybut2("Zaznaczenie jest nieodwracalne") && e.Zaznaczanie)
            {
                // If the system requires the placement of signatures to be recorded, it must be
                // chosen before an irreversible status is set. The very quiet import mode skips
                // this rule.
                if (CzyUmiejscowieniePodpisowWSystemieWymagane && !_bardzoCichaZmianaStatusuIBrakWeryfikacjiPrzyImporcieSprawozdaniaZPodpisem)
                {
                    if (PodpisyWSystemie == DBNull.Value)
                    {
                        PoinformujUzytkownika("Nie można zaznaczyć tego statusu ponieważ nie wybrano w sprawozdaniu " +
                            "umiejscowienia podpisów elektronicznych.", DomainDialog.MessageType.information);
                        e.Cancel = true;
                        return;
                    }
                }
            }
            if (_statusManager.SprawdzAtrybut2("Zaznaczenie jest nieodwracalne") && e.Zaznaczanie)
            {
                DomainDialog.Result result;
                // The user confirms the irreversible change, except in quiet modes or when the
                // status being set is "PoprawnyZnacznik".
                if (_cichaZmianaStatusu || _bardzoCichaZmianaStatusuIBrakWeryfikacjiPrzyImporcieSprawozdaniaZPodpisem || e.CechaUstawiana == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.statusySprawozdanRIO, "PoprawnyZnacznik"))
                {
                    result = DomainDialog.Result.Yes;
                }
                else
                {
                    result = onDomainDialog("Ustawienie tego statusu jest nieodwracalne. Czy chcesz kontynuować?", DomainDialog.MessageType.question);
                }
                if (result == DomainDialog.Result.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // With fewer than two signatures, balance sheets, financial statements, FINF and every
            // licence other than JO ask whether to continue with a handwritten paper signature.
            // Other report types under a JO licence pass with no prompt.
            if (_statusManager.SprawdzAtrybut2("Zaznaczenie jest nieodwracalne") && e.Zaznaczanie && PodajLiczbePodpisow() < 2)
            {
                DomainDialog.Result result = DomainDialog.Result.Yes;
                if (_bardzoCichaZmianaStatusuIBrakWeryfikacjiPrzyImporcieSprawozdaniaZPodpisem)
                {
                    result = DomainDialog.Result.Yes;
                }
                else if ((this is BilansJednostkowy)
                    || (this is BilansSkonsolidowany)
                    || (this is BilansWykonania)
                    || (this is SprawozdanieFinansowe)
                    || (this is FINF)
                    || Model.Common.Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.JO
                    )
                {
                    string komunikat = "Sprawozdanie '" + PobierzNazwe().Replace("  ", " ") + "' nie jest podpisane elektronicznie";
                    komunikat += Environment.NewLine;
                    komunikat += "Czy na pewno chcesz je przekazać w takim stanie i podpisywać odręcznie wersje papierową ?";
                    if (CichaZmianaStatusu)
                    {
                        result = DomainDialog.Result.Yes;
                    }
                    else
                    {
                        result = onDomainDialog(komunikat, DomainDialog.MessageType.question);
                    }
                }
                if (result == DomainDialog.Result.No)
                {
                    e.Cancel = true;
                    PoinformujUzytkownika("Anulowano zmianę statusu ", DomainDialog.MessageType.information);
                    return;
                }
            }
            // This message is only informational. Result.No is checked, but it is cancelled only
            // if the dialog returns No for an information message.
            if (_statusManager.SprawdzAtrybut("UmozliwiaPodpisanieSprawozdania") && e.Zaznaczanie)
            {
                if ((Model.Common.Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST && !this.CzySprawozdanieJo)
                    || Model.Common.Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JO
                    )
                {
                    DomainDialog.Result result;
                    if (_cichaZmianaStatusu || _bardzoCichaZmianaStatusuIBrakWeryfikacjiPrzyImporcieSprawozdaniaZPodpisem)
                    {
                        result = DomainDialog.Result.OK;
                    }
                    else
                    {
                        result = onDomainDialog("Po ustawieniu tego statusu możesz dodać podpisy elektroniczne do sprawozdania", DomainDialog.MessageType.information);
                    }
                    if (result == DomainDialog.Result.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            
            if (_statusManager.SprawdzAtrybut("WymaganaWeryfikacjaSprawozdania") && e.Zaznaczanie)
            {
                DomainDialog.Result result;

                // In quiet mode the verification runs without a dialog, and blocking errors cancel
                // the change. In the very quiet import mode the verification still runs, but its
                // errors never cancel the change.
                if (_cichaZmianaStatusu || _bardzoCichaZmianaStatusuIBrakWeryfikacjiPrzyImporcieSprawozdaniaZPodpisem)
                {
                    result = DomainDialog.Result.Yes;
                }
                else
                {
                    result = onDomainDialog("Ustawienie tego statusu wymaga przeprowadzenia weryfikacji. Czy chcesz zweryfikować sprawozdanie teraz?", DomainDialog.MessageType.question);
                }
                if (result == DomainDialog.Result.No)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    if (_cichaZmianaStatusu || _bardzoCichaZmianaStatusuIBrakWeryfikacjiPrzyImporcieSprawozdaniaZPodpisem)
                    {
                        Weryfikuj(true);
                        if (_cichaZmianaStatusu)
                        	e.Cancel = Weryfikator.PosiadaBlokujaceBledy;
                    }
                    else
                    {
                        Weryfikuj(false);
                        e.Cancel = Weryfikator.PosiadaBlokujaceBledy;
                    }
                    if (e.Cancel)
                    {
                        PoinformujUzytkownika("Sprawozdanie posiada błędy, które nie pozwalają na ustawienie tego statusu", DomainDialog.MessageType.warning);
                        return;

                    }

                }
            }
            // A tag that was already confirmed from a barcode is not checked again. Otherwise,
            // checking a status that verifies the tag, or "PoprawnyZnacznik", requires the tag to
            // match, and the result replaces e.Cancel.
            if (!_znacznikWeryfikowanyZKoduKreskowego)
            {
                Guid statuszZnacznikPoprawny = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.statusySprawozdanRIO, "PoprawnyZnacznik");
                if (_statusManager.SprawdzAtrybut("ZnacznikZweryfikowany") || e.CechaUstawiana == statuszZnacznikPoprawny)
                {
                    if (e.Zaznaczanie)
                    {
                        e.Cancel = !WeryfikujZnacznik();
                    }
                }
            }
            // Unchecking the status that holds extracted XML removes the exported XML. If the
            // report is signed, the user must agree to delete the signatures, and refusing cancels
            // the change.
            if (_statusManager.SprawdzAtrybut("SprawozdaniePosiadaWyodrebnioneDaneWPostaciXML", e.CechaUstawiana) && !e.Zaznaczanie)
            {
                if (((DBSprawozdanie)dbWrapper).PodajListeIdPodpisow(ID).Count > 0)
                {
                    if (onDomainDialog("Sprawozdanie jest podpisane. Cofniecie tego statusu spowoduje usunięcie podpisu. Czy kontynuować?", DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
                    {
                        ((DBSprawozdanie)dbWrapper).UsunPodpisy(ID);
                        // The cached signature list and the signature placement are cleared
                        // together with the XML, so the view and the database do not keep stale
                        // signature data.
                        WyeksportowanyXml = null;
                        _listaPodpisow = null;
                        if (OdswiezListePodpisow != null)
                        {
                            OdswiezListePodpisow();
                        }
                        PodpisyWSystemie = null;
                        uakutalnijUmiejscPodpisowKtoKiedy();
                        onPropertyChanged();                        
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    WyeksportowanyXml = null;
                }
                
            }
        }

        /// <summary>
        /// Usuwa podpisy sprawozdania
        /// </summary>
        public void UsunPodpisy()
        {
            ((DBSprawozdanie)dbWrapper).UsunPodpisy(ID);
            // The exported XML is cleared because, once the signatures are removed, it no longer
            // matches the report.
            WyeksportowanyXml = null;
        }

        /// <summary>
        /// Zwraca liczbe podpisów( gdy wynik jest dodatni), gdy jest zero tj. sprawozdanie nie jest podpisane elektronicznie 
        /// </summary> 
        /// <returns></returns>
        public int PodajLiczbePodpisow()
        {
            // This runs a database query on every call, and the status check calls it up to twice.
            return ((DBSprawozdanie)dbWrapper).PodajListeIdPodpisow(ID).Count;           
        }
        /// <summary>
        /// Weryfikuje, czy znacznik w pliku zwolnienia jest zgodny ze znacznikiem w sprawozdaniu
        /// </summary>
        /// <returns></returns>
        public bool WeryfikujZnacznik()
        {
            // The report is reloaded and its rows are refreshed from SprawozdanieWiersz.xml, so a
            // new tag can be computed alongside the current one. If the refresh fails, newZnacznik
            // stays empty.
            Sprawozdanie spr = PodajKonkretneSprawozdanie(StanSlownikaNaDzien, ID, (Guid)TypSpr);
            String newZnacznik = string.Empty;
            if (spr._podmienSprawozdanieWiersz(spr))
            {
                newZnacznik = spr.GenerujZnacznik();
            }
            int response = -1;
            string oldZnacznik =  GenerujZnacznik();
            // A subscriber sets response. 1 keeps the old tag, any other positive value takes the
            // new one, and 0 or less (including the untouched -1 when there is no subscriber)
            // means the tag is rejected.
            onWeryfikacjaZnacznikaGenerated(oldZnacznik, newZnacznik, ref response);

            if (response > 0)
            {
                if (response == 1)
                {
                    Znacznik = oldZnacznik;
                }
                else
                {
                    Znacznik = newZnacznik;
                }
                ZnacznikZweryfikowany = true;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Uaktualnia date sprawozdania na podstawie wybranej w formularzu daty wypełnienia
        /// </summary>
        public void PrzypiszDateSprawozdaniu()
        {
            Sprawozdanie spr = PodajKonkretneSprawozdanie(StanSlownikaNaDzien, ID, (Guid)TypSpr);
            zmienDateSprawozdania((DateTime)spr.DataSprawozdania);
        }

        /// <summary>
        /// The dataSpr parameter is ignored. The date comes from the form event handler, and with
        /// no subscriber the date is left unchanged.
        /// </summary>
        public void zmienDateSprawozdania(DateTime dataSpr)
        {
            if (DataSprawozdaniaZFormGenerated != null)
            {
                DataSprawozdaniaZFormGeneratedEventArgs e = new DataSprawozdaniaZFormGeneratedEventArgs();
                DataSprawozdaniaZFormGenerated(this, e);
                DataSprawozdania = e.DataSpr;
            }
        }

        public bool WeryfikujZnacznikZKoduKreskowego(string znacznik)
        {
            Sprawozdanie spr = PodajKonkretneSprawozdanie(StanSlownikaNaDzien, ID, (Guid)TypSpr);
            String newZnacznik = String.Empty;
            if (spr._podmienSprawozdanieWiersz(spr))
            {
                newZnacznik = spr.GenerujZnacznik();
            }
            String oldZnacznik = GenerujZnacznik();
            // The scanned tag is accepted if it matches either the current tag or the one computed
            // after the refresh. An empty refreshed tag only matches an empty scan.
            if ((oldZnacznik == znacznik) || (newZnacznik == znacznik))
            {
                Znacznik = znacznik;
                ZnacznikZweryfikowany = true;
                // This flag makes later status changes skip the dialog-based tag check.
                _znacznikWeryfikowanyZKoduKreskowego = true;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Aktualizuje w stosunku do DataRow[SprawozdanieWiersz].XML
        /// </summary>
        private bool _podmienSprawozdanieWiersz(Sprawozdanie spr)
        {
            try
            {
                DataSet ds = new DataSet();
                try
                {
                    ds.ReadXml("SprawozdanieWiersz.xml");
                }
                catch (Exception)
                {
                    // w pewnych warunkach, np. uruchomienie aplikacji tall.exe jak jest uruchomiona
                    // jakaś inna instancja Tall6, pojawiają się błędy w czasie odczytywania pliku XML.
                    // Wtedy nie zostaną podmienione wartości na nowe.
                    return false;
                }

                // The ID column is made the key, so Rows.Find can look up dictionary rows by their
                // _sw_ID value.
                ds.Tables[0].PrimaryKey = new DataColumn[] { ds.Tables[0].Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.ID] };

                foreach (DetailDataSource dd in spr.DetailDataSourceList)
                {
                    if (dd.DetailDataTable.Columns.Contains(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod) ||
                        dd.DetailDataTable.Columns.Contains(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol) ||
                        dd.DetailDataTable.Columns.Contains(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis))
                    {
                        String per_spr_id = String.Empty;
                        // The first column whose name ends in "_sw_ID" is used as the key into the
                        // dictionary. If no such column exists, per_spr_id stays empty and
                        // indexing the row fails, which the outer catch turns into false.
                        foreach (DataColumn dc in dd.DetailDataTable.Columns)
                        {
                            if (dc.ColumnName.EndsWith("_sw_ID"))
                            {
                                per_spr_id = dc.ColumnName;
                                break;
                            }
                        }

                        //podmienia guidy żeby dało się przeszukiwać przy pomocy czystego dataset-a
                        if (dd.DetailDataTable.Columns.Contains(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod))
                        {
                            // The columns are unlocked only for the copy and locked again
                            // afterwards. If an exception is thrown in between, they stay
                            // writable.
                            dd.DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = false;
                        }
                        if (dd.DetailDataTable.Columns.Contains(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol))
                        {
                            dd.DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = false;
                        }
                        if (dd.DetailDataTable.Columns.Contains(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis))
                        {
                            dd.DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = false;
                        }
                        foreach (DataRow dr in dd.DetailDataTable.Rows)
                        {
                            // If a row ID is missing from the file, Find returns null, the indexer
                            // throws, and the method returns false.
                            DataRow temp = ds.Tables[0].Rows.Find(dr[per_spr_id]);
                            if (dd.DetailDataTable.Columns.Contains(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod))
                            {
                                dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod] = temp[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod];
                            }
                            if (dd.DetailDataTable.Columns.Contains(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol))
                            {
                                dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol] = temp[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol];
                            }
                            if (dd.DetailDataTable.Columns.Contains(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis))
                            {
                                dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis] = temp[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis];
                            }
                        }
                        if (dd.DetailDataTable.Columns.Contains(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod))
                        {
                            dd.DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
                        }
                        if (dd.DetailDataTable.Columns.Contains(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol))
                        {
                            dd.DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
                        }
                        if (dd.DetailDataTable.Columns.Contains(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis))
                        {
                            dd.DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // w przypadku, gdy ma się pojawić nowa wersja aktualizacji (czyli inna wersja pliku SprawozdanieWiersz.XML) Model.dll nie
                // będzie wtedy w stanie prawidłowo odczytać tego pliku i wywala błąd. Jak tu złapiemy błąd nawet jak
                // znacznik się nie zgodzi to pojawi się info o braku zgodności znacznika.
                return false;
            }
            return true;
        }

        private void _statusManager_ZmianaCechyRejected(object sender, ZmianaCechyRejectedEventArgs e)
        {
            PoinformujUzytkownika("Ustawienie statusu nie powiodło się" + Environment.NewLine + e.Reason, Model.Common.DomainDialog.MessageType.error);
        }

        /// <summary>
        /// Weryfikacja statusów składnika z wyświetleniem komunikatu
        /// </summary>
        /// <returns></returns>
        public virtual bool WeryfikujStatusy()
        {
            return WeryfikujStatusy(true);
        }

        protected virtual void WykonajPrzedZatwierdzeniem()
        {

        }

        public virtual void WykonajPrzedZserializowaniem()
        {

        }

        /// <summary>
        /// Weryfikacja statusów składnika
        /// </summary>
        /// <param name="showDialog"></param>
        /// <returns></returns>
        public virtual bool WeryfikujStatusy(bool showDialog)
        {
            // With WeakValidation the status checks are skipped entirely.
            if (WeakValidation) return true;

            // ErrorList can already hold earlier errors, so only errors added from here on count
            // toward failure.
            int errorsCount = ErrorList.Count;
            
            if (_statusManager.SprawdzAtrybut("DokumentKompletny"))
            {
                if (DataSprawozdania == DBNull.Value)
                    ErrorList.Add(new Model.Common.Error("Data sprawozdania nie może być pusta", "DataSprawozdania"));
               

                if (ErrorList.Count > errorsCount)
                {
                    if (showDialog)
                        onDomainDialog("Dokument nie jest kompletny!", Model.Common.DomainDialog.MessageType.error);
                    return false;
                }
            }
            return true;
        }

        
        
        #region operacje na sprawozdaniach

        /// <summary>
        /// Pobiera identyfikator sprawozdania po podaniu typu jego, okresu i
        /// identyfikatora (identyfikatora jednostek, na którą wykonywane są czynności)
        /// </summary>
        /// <param name="jst_ConstID">Id obecnej jednostki</param>
        /// <param name="typ">Typ szukanego sprawozdania</param>
        /// <param name="okres">Okres szukanego sprawozdania</param>
        /// <returns></returns>
        public object PodajIDSprawozdania(Guid jst_ConstID, String typ, Okres okres)
        {
            return PodajIDSprawozdania(StanSlownikaNaDzien, jst_ConstID, typ, okres, null, null, null, null, null, null, null, null);
        }

        /// <summary>
        /// Podaje identyfikator jednostkowego lub skonsolidowanego (przy pomocy wskaźnika, który
        /// określa czy sprawozdanie ma być skonsolidowane czy nie) sprawozdania( w zależności od typu jednostki, danej bazy danych)
        /// </summary>
        /// <param name="jst_ConstID">Id obecnej jednostki</param>
        /// <param name="typ">Typ szukanego sprawozdania</param>
        /// <param name="okres">Okres szukanego sprawozdania</param>
        /// <param name="jednostkowe">informacja o tym, czy sprawozdanie ma być skonsolidowane, True -&gt; jednostkowy, False -&gt; skonso</param>
        /// <returns></returns>
        public object PodajIDSprawozdania(Guid jst_ConstID, String typ, Okres okres, object jednostkowe)
        {
            return PodajIDSprawozdania(StanSlownikaNaDzien, jst_ConstID, typ, okres, null, null, null, null, null, null, null, jednostkowe);
        }

        /// <summary>
        /// Podaje identyfikator sprawozdania typu JO-P, które wskazuje na podany symbol jo-p
        /// </summary>
        /// <param name="jst_ConstID">Id obecnej jednostki</param>
        /// <param name="typ">Typ szukanego sprawozdania</param>
        /// <param name="okres">Okres szukanego sprawozdania</param>
        /// <param name="spr_SymbolJOP_slo_ID">Id symbolu jo-p</param>
        /// <param name="jednostkowe">informacja o tym, czy sprawozdanie ma być skonsolidowane, True -&gt; jednostkowy, False -&gt; skonso</param>
        /// <returns></returns>
        public object PodajIDSprawozdaniaTypuJOP(Guid jst_ConstID, String typ, Okres okres, object spr_SymbolJOP_slo_ID, object jednostkowe)
        {
            return PodajIDSprawozdania(StanSlownikaNaDzien, jst_ConstID, typ, okres, null, null, null, null, null, null, spr_SymbolJOP_slo_ID, jednostkowe);
        }


        /// <summary>
        /// Pobiera identyfikator sprawozdania do danej sprawozdawczości ORAZ danego okresu, określając datę
        /// do której ma być ustalony słownik
        /// </summary>
        /// <param name="stanSlownikaNaDzien"></param>
        /// <param name="jst_ConstID"></param>
        /// <param name="typ"></param>
        /// <param name="okres"></param>
        /// <returns></returns>
        public static object PodajIDSprawozdania(DateTime stanSlownikaNaDzien, Guid jst_ConstID, String typ, Okres okres)
        {
            return PodajIDSprawozdania(stanSlownikaNaDzien, jst_ConstID, typ, okres, null, null, null, null, null, null, null, null);
        }


        /// <summary>
        /// Pobiera identyfikator sprawozdania do danej sprawozdawczości ORAZ danego okresu, określając datę
        /// do której ma być ustalony słownik. Dodatkowo uwzględnia identyfikator dysponenta
        /// dla danej jednostki skonsolidowanej (agregacja)
        /// </summary>
        /// <param name="stanSlownikaNaDzien"></param>
        /// <param name="jst_ConstID"></param>
        /// <param name="typ"></param>
        /// <param name="okres"></param>
        public static object PodajIDSprawozdania(DateTime stanSlownikaNaDzien, Guid jst_ConstID, String typ, Okres okres, Guid spr_AgrJednostki_slo_ID)
        {
            return PodajIDSprawozdania(stanSlownikaNaDzien, jst_ConstID, typ, okres, null, null, null, spr_AgrJednostki_slo_ID, null, null, null, null);
        }


        /// <summary>
        /// Podaje identyfikator sprawozdania jednostki o podanym symbolu, dziale i rozdziale lub o podanej fladze jednostkowe
        /// </summary>
        public static object PodajIDSprawozdania(DateTime stanSlownikaNaDzien, Guid jst_ConstID, String typ, Okres okres,
            object spr_SymbolPozabud_slo_ID = null, object spr_dz_ID = null, object spr_roz_ID = null, object JednostkaSprawozdawcza = null)
        {
            return PodajIDSprawozdania(stanSlownikaNaDzien, jst_ConstID, typ, okres, spr_SymbolPozabud_slo_ID, spr_dz_ID, spr_roz_ID,
                null, null, null, null, JednostkaSprawozdawcza);
        }


        /// <summary>
        /// Podaje identyfikator sprawozdania
        /// </summary>
        /// <param name="stanSlownikaNaDzien">Stan słownika</param>
        /// <param name="jst_ConstID">Id obecnej jednostki</param>
        /// <param name="typ">Typ szukanego sprawozdania</param>
        /// <param name="okres">Okres szukanego sprawozdania</param>
        /// <param name="spr_SymbolPozabud_slo_ID">Id symblu pozabudżetowego jednostki (Rb-ZN)</param>
        /// <param name="spr_dz_ID">Id działu jednostki (Rb-27ZN)</param>
        /// <param name="spr_roz_ID">Id rozdziału jednostki (Rb-27ZN)</param>
        /// <param name="spr_AgrJednostki_slo_ID">Id dysponenta dla danej jednostki skonsolidowanej(agregacja)</param>
        /// <param name="spr_DysponentDotacji_jst_ID">Id dysponenta dla sprawozdania Rb-DN</param>
        /// <param name="spr_RodzajZadania_slo_ID">Id rodzaju zadania dla sprawozdania Rb-DN</param>
        /// <param name="spr_SymbolJOP_slo_ID">Id symbolu jo-p</param>
        /// <returns></returns>
        public static object PodajIDSprawozdania(DateTime stanSlownikaNaDzien, Guid jst_ConstID, String typ, Okres okres,
            object spr_SymbolPozabud_slo_ID, object spr_dz_ID, object spr_roz_ID,
            object spr_AgrJednostki_slo_ID, object spr_DysponentDotacji_jst_ID, object spr_RodzajZadania_slo_ID, object spr_SymbolJOP_slo_ID)
        {
            return PodajIDSprawozdania(stanSlownikaNaDzien, jst_ConstID, typ, okres, spr_SymbolPozabud_slo_ID, spr_dz_ID, spr_roz_ID,
                spr_AgrJednostki_slo_ID, spr_DysponentDotacji_jst_ID, spr_RodzajZadania_slo_ID, spr_SymbolJOP_slo_ID, null);
        }


        /// <summary>
        /// Podaje identyfikator sprawozdania
        /// </summary>
        /// <param name="stanSlownikaNaDzien">Stan słownika</param>
        /// <param name="jst_ConstID">Id obecnej jednostki</param>
        /// <param name="typ">Typ szukanego sprawozdania</param>
        /// <param name="okres">Okres szukanego sprawozdania</param>
        /// <param name="spr_SymbolPozabud_slo_ID">Id symblu pozabudżetowego jednostki (Rb-ZN)</param>
        /// <param name="spr_dz_ID">Id działu jednostki (Rb-27ZN)</param>
        /// <param name="spr_roz_ID">Id rozdziału jednostki (Rb-27ZN)</param>
        /// <param name="spr_AgrJednostki_slo_ID">Id dysponenta dla danej jednostki skonsolidowanej(agregacja)</param>
        /// <param name="spr_DysponentDotacji_jst_ID">Id dysponenta dla sprawozdania Rb-DN</param>
        /// <param name="spr_RodzajZadania_slo_ID">Id rodzaju zadania dla sprawozdania Rb-DN</param>
        /// <param name="spr_SymbolJOP_slo_ID">Id symbolu jo-p</param>
        /// <param name="spr_Jednostkowe">flaga określająca, czy sprawozdanie ma być jednostkowe (true) lub skonsolidowane (false)</param>
        /// <returns></returns>
        public static object PodajIDSprawozdania(DateTime stanSlownikaNaDzien, Guid jst_ConstID, String typ, Okres okres,
            object spr_SymbolPozabud_slo_ID, object spr_dz_ID, object spr_roz_ID,
            object spr_AgrJednostki_slo_ID, object spr_DysponentDotacji_jst_ID,
            object spr_RodzajZadania_slo_ID, object spr_SymbolJOP_slo_ID, object spr_Jednostkowe)
        {
            // A null period returns null instead of throwing.
            if (okres != null)
                return PodajIDSprawozdania(stanSlownikaNaDzien, jst_ConstID, typ, okres.ID, spr_SymbolPozabud_slo_ID, spr_dz_ID, spr_roz_ID,
                spr_AgrJednostki_slo_ID, spr_DysponentDotacji_jst_ID, spr_RodzajZadania_slo_ID, spr_SymbolJOP_slo_ID, spr_Jednostkowe);
            else
                return null;
        }
        

        /// <summary>
        /// Podaje identyfikator sprawozdania
        /// </summary>
        /// <param name="stanSlownikaNaDzien">Stan słownika</param>
        /// <param name="jst_ConstID">Id obecnej jednostki</param>
        /// <param name="typ">Typ szukanego sprawozdania</param>
        /// <param name="okres">Okres szukanego sprawozdania</param>
        /// <param name="spr_SymbolPozabud_slo_ID">Id symblu pozabudżetowego jednostki (Rb-ZN)</param>
        /// <param name="spr_dz_ID">Id działu jednostki (Rb-27ZN)</param>
        /// <param name="spr_roz_ID">Id rozdziału jednostki (Rb-27ZN)</param>
        /// <param name="spr_AgrJednostki_slo_ID">Id dysponenta dla danej jednostki skonsolidowanej(agregacja)</param>
        /// <param name="spr_DysponentDotacji_jst_ID">Id dysponenta dla sprawozdania Rb-DN</param>
        /// <param name="spr_RodzajZadania_slo_ID">Id rodzaju zadania dla sprawozdania Rb-DN</param>
        public static object PodajIDSprawozdania(DateTime stanSlownikaNaDzien, Guid jst_ConstID, String typ, Okres okres,
            object spr_SymbolPozabud_slo_ID, object spr_dz_ID, object spr_roz_ID,
            object spr_AgrJednostki_slo_ID, object spr_DysponentDotacji_jst_ID, object spr_RodzajZadania_slo_ID)
        {
            // Unlike the overload above, this one dereferences okres without a null check.
            return PodajIDSprawozdania(stanSlownikaNaDzien, jst_ConstID, typ, okres.ID, spr_SymbolPozabud_slo_ID, spr_dz_ID, spr_roz_ID,
                 spr_AgrJednostki_slo_ID, spr_DysponentDotacji_jst_ID, spr_RodzajZadania_slo_ID, null, null);
        }
        
        /// <summary>
        /// Podaje identyfikator sprawozdania po podaniu typu jego, okresu i
        /// identyfikatora (identyfikatora jednostek, na którą wykonywane są czynności)
        /// </summary>
        /// <param name="stanSlownikaNaDzien">Stan słownika</param>
        /// <param name="jst_ConstID">Id obecnej jednostki</param>
        /// <param name="typ">Typ szukanego sprawozdania</param>
        /// <param name="okresID">Okres szukanego sprawozdania</param>
        /// <param name="spr_SymbolPozabud_slo_ID">Id symblu pozabudżetowego jednostki (Rb-ZN)</param>
        /// <param name="spr_dz_ID">Id działu jednostki (Rb-27ZN)</param>
        /// <param name="spr_roz_ID">Id rozdziału jednostki (Rb-27ZN)</param>
        /// <param name="spr_AgrJednostki_slo_ID">Id dysponenta dla danej jednostki skonsolidowanej(agregacja)</param>
        /// <param name="spr_DysponentDotacji_jst_ID">Id dysponenta dla sprawozdania Rb-DN</param>
        /// <param name="spr_RodzajZadania_slo_ID">Id rodzaju zadania dla sprawozdania Rb-DN</param>
        /// <param name="spr_SymbolJOP_slo_ID">Id symbolu jo-p</param>
        /// <param name="spr_Jednostkowe">flaga określająca, czy sprawozdanie ma być jednostkowe (true) lub skonsolidowane (false)</param>
        /// <returns></returns>
        public static object PodajIDSprawozdania(DateTime stanSlownikaNaDzien, Guid jst_ConstID, String typ, Guid okresID,
            object spr_SymbolPozabud_slo_ID, object spr_dz_ID, object spr_roz_ID,
            object spr_AgrJednostki_slo_ID, object spr_DysponentDotacji_jst_ID,
            object spr_RodzajZadania_slo_ID, object spr_SymbolJOP_slo_ID, object spr_Jednostkowe)
        {
            // The type code is resolved through the dictionary as of the given date, so the same
            // code can map to a different ID on another date.
            var typID = SlownikHelper.GetInstance(stanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.sprawozdania, typ).ID;

            return PodajIDSprawozdania(jst_ConstID, typID, okresID, spr_SymbolPozabud_slo_ID, spr_dz_ID, spr_roz_ID,
                spr_AgrJednostki_slo_ID, spr_DysponentDotacji_jst_ID, spr_RodzajZadania_slo_ID, spr_SymbolJOP_slo_ID, spr_Jednostkowe);
        }


        /// <summary>
        /// Podaje identyfikator sprawozdania
        /// </summary>
        /// <param name="jst_ConstID">Id obecnej jednostki</param>
        /// <param name="typID">Typ szukanego sprawozdania</param>
        /// <param name="okresID">Okres szukanego sprawozdania</param>
        /// <param name="spr_SymbolPozabud_slo_ID">Id symblu pozabudżetowego jednostki (Rb-ZN)</param>
        /// <param name="spr_dz_ID">Id działu jednostki (Rb-27ZN)</param>
        /// <param name="spr_roz_ID">Id rozdziału jednostki (Rb-27ZN)</param>
        /// <param name="spr_AgrJednostki_slo_ID">Id dysponenta dla danej jednostki skonsolidowanej(agregacja)</param>
        /// <param name="spr_DysponentDotacji_jst_ID">Id dysponenta dla sprawozdania Rb-DN</param>
        /// <param name="spr_RodzajZadania_slo_ID">Id rodzaju zadania dla sprawozdania Rb-DN</param>
        /// <param name="spr_SymbolJOP_slo_ID">Id symbolu jo-p</param>
        /// <param name="spr_Jednostkowe">flaga określająca, czy sprawozdanie ma być jednostkowe (true) lub skonsolidowane (false)</param>
        /// <returns></returns>
        public static object PodajIDSprawozdania(Guid jst_ConstID, Guid typID, Guid okresID, object spr_SymbolPozabud_slo_ID, object spr_dz_ID, object spr_roz_ID,
            object spr_AgrJednostki_slo_ID, object spr_DysponentDotacji_jst_ID,
            object spr_RodzajZadania_slo_ID, object spr_SymbolJOP_slo_ID, object spr_Jednostkowe)
        {
            DBSprawozdanie db = new DBSprawozdanie();
            return db.PodajIdSprawozdaniaWOkresie(jst_ConstID, okresID, typID, spr_SymbolPozabud_slo_ID, spr_dz_ID, spr_roz_ID,
                spr_AgrJednostki_slo_ID, spr_DysponentDotacji_jst_ID, spr_RodzajZadania_slo_ID, spr_SymbolJOP_slo_ID, spr_Jednostkowe);
        }


        #endregion

        /// <summary>
        /// Zwraca Sprawozdanie odpowiadajace warunkom
        /// </summary>
        /// <param name="StanNa">Stan na</param>
        /// <param name="id">Id</param>
        /// <param name="typ">Typ sprawozdania</param>
        /// <returns></returns>
        public static Sprawozdanie PodajKonkretneSprawozdanie(DateTime StanNa, Guid id, Guid typ)
        {
            return _dzialajNaSprawozdaniu(StanNa, id, typ, rodzajAkcji.Podaj);
        }

        /// <summary>
        /// Dostarcza jedno Sprawozdanie odpowiadajace warunkom
        /// </summary>
        /// <param name="StanNa">Stan na</param>
        /// <param name="id">Id</param>
        /// <param name="typ">Typ sprawozdania</param>
        /// <returns>Sprawozdanie wybrane z istniejących</returns>
        protected static Sprawozdanie _dzialajNaSprawozdaniu(DateTime StanNa, Guid id, Guid typ, rodzajAkcji akcja)
        {
            return _dzialajNaSprawozdaniu(StanNa, id, new SprawozdanieParameters(), typ, akcja);
        }

        /// <summary>
        /// Wykonuje podaną akcję na Sprawozdaniu odpowiadającym warunkom
        /// </summary>
        /// <param name="StanNa">Stan na</param>
        /// <param name="id">Id</param>
        /// <param name="sp">Parametry sprawozdania</param>
        /// <param name="typ">Typ sprawozdania</param>
        /// <param name="akcja">Rodzaj akcji</param>
        public static Sprawozdanie DzialajNaSprawozdaniu(DateTime StanNa, Guid id, SprawozdanieParameters sp, Guid typ, rodzajAkcji akcja)
        {
            return _dzialajNaSprawozdaniu(StanNa, id, sp, typ, akcja);
        }
        

    }
} 
