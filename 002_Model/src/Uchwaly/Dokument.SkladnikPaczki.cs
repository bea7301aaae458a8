/*
 * Handles a planning document's status changes, package exchange and verification. The status
 * manager's changing, changed and rejected events run through the handlers here. The changing
 * handler can cancel through e.Cancel, and the changed handler can reject through e.RejectChange,
 * after which the rejected handler restores Status. The package members write the document to XML,
 * read it back, name it, and store it after it is sent, received or recovered. For these stores
 * they detach the changed handler while a status is marked, and they use _zapisbezweryfikacji to
 * save without verification. Weryfikator is built on first access and registers each loaded
 * position table. Before each run of a WPF document, the budget document used for comparison is
 * refreshed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using DBWrapper.Uchwaly;
using Model.UchwalyWPF;
using Model.Common;
using System.Data;
using Model.Administracja;
using DBWrapper;
using DBWrapper.Raporty;
using VelletecTemplateEditor2;
using Model.Komunikacja;
using Model.Common.Serializer;
using Model.Charakterystyki;
using Model.MiejsceNaFormularz;
using TabelaOpisowa = DBWrapper.NameFactory.Common.TabelaOpisowa;
using Model.Uchwaly.PowiazanyRaport;
using Microsoft.Xades;


namespace Model.Uchwaly
{
    public partial class Dokument: Element, ISkladnikPaczkiKom, IObiektWeryfikowalny
    {
        /// <summary>
        /// True only for WPF-supercategory documents whose category code is "ZmianaWPF". Because
        /// &amp;&amp; short-circuits, Kategoria is cast to Guid only when CzyNadkategoriaWPF
        /// already holds.
        /// </summary>
        public bool CzyDokumentZmianaWPF
        {
            get
            {
                return CzyNadkategoriaWPF && (string)Model.Administracja.SlownikHelper.Instance.PodajPozycjeSlownika((Guid)this.Kategoria).Kod == "ZmianaWPF";
            }
        }

        /// <summary>
        /// The check is delegated to the database wrapper for this document's ID, so ID must hold a
        /// Guid when this is read.
        /// </summary>
        public bool CzyStatusPozwalaNaStworzenieSprostowania
        {
            get { return ((DBWrapper.Uchwaly.DBDokument)dbWrapper).CzyStatusPozwalaNaStworzenieSprostowania((Guid)ID); }
        }

        #region eventy stat

        /// <summary>
        /// Keeps Status and StatusAtrybut matching the manager's current feature, so later saves
        /// store what the manager shows.
        /// </summary>
        void _statusManager_AktualnaCechaChanged(object sender, EventArgs e)
        {
            Status = _statusManager.AktualnyCecha;
            StatusAtrybut = _statusManager.AtrybutAktualnejCechy;
        }

        /// <summary>
        /// Runs after a feature is marked or unmarked. The first block handles a newly marked
        /// status that carries ReadOnly when the previous one did not, which forces a save. The WPF
        /// block sends consent packages, and it runs whether or not the first block ran.
        /// </summary>
        void _statusManager_CechaChanged(object sender, CechaChangedEventArgs e)
        {
            #region odblokowanie
            if (e.Zaznaczanie && _statusManager.SprawdzAtrybut("ReadOnly") && !_statusManager.SprawdzAtrybut("ReadOnly", StatusManager.PoprzedniaCecha))
            {
                DomainDialog.Result r;
                // In silent mode the save is taken as accepted without asking.
                if (_cichaZmianaStatusu) r = DomainDialog.Result.Yes;
                else
                    r = onDomainDialog("Ustawienie tego status wymaga zapisania dokumentu. Czy chcesz zapisać dokument teraz?", DomainDialog.MessageType.question);
                // Declining sets RejectChange with a reason, and the manager then raises
                // ZmianaCechyRejected.
                if (r == DomainDialog.Result.No)
                {
                    e.RejectChange = true;
                    e.RejectionReason="Użytkownik odrzucił zapis dokumentu";
                    return;
                }
                // If either save fails, the status change is rejected. The status manager then
                // raises ZmianaCechyRejected, which restores Status from the manager and saves the
                // statuses again (the first save already stored the new one).
                if (!ZapiszDane())
                {
                    e.RejectChange = true;
                    e.RejectionReason="Zapisanie dokumentu nie powiodło się";
                    return;
                }
                // Status is copied only after the first save has succeeded. The second save then
                // writes the new status to storage, checked by the rules that depend on it, and the
                // attachments are reloaded to match the saved state.
                Status = _statusManager.AktualnyCecha;
                StatusAtrybut = _statusManager.AtrybutAktualnejCechy;
                if (!ZapiszDane())
                {
                    e.RejectChange = true;
                    e.RejectionReason="Zapisanie dokumentu nie powiodło się";
                    return;
                }
                ZaladujWszystkieZalaczniki();
            }
            #endregion

            // Only for WPF documents: marking "UdzielonoZgodyNaSprostowanie" builds a consent
            // package from this document and passes it to onZadanieSprostowaniaGenerated.
            // Unmarking that status sends nothing.
            if (CzyNadkategoriaWPF)
            {
                if (e.CechaUstawiana == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(Common.SubSystemFactory.Concrete.MakeKodSlownikaStatusowDokumentuWPF(), "UdzielonoZgodyNaSprostowanie") && e.Zaznaczanie)
                {
                    PaczkaKomunikacyjna paczka =
                        Common.SubSystemFactory.Concrete.MakeWysylkaHelper().PrzygotujZgodeNaSprostowanieDokumentuDoWysylki(this);
                    onZadanieSprostowaniaGenerated(paczka);
                }
            }
        }

        /// <summary>
        /// Runs before a feature changes and applies a series of gates. Most of them set e.Cancel
        /// and return. The verification gate and the outbox gate set Cancel without returning, so
        /// the checks after them still run and may still show dialogs. The closing warning only
        /// shows if nothing has cancelled.
        /// </summary>
        void _statusManager_CechaChanging(object sender, CechaChangingEventArgs e)
        {
            // If status verification fails, the change is cancelled before any dialog appears.
            e.Cancel = !WeryfikujStatusy();
            if (e.Cancel)
            {
                return;
            }
            //Możliwość zmiany statusu na "Udzielono zgody na sprostowanie" tylko od RokBudzetowy>=2017
            if (CzyNadkategoriaWPF
                && e.Zaznaczanie
                && e.CechaUstawiana == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(Common.SubSystemFactory.Concrete.MakeKodSlownikaStatusowDokumentuWPF(), "UdzielonoZgodyNaSprostowanie")
                && RokBudzetowy <= 2016)
            {
                onDomainDialog("Ustawienie tego statusu jest możliwe tylko dla dokumentów od roku 2017.", DomainDialog.MessageType.error);
                e.Cancel = true;
                return;
            }
            // For JO licences, a status marked as irreversible asks for confirmation. The dialog
            // is shown only when the earlier conditions hold, and it is shown even in silent mode.
            if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JO
                && _statusManager.SprawdzAtrybut2("Zaznaczenie jest nieodwracalne", e.CechaUstawiana)
                && e.Zaznaczanie
                && onDomainDialog("Ustawienie tego statusu jest nieodwracalne. Czy chcesz kontynuować?", DomainDialog.MessageType.question) == DomainDialog.Result.No)
            {
                e.Cancel = true;
                return;
            }

            #region ustawienie error 300
            // A status that needs verification runs the lazily built Weryfikator. The change is
            // cancelled while blocking errors remain. Silent mode skips the question but still
            // verifies.
            if (_statusManager.SprawdzAtrybut("WymaganaWeryfikacjaDokumentu", e.CechaUstawiana) && e.Zaznaczanie)
            {
                DomainDialog.Result r;
                if (_cichaZmianaStatusu) r = DomainDialog.Result.Yes;
                else
                    r = onDomainDialog("Ustawienie tego status wymaga przeprowadzenia weryfikacji. Czy chcesz zweryfikować dokument teraz?", DomainDialog.MessageType.question);
                if (r == DomainDialog.Result.No)
                { e.Cancel = true; return; }
                Weryfikator.Weryfikuj();
                e.Cancel = Weryfikator.PosiadaBlokujaceBledy;
                if (e.Cancel)
                    onDomainDialog("Dokument posiada błędy, które nie pozwalają na ustawienie tego statusu", DomainDialog.MessageType.warning);

            }
            #endregion


            #region skrzynka roboczo nadawcza
            // Unmarking a status that allows sending is refused while the document sits in a
            // working or outgoing box. Cancel is set here without a return.
            if (!e.Zaznaczanie && _statusManager.SprawdzAtrybut("UmozliwiaWyslanie", e.CechaUstawiana) && Komunikacja.Komunikacja.Instance.CzyJestSkladnikWRoboczejLubNadawczej(ID))
            {
                e.Cancel = true;
                onDomainDialog("Nie można odznaczyć tego statusu ponieważ dokument ten znajduje się w skrzynce roboczej lub nadawczej." + Environment.NewLine + " Jeśli chcesz odznaczyc ten status usuń ten dokument ze skrzynki nadawczej lub roboczej.", DomainDialog.MessageType.warning);
            }
            #endregion

            // Unlike the checks around it, this one passes no feature to SprawdzAtrybut. For JST
            // licences with electronic signatures, and not in silent mode, it informs the user.
            // For WPF documents whose repair-procedure legal basis code is not "0", it asks for
            // confirmation before going on.
            if (_statusManager.SprawdzAtrybut("UmozliwiaPodpisanie") && e.Zaznaczanie)
            {
                if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST)
                {
                    if (CzyObslugiwacPodpisElektroniczny && !_cichaZmianaStatusu)
                    {
                        onDomainDialog("Po ustawieniu tego statusu możesz dodać podpisy elektroniczne do dokumentu",DomainDialog.MessageType.information);
                        if (CzyNadkategoriaWPF && Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)this.PodstawaPrawnaProcNaprawczejWPF).Kod.ToString() != "0")
                            if (onDomainDialog("Podstawa prawna procedury naprawczej jaką objęta jest JST jest inna niż 'nie dotyczy'.\nCzy chcesz wysłać tak opisany dokument ?", DomainDialog.MessageType.question) == DomainDialog.Result.No)
                            {
                                e.Cancel = true;
                                return;
                            }
                    }
                }
            }

            //cofanie statusu z o wyodrebnioneDaneWPostaciXML i wczesniej
            if (_statusManager.SprawdzAtrybut("PosiadaWyodrebnioneDaneWPostaciXML", e.CechaUstawiana) && !e.Zaznaczanie && CzyObslugiwacPodpisElektroniczny)
            {
                List<Guid> podpisy = ((DBWrapper.Uchwaly.DBDokument)dbWrapper).PodajListeIdPodpisow(ID);
                if (podpisy.Count > 0)
                {
                    if (CzyNadkategoriaSymulacjaWPF)
                    {
                        onDomainDialog("Zmiana statusu nie jest możliwa gdy dokument symulacji jest podpisany.", DomainDialog.MessageType.warning);
                        e.Cancel = true;
                        return;
                    }

                    if (onDomainDialog("Dokument jest podpisany. Cofniecie tego statusu spowoduje usunięcie podpisu. Czy kontynuować?", DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
                    {
                        ((DBWrapper.Uchwaly.DBDokument)dbWrapper).UsunPodpisy((Guid)ID);
                        // The in-memory exported XML and signature list are cleared along with the
                        // database signatures, so neither describes signatures that no longer
                        // exist.
                        WyeksportowanyXml = null;
                        _listaPodpisow = null;
                        if (OdswiezPoUsunieciuPodpisow != null)
                            OdswiezPoUsunieciuPodpisow();
                    }
                    else e.Cancel = true;
                }
                else WyeksportowanyXml = null;
            }

            // This is a warning only and never cancels. It appears when a JST WPF document is
            // being marked "Zamkniety" and neither print flag, WPF nor PrzedsiewzieciaWPF, is set.
            if (!e.Cancel)
            {
                //Komunikat o braku wydruków eksportu dla zamykanego dokumentuWPF
                if (!_cichaZmianaStatusu      // czy jest to zwykła zmiana statusu (np. nie towarzysząca procedurze generowania wszystkich WPF z tabeli wszystkich dokumentów WPF)
                    && Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST                // czy licencja na JST
                    && CzyNadkategoriaWPF                       // czy dokument WPF
                    && Administracja.SlownikHelper.GetInstance().PodajKodPozycjiSlownika(e.CechaUstawiana) == "Zamkniety"  // czy wygasza
                    && e.Zaznaczanie
                    && !WydrukZalacznikowWpfStan("WPF")    // czy nie mają flag ustawionych na TAK
                    && !WydrukZalacznikowWpfStan("PrzedsiewzieciaWPF"))
                {
                    //uwaga o niewypelnionych flagach (maja wplyw na generowanie prawidlowych wydrukow eWPF i eWPF (PDF))
                    onDomainDialog("Niewypełniona sekcja 'Parametry wydruku dokumentu elektronicznego' (ma wpływ na generowanie prawidłowych wydruków eWPF i eWPF (PDF))!", DomainDialog.MessageType.warning);
                }
            }
        }

        /// <summary>
        /// Restores Status from the manager, which still holds the pre-change feature, and persists
        /// the manager's features. Then it shows the rejection reason passed in e.Reason.
        /// </summary>
        void _statusManager_ZmianaCechyRejected(object sender, ZmianaCechyRejectedEventArgs e)
        {
            Status = _statusManager.AktualnyCecha;
            StatusAtrybut = _statusManager.AtrybutAktualnejCechy;
            _statusManager.ZapiszCechy();
            onDomainDialog("Ustawienie statusu nie powiodło się" + Environment.NewLine + e.Reason, DomainDialog.MessageType.error);
        }

        #endregion

        #region ISkladnikPaczkiKom Members

        /// <summary>
        /// All attachments are loaded first, so the serializer writes their content along with the
        /// document.
        /// </summary>
        public void PobierzXml(System.Xml.XmlWriter xml)
        {
            ZaladujWszystkieZalaczniki();
            SerializatorDokument ser = new SerializatorDokument();
            ser.ZapiszXmlZObiektu(this, xml);
        }



        /// <summary>
        /// Does the same as PobierzXml, but produces the form used for signing. Any exception is
        /// passed on to the caller.
        /// </summary>
        public virtual void PobierzXmlDoPodpisania(System.Xml.XmlWriter xml)
        {
            try
            {
                ZaladujWszystkieZalaczniki();
                SerializatorDokument ser = new SerializatorDokument();
                ser.ZapiszXmlZObiektuDoPodpisania(this, xml);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }


        /// <summary>
        /// After the fields are deserialized, the category dictionary, available attachments, organ
        /// dictionary and status manager are rebuilt in that order. This keeps them consistent with
        /// the loaded values.
        /// </summary>
        public void WczytajZXml(System.Xml.XmlReader xml, int WersjaSkladnika)
        {
            SerializatorDokument.ZaladujObiektZXmla(this, xml);
            ustawSlownikKategorii();
            ustawDostepneZalaczniki();
            ustawSlownikOrganow();
            ustawStatusManager();
        }

        public string PobierzNazwe()
        {
            // A new document whose unit is still to be chosen on its screen (none or several of the
            // selected units qualify) is named without it.
            string nazwa = Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)Kategoria).Nazwa
                + " nr: " + Numer + " rok:" + RokBudzetowy.ToString();
            return Jednostka == null ? nazwa : nazwa + ", jednostka: " + Jednostka.Nazwa + " (" + Jednostka.KodGus + ")";
        }

        /// <summary>
        /// Returns an empty string when Kategoria is DBNull. Unlike PobierzNazwe, it reads
        /// Jednostka without a null check, for example "name nr: 12 W: 3 rok:year, jednostka: unit
        /// (code)".
        /// </summary>
        public string PobierzNazweZWersja()
        {
            if (this.Kategoria == DBNull.Value) return string.Empty;
            return Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)Kategoria).Nazwa
                + " nr: " + Numer + " W: " + Wersja  + " rok:" + RokBudzetowy.ToString() + ", jednostka: " + Jednostka.Nazwa + " (" + Jednostka.KodGus + ")";
        }

        /// <summary>
        /// Uses only the year and the unit. Jednostka must not be null.
        /// </summary>
        public string PobierzNazweOgolna()
        {
            return "rok:" + RokBudzetowy.ToString() + ", jednostka: " + Jednostka.Nazwa + " (" + Jednostka.KodGus + ")";
        }

        /// <summary>
        /// Has the same shape as PobierzNazweZWersja but without the unit, so it works when
        /// Jednostka is null. Kategoria must still hold a Guid.
        /// </summary>
        public string PobierzNazweBezJednostkiZWersja()
        {
            return Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)Kategoria).Nazwa
                + " nr: " + Numer + " (w:" + Wersja.ToString() + ")" + " rok:" + RokBudzetowy.ToString();
        }

        public string PobierzNazweKlasy()
        {
            return ToString();
        }

        /// <summary>
        /// Works on a fresh instance loaded by ID rather than on this object. CechaChanged is
        /// detached while the post-send status is marked, so the ReadOnly save and the
        /// consent-package reaction do not fire. The status is stamped with the send date, and the
        /// document is saved without verification and closed.
        /// </summary>
        public void WyslanoSkladnik(DateTime data, ArrayList odbiorcy, Type type = null)
        {
            Dokument doc = new Dokument((Guid)this.ID);
            doc.IgnoreRights = true;
            Common.SubSystemFactory.Concrete.MakeWysylkaHelper().UstawDateWyslaniaDokumentu(doc, null);
            doc.StatusManager.CechaChanged -= doc._statusManager_CechaChanged;
            doc.StatusManager.ZaznaczODanymAtrybucie("StatusUstwianyPoWysylce", data);
            doc.StatusManager.CechaChanged += doc._statusManager_CechaChanged;
            doc.ZapisBezWeryfikacji = true;
            doc.ZapiszDane();
            doc.Close();
            doc = null;
        }

        /// <summary>
        /// Branches on whether the document row already exists. For a new document, it stamps the
        /// send date, confirmation, signature info and defaults. It then marks the post-download
        /// status with CechaChanged detached and saves the layout if needed. Finally it saves
        /// without verification or attachment recalculation, and throws if that save fails. For an
        /// existing document, only the signatures and the Dotyczy link are updated.
        /// </summary>
        public object Przetworz(PrzetworzInfo info)
        {
            //JO
            if (!((DBWrapper.Uchwaly.DBDokument)dbWrapper).SprawdzCzyIstniejeDokument(this.ID))
            {
                Common.SubSystemFactory.Concrete.MakeDokumentHelper(this).UstawDateWyslaniaJST(info.DataWyslania);
                Common.SubSystemFactory.Concrete.MakeDokumentHelper(this).UstawPotwierdzenie();
                Common.SubSystemFactory.Concrete.MakeDokumentHelper(this).UstawInformacjeOPodpisie(info.PodpisInfo, PodpisyXAdES);
                Common.SubSystemFactory.Concrete.MakeDokumentHelper(this).UstawDomyslneDanePoPrzetworzeniu();
                _statusManager.CechaChanged -= _statusManager_CechaChanged;
                StatusManager.ZaznaczODanymAtrybucie("StatusUstawianyPoSciagnieciuZSerweraKomunikacyjnego");
                _statusManager.CechaChanged += _statusManager_CechaChanged;
                IgnoreRights = true;
             

                if (UkladDokumentu != null)
                {
                    bool zapiszUklad = true;
                    // An existing layout whose row is Detached is not saved again. Otherwise it is
                    // saved with rights ignored and weak validation, and both flags are reset
                    // afterwards.
                    if (UkladDokumentu.SprawdzCzyIstniejeUkladWBazie() && UkladDokumentu.Row.RowState == DataRowState.Detached)
                        zapiszUklad = false;
                    if (zapiszUklad)
                    {
                        UkladDokumentu.IgnoreRights = true;
                        UkladDokumentu.WeakValidation = true;
                        UkladDokumentu.ZapiszDane();
                        UkladDokumentu.WeakValidation = false;
                        UkladDokumentu.IgnoreRights = false;
                    }
                }
                // These flags stay set for the single ZapiszDane call below. Only the verification
                // flag is reset here afterwards.
                _zapisbezweryfikacji = true;
                _przeliczajzalaczniki = false;
                if (!this.ZapiszDane())
                    throw new Exception("Wystąpił błąd podczas zapisu dokumentu");
                _zapisbezweryfikacji = false;

                // Signatures are saved after the document row exists. The signed XML is created on
                // a freshly loaded instance only when none is stored yet; the one that came with
                // the package gives the texts of Tekst and Objasnienia (the package has only their IDs).
                if (PodpisyXAdES.Count > 0)
                {
                    ZapiszPodpisy(PodpisyXAdES, Guid.Empty, ID);
                    Dokument doc = new Dokument((Guid)this.ID);
                    if (doc.WyeksportowanyXml == null)
                        doc.CreateAndSaveXmlContent(true);
                    else
                        doc.ZapiszTekstyZWyeksportowanegoXml();
                    doc.Close();
                    doc = null;
                }
            }
            //CI
            else
            {
                //istniejacy dokument - sprawdzamy czy sa pridpisy w paczce
                if (PodpisyXAdES.Count > 0)
                {
                    //czyscimy wsystkie podpisy
                    new DBWrapper.Uchwaly.DBDokument().UsunPodpisy((Guid)ID);
                    ZapiszPodpisy(PodpisyXAdES, Guid.Empty, ID);
                }

                //plan WPF aktualizacja dotyczy - featureID:8624 
                if (CzyProjektZmianyWPF && Dotyczy_pl_ID != null)
                {
                    new DBWrapper.Uchwaly.DBDokument().UwzglednijDotyczy((Guid)ID, (Guid)Dotyczy_pl_ID);
                }
            }

            return null; //to nie ma znaczenia co się zwraca - na razie


        }

        /// <summary>
        /// Only CI licences change the status dates. Under other licences the call does nothing.
        /// </summary>
        public void UstawDatyStatusow(DateTime data)
        {
            if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.CI)
            {
                new DBWrapper.Administracja.DBCechaManager().UstawDatyStatusow((Guid)this.ID, data);
            }
        }

        /// <summary>
        /// Each field is copied only when the incoming value is present: not null and not DBNull
        /// for object fields, not null and not empty for string fields. An incoming empty value
        /// therefore never clears a value the document already has.
        /// </summary>
        public void UwzglednijUwagiRIO(DokumentUwagiRIO ur)
        {
            if (ur.DataWyslaniaJST != null && ur.DataWyslaniaJST!=DBNull.Value)
                DataWyslaniaJST = ur.DataWyslaniaJST;
            if (ur.PodpisaneElektronicznie != null && ur.PodpisaneElektronicznie!=DBNull.Value)
                PodpisaneElektronicznie = ur.PodpisaneElektronicznie;
            if (ur.PodpisWiazacyPrawnie != null && ur.PodpisWiazacyPrawnie!=DBNull.Value)
                PodpisWiazacyPrawnie = ur.PodpisWiazacyPrawnie;
            if (ur.DataRozstrzygniecia != null && ur.DataRozstrzygniecia!=DBNull.Value)
                DataRozstrzygniecia = (DateTime)ur.DataRozstrzygniecia;
            if (ur.NumerRozstrzygniecia != null && ur.NumerRozstrzygniecia != string.Empty)
                NumerRozstrzygniecia = ur.NumerRozstrzygniecia.ToString();
            if (ur.WSprawie != null && ur.WSprawie!=string.Empty)
                WSprawie = ur.WSprawie.ToString();
            if (ur.NumerKolejnyZRej != null && ur.NumerKolejnyZRej != string.Empty)
                NumerKolejnyZRej = ur.NumerKolejnyZRej.ToString();
            if (ur.DataPrzekKolegiantowi != null && ur.DataPrzekKolegiantowi!=DBNull.Value)
                DataPrzekKolegiantowi = (DateTime)ur.DataPrzekKolegiantowi;
            if (ur.KolegiantPodpisujacyOcene != null && ur.KolegiantPodpisujacyOcene!=string.Empty)
                KolegiantPodpisujacyOcene = ur.KolegiantPodpisujacyOcene.ToString();
            if (ur.DataWszczeciaPostepowania != null && ur.DataWszczeciaPostepowania!=DBNull.Value)
                DataWszczeciaPostepowania = (DateTime)ur.DataWszczeciaPostepowania;
            if (ur.NumerUchwalyKolegium != null && ur.NumerUchwalyKolegium !=string.Empty)
                NumerUchwalyKolegium = ur.NumerUchwalyKolegium.ToString();
            if (ur.WynikNadzoru != null && ur.WynikNadzoru != string.Empty)
                WynikNadzoru = ur.WynikNadzoru;
            if (ur.WynikOpiniowania != null && ur.WynikOpiniowania != string.Empty)
                WynikOpiniowania = ur.WynikOpiniowania;
        }

        /// <summary>
        /// Remarks are copied only when present, but the consent-received status is marked in every
        /// case. Here CechaChanged stays attached, so its reactions run.
        /// </summary>
        public void UwzglednijZgodeNaSprostowanie(ZgodaNaSprostowanie zs)
        {
            if (zs.Uwagi != null && zs.Uwagi != DBNull.Value)
                UwagaRIO = zs.Uwagi;
            StatusManager.ZaznaczODanymAtrybucie("StatusUstawianyPoOdbiorzeZgodySprostowaniaDokumentu");
        }

        public int PobierzWersje()
        {
            return 3;
        }

        /// <summary>
        /// Maps straight onto _zaladowanyZXml.
        /// </summary>
        public bool ZbudowanyZXmlWSkrzynce
        {
            get { return this._zaladowanyZXml; }
            set { this._zaladowanyZXml = value; }
        }

        public bool DostepnyPodglad { get { return false; } }

        /// <summary>
        /// A signed document's package carries only the IDs of Tekst and Objasnienia: their texts are taken from the
        /// stored signed XML and saved.
        /// </summary>
        private void ZapiszTekstyZWyeksportowanegoXml()
        {
            ImportXMLDokumentuZWyeksportowanyXml();
            Tekst?.ZapiszDane();
            Objasnienia?.ZapiszDane();
        }

        /// <summary>
        /// Any stored copy of the document is deleted first, and the received content is then saved
        /// again. The post-send status is marked with CechaChanged detached. The layout is saved
        /// only if it is missing from the database. Signatures are handled as in Przetworz, except
        /// that CreateAndSaveXmlContent gets false.
        /// </summary>
        public void OdzyskanoSkladnik(DateTime data, ArrayList odbiorcy)
        {
            if (((DBDokument)dbWrapper).SprawdzCzyIstniejeDokument(this.ID))
            {
                Usun((Guid)this.ID, true);
            }

            _statusManager.CechaChanged -= _statusManager_CechaChanged;
            StatusManager.ZaznaczODanymAtrybucie("StatusUstwianyPoWysylce", data);
            _statusManager.CechaChanged += _statusManager_CechaChanged;

            if (UkladDokumentu != null && !UkladDokumentu.SprawdzCzyIstniejeUkladWBazie())
            {
                UkladDokumentu.IgnoreRights = true;
                UkladDokumentu.WeakValidation = true;
                UkladDokumentu.ZapiszDane();
                UkladDokumentu.WeakValidation = false;
                UkladDokumentu.IgnoreRights = false;
            }
            IgnoreRights = true;
            Common.SubSystemFactory.Concrete.MakeDokumentHelper(this).UstawPotwierdzenie();
            Common.SubSystemFactory.Concrete.MakeWysylkaHelper().UstawDateWyslaniaDokumentu(this, null);
            _zapisbezweryfikacji = true;
            ZapiszDane();
            if (PodpisyXAdES.Count > 0)
            {
                ZapiszPodpisy(PodpisyXAdES, Guid.Empty, ID);
                Dokument doc = new Dokument((Guid)this.ID);
                if (doc.WyeksportowanyXml == null)
                    doc.CreateAndSaveXmlContent(false);
                else
                    doc.ZapiszTekstyZWyeksportowanegoXml();
                doc.Close();
                doc = null;
            }

            _zapisbezweryfikacji = false;
        }

        #endregion

        #region IObiektWeryfikowalny Members

        /// <summary>
        /// The WPF test comes first, then simulation, and every other document maps to
        /// "DokumentPlanistyczny".
        /// </summary>
        public Guid TypObiektuDoWeryfikacjiID
        {
            get
            {
                if (CzyNadkategoriaWPF)
                    return Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "DokumentWPF");

                if (CzyNadkategoriaSymulacjaWPF)
                    return Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "DokumentSymulacjiWPF");

                return Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "DokumentPlanistyczny");
            }
        }


        public bool WeryfikatorZaladowany { get { return _weryfikator != null; } }

        /// <summary>
        /// _weryfikator is assigned before RejestrujTabeleDlaWeryfikatora runs. That method calls
        /// back into this property, and without the assignment the getter would recurse. Handlers
        /// are hooked and WeryfikatorLoaded is raised before the table errors are applied.
        /// </summary>
        public Weryfikator Weryfikator
        {
            get
            {
                if (_weryfikator == null)
                {
                    _weryfikator = new Weryfikator(this);
                    RejestrujTabeleDlaWeryfikatora();
                    _weryfikator.PrzedWeryfikacja += _weryfikator_PrzedWeryfikacja;
                    _weryfikator.PrzedPierwszaWeryfikacja += _weryfikator_PrzedPierwszaWeryfikacja;
                    _weryfikator.Verifying += _weryfikator_Verifying;
                    if (WeryfikatorLoaded != null) WeryfikatorLoaded(this, EventArgs.Empty);
                    _weryfikator.UstawBledyWTabelach();
                }
                return _weryfikator;
            }
        }

        /// <summary>
        /// Maps progress reports onto the progress UI. A value of 0 starts it with the maximum, and
        /// a value equal to MaxValue stops it. With MaxValue 5, for example, reports 1 to 4 update
        /// it and 5 stops it. When MaxValue is 0, the first report only starts it, because the zero
        /// test comes first. In silent verification nothing is shown.
        /// </summary>
        private void _weryfikator_Verifying(object sender, ProgressEventArgs arg)
        {
            if (_cichaWeryfikacja)
                return;
            if (arg.CurrentValue == 0)
            {
                onProgressStart(arg.ActivityTitle, arg.MaxValue, true);
                onProgressChanged(0, arg.CurrentActivity);
                return;
            }
            if (arg.CurrentValue == arg.MaxValue)
            {
                onProgressStop();
                return;
            }
            onProgressChanged(arg.CurrentValue, arg.CurrentActivity);

        }


        /// <summary>
        /// Before each verification of a WPF document, the budget document it is checked against is
        /// refreshed without forcing a reload.
        /// </summary>
        void _weryfikator_PrzedWeryfikacja(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (CzyNadkategoriaWPF)
                ZaladujDokumentBudzetowyDoWeryfikacjiWPF(false);
        }        

        /// <summary>
        /// All attachments are loaded before the null checks below. The same column mapping is
        /// passed to every classification position table, while the WPF and simulation tables are
        /// registered without one. WPF, SymulacjaWPF and SymulacjaAnalizaWPF all register under the
        /// name "PozycjeWPF".
        /// </summary>
        private void RejestrujTabeleDlaWeryfikatora()
        {
            ZaladujWszystkieZalaczniki();
            BestiaColumnMappingCollection kolumny = new BestiaColumnMappingCollection();
            kolumny.Add("poz_dzial", "dzial", "poz_dz_ID,poz_Dzial");
            kolumny.Add("poz_rozdzial", "rozdzial", "poz_roz_ID,poz_Rozdzial");
            kolumny.Add("poz_paragraf", "paragraf", "poz_par_ID,poz_Paragraf");
            kolumny.Add(DBWrapper.NameFactory.uch_Pozycja.FinPar, "finpar", DBWrapper.NameFactory.uch_Pozycja.FinPar + "," + DBWrapper.NameFactory.uch_Pozycja.fp_ID);
            kolumny.Add("poz_Wartosc", "wartosc");

            if (PozycjeDochod != null) Weryfikator.RejestrujTabele(PozycjeDochod.TabelaPozycji, "Dochody", kolumny);
            if (PozycjeWydatek != null) Weryfikator.RejestrujTabele(PozycjeWydatek.TabelaPozycji, "Wydatki", kolumny);
            if (PozycjePlanZZDochod != null) Weryfikator.RejestrujTabele(PozycjePlanZZDochod.TabelaPozycji, "DochodyZZ", kolumny);
            if (PozycjePlanZZWydatek != null) Weryfikator.RejestrujTabele(PozycjePlanZZWydatek.TabelaPozycji, "WydatkiZZ", kolumny);
            if (PozycjePrzychod != null) Weryfikator.RejestrujTabele(PozycjePrzychod.TabelaPozycji, "Przychody", kolumny);
            if (PozycjeRozchod != null) Weryfikator.RejestrujTabele(PozycjeRozchod.TabelaPozycji, "Rozchody", kolumny);
            if (PozycjeWPI != null) Weryfikator.RejestrujTabele(PozycjeWPI.TabelaPozycji, "PozycjeWPI", kolumny);
            if (PozycjeWydatekInwestycyjny != null) Weryfikator.RejestrujTabele(PozycjeWydatekInwestycyjny.TabelaPozycji, "WydatkiInwestycyjne", kolumny);
            if (PozycjeWydatekUnijny != null) Weryfikator.RejestrujTabele(PozycjeWydatekUnijny.TabelaPozycji, "WydatkiUnijne", kolumny);
            string x = Tekst;
            x = Objasnienia;
            x = CzescRegulacyjna;
            x = PrognozaDlugu;            
            if (WPF != null) Weryfikator.RejestrujTabele((DataTable)((WPF)WPF).DetailDataTable, "PozycjeWPF");
            if (WPFPrzedsiewziecia != null)
            {
                Weryfikator.RejestrujTabele(((WPFPrzedsiewziecia)WPFPrzedsiewziecia).PozycjaPrzedsiewziecieTable, "PrzedsiewzieciaWPFPrzedsiewziecia");
                Weryfikator.RejestrujTabele(((WPFPrzedsiewziecia)WPFPrzedsiewziecia).PozycjaZadanieTable, "PrzedsiewzieciaWPFZadania");
            }
            if (SymulacjaWPF != null)
            {
                Weryfikator.RejestrujTabele((DataTable)((SymulacjaWPF)SymulacjaWPF).DetailWPFDataTable, "PozycjeWPF");
                Weryfikator.RejestrujTabele(((SymulacjaWPF)SymulacjaWPF).PozycjaPrzedsiewziecieTable, "PrzedsiewzieciaWPFPrzedsiewziecia");
                Weryfikator.RejestrujTabele(((SymulacjaWPF)SymulacjaWPF).PozycjaSymulacjiTable, "PrzedsiewzieciaWPFPozycjeSymulacji");
            }
            if (SymulacjaAnalizaWPF != null)
            {
                Weryfikator.RejestrujTabele((DataTable)((SymulacjaAnalizaWPF)SymulacjaAnalizaWPF).DetailWPFDataTable, "PozycjeWPF");
                Weryfikator.RejestrujTabele(((SymulacjaAnalizaWPF)SymulacjaAnalizaWPF).PozycjaPrzedsiewziecieTable, "PrzedsiewzieciaWPFPrzedsiewziecia");
                Weryfikator.RejestrujTabele((DataTable)((SymulacjaAnalizaWPF)SymulacjaAnalizaWPF).DetailSymulacjaOgolnaDataTable, "PozycjeSymulacjiOgolnej");
            }

            if (PozycjeGospodarstwoPomocnicze != null) Weryfikator.RejestrujTabele(PozycjeGospodarstwoPomocnicze.TabelaPozycji, "PozycjeGP", kolumny);
            if (PozycjeRachunekDochodowWlasnych != null) Weryfikator.RejestrujTabele(PozycjeRachunekDochodowWlasnych.TabelaPozycji, "PozycjeRDW", kolumny);
            if (PozycjeRachunekDochodowOswiatowych != null) Weryfikator.RejestrujTabele(PozycjeRachunekDochodowOswiatowych.TabelaPozycji, "PozycjeWRSJO", kolumny);
            if (PozycjeZakladBudzetowy != null) Weryfikator.RejestrujTabele(PozycjeZakladBudzetowy.TabelaPozycji, "PozycjeZB", kolumny);
            if (PozycjeFunduszCelowy != null) Weryfikator.RejestrujTabele(PozycjeFunduszCelowy.TabelaPozycji, "PozycjeFC", kolumny);
        }

        /// <summary>
        /// For a ProjektWPF type, this finds the latest "Projekt" planning document; for other
        /// types, the latest "Uchwala". The search uses the same unit, year and entry date. The
        /// cached document is kept when the found ID matches, cleared when none is found, and
        /// otherwise replaced. A replacement loads its revenue, expenditure, income and outgoing
        /// attachments.
        /// </summary>
        private void ZaladujDokumentBudzetowyDoWeryfikacjiWPF(bool bezwarunkowo)
        {
            Guid typDoWyszukania;
            if (Administracja.SlownikHelper.Instance.PodajPozycjeSlownika(Typ).Kod.Equals("ProjektWPF"))
                typDoWyszukania = Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.typyDokumentowPlanistycznych, "Projekt");
            else
                typDoWyszukania = Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.typyDokumentowPlanistycznych, "Uchwala");
            object o = new DBBudzet().PodajIdOstatniegoDokumentu((Guid)jstConstId, typDoWyszukania, RokBudzetowy,(DateTime) DataWejscia,true);
            if (_DokumentBudzetowyDoWeryfikacjiWPF != null && !bezwarunkowo && o != null && o.Equals(_DokumentBudzetowyDoWeryfikacjiWPF.ID)) return;

            if (o == null || o == DBNull.Value)
            {
                _DokumentBudzetowyDoWeryfikacjiWPF = null;
                return;
            }
            if (_DokumentBudzetowyDoWeryfikacjiWPF == null || _DokumentBudzetowyDoWeryfikacjiWPF.ID != (Guid)o)
            {
                _DokumentBudzetowyDoWeryfikacjiWPF = new Dokument((Guid)o);
                _DokumentBudzetowyDoWeryfikacjiWPF.ZaladujZalacznik("Przychody", true);
                _DokumentBudzetowyDoWeryfikacjiWPF.ZaladujZalacznik("Rozchody", true);                
                _DokumentBudzetowyDoWeryfikacjiWPF.ZaladujZalacznik("Dochody", true);
                _DokumentBudzetowyDoWeryfikacjiWPF.ZaladujZalacznik("Wydatki", true);

            }
        }
        #endregion


    }
}
