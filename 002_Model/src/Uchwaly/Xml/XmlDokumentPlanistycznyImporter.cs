/*
 * Reads a planning document from an XML file into the domain Dokument and saves it. The file is
 * parsed, validated against the schema and its version checked. The header step then fixes
 * category, dates, number, deciding body and issuing unit, asking the user through dialogs when
 * the file clashes with stored data or the working context. Each attachment present in the file is
 * then rebuilt and loaded. Failures are raised as XmlDokumentPlanistycznyException and turned into
 * a false result by Importuj, which saves only when every step passed. The header step can also
 * stop the import so a missing attachment layout can be defined, which it signals through
 * tworzenieUkladu.
 */
using System;
using System.Data;
using System.Xml;
using Model.Administracja;
using Model.Common;
using Model.Uchwaly.Xml.DokumentPlanistyczny;

namespace Model.Uchwaly.Xml
{
    internal class XmlDokumentPlanistycznyImporter : XmlDokumentPlanistycznyBase
    {
        //dla użytkownika tworzącego dokument możliwość ewentualnego utworzenia układu zgodnego z dokumentem
        public bool tworzenieUkladu;

        /// <summary>
        /// When true, the unit is taken from the single selected unit of dictionary type JP instead
        /// of from the file's Jednostka element.
        /// </summary>
        public bool TrybTylkoInnaPlanistyczna { get; internal set; }

        public XmlDokumentPlanistycznyImporter(Dokument dokument)
            : base(dokument)
        {
        }

        /// <summary>
        /// Returns false when any check fails, the user cancels, the attachment layout has to be
        /// defined first, or the document's save is refused; true only once it is saved.
        /// </summary>
        public bool Importuj(string nazwaPliku)
        {
            // The logger is created here only when the caller did not supply one, and in that case
            // it is finished here on each return path.
            if (!OuterLogger)
            {
                Logger = Dokument.UruchomLoggera();
            }

            try
            {
                SprawdzUklad(true);
                // A false result from ImportujDane is not an error: it comes only from the layout
                // prompt in the header step, and nothing is saved.
                if (!ImportujDane(nazwaPliku))
                {
                    if (!OuterLogger)
                    {
                        Logger.FinishLogging();
                    }
                    return false;
                }
            }
            catch (XmlDokumentPlanistycznyException ex)
            {
                Logger.LogEvent(LogEventType.criticalError, ex.Message);
                Logger.LogEvent(LogEventType.criticalError, "Operacja zakończyła się nieprawidłowo.");
                if (!OuterLogger)
                {
                    Logger.FinishLogging();
                }
                return false;
            }


            //obsługa rekordu Wersja
            if (Dokument.Wersja.ToString() == string.Empty)
            {
                Dokument.Wersja = 0;
            }

            //jeżeli ConstID nie jest ustawione, to ustawiam na ID
            if (Dokument.ConstID == DBNull.Value)
            {
                Dokument.ConstID = Dokument.ID;
            }

            // Saving happens only after every check and every user confirmation has passed; its
            // result is the import's.
            bool zapisano = Dokument.ZapiszDane();
            Logger.LogEvent(zapisano ? LogEventType.success : LogEventType.criticalError,
                zapisano ? "Operacja zakończyła się prawidłowo." : "Operacja zakończyła się nieprawidłowo.");

            if (!OuterLogger)
            {
                Logger.FinishLogging();
            }
            return zapisano;
        }

        public bool SprawdzUklad(bool cicho)
        {
            return cicho;
        }

        /// <summary>
        /// Ładowanie danych z plliku xml do naglowka i składowych dokumentu
        /// </summary>
        private bool ImportujDane(string nazwaPliku)
        {
            // Order matters. The schema check needs the loaded DOM, and the version check runs on
            // the validated root. Attachments are read only after the header has fixed the
            // category and the unit they depend on.
            var dokumentXML = new XmlDokumentPlanistycznyDokument();

            var root = WczytajPlik(dokumentXML, nazwaPliku);
            SprawdzZgodnoscZeSchematem(dokumentXML);
            SprawdzZgodnoscZWersjaSchematu(root);
            // A false header result returns before any attachment is read.
            if (!ImportujDaneNaglowka(root.Dokument)) return false;

            ImportujDaneZalacznikow(root.Dokument);

            return true;
        }

        /// <summary>
        /// Wczytanie pliku i przygotowanie go do kolejnych operacji
        /// </summary>
        private XmlDokumentPlanistyczny2 WczytajPlik(XmlDokumentPlanistycznyDokument dokumentXML, string nazwaPliku)
        {
            // Only malformed XML is caught here. It is logged in detail and replaced by the domain
            // exception, so Importuj reports it as a failed import.
            try
            {
                var root = new XmlDokumentPlanistyczny2(dokumentXML.Load(nazwaPliku));
                Logger.LogEvent(LogEventType.success, "Plik posiada prawidłową strukturę XML.");
                return root;
            }
            catch (XmlException ex)
            {
                Logger.LogEvent(LogEventType.criticalError, ex.Message);
                throw new XmlDokumentPlanistycznyException("Plik nie posiada prawidłowej struktury XML.");
            }
        }

        /// <summary>
        /// Wyświetlenie informacji o pliku
        /// </summary>
        private void WyswietlInformacjeOPliku(XmlDokumentPlanistyczny2 root)
        {
        }

        /// <summary>
        /// Sprawdzanie zgodności wersji schematu
        /// </summary>
        private void SprawdzZgodnoscZWersjaSchematu(XmlDokumentPlanistyczny2 root)
        {
            // A missing version element and a different version are separate errors; the value
            // must equal WersjaSchematu.
            if (!root.Wersja_CzyIstnieje())
            {
                throw new XmlDokumentPlanistycznyException("W plik wykryto brak wersji schematu");
            }

            if (root.Wersja.Value != WersjaSchematu)
            {
                throw new XmlDokumentPlanistycznyException("Wersja schematu jest inna niż oczekiwana");
            }

            Logger.LogEvent(LogEventType.success, "Wersja schematu jest prawidłowa.");
        }

        /// <summary>
        /// Import danych nagłówka
        /// </summary>
        /// <param name="root">Odniesienie do głównego węzła</param>
        private bool ImportujDaneNaglowka(XmlDokument root)
        {
            Logger.LogEvent(LogEventType.info, "Import nagłówka");

            #region sprawdzic poprawnosc kategorii
            // Header and category are mandatory. Typ is optional, but when present its code must
            // map to the same dictionary entry as the document's own Typ.
            if (!root.Naglowek_CzyIstnieje())
            {
                throw new XmlDokumentPlanistycznyException("Brak informacji o nagłówku pliku");
            }

            if (!root.Naglowek.Kategoria_CzyIstnieje())
            {
                throw new XmlDokumentPlanistycznyException("Brak informacji o kategorii dokumentu");
            }

            if (root.Naglowek.Typ_CzyIstnieje())
            {
                var idTypuZGlownegoWidoku = SlownikHelper.GetInstance(StanSlownikaNaDzien)
                    .PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych,
                        root.Naglowek.Typ.myValue);

                if (idTypuZGlownegoWidoku != Dokument.Typ)
                {
                    throw new XmlDokumentPlanistycznyException("Nie możesz zaimportować dokumentu: " +
                                                                root.Naglowek.Typ.myValue +
                                                                " do tego katalogu");
                }
            }


            // The file's category code is mapped to a Guid, which must be among the IDs in
            // Dokument.SloKategorie. The DataView is sorted by the ID column because FindRows
            // searches on the sort key.
            var idKategoriiFormularza = SlownikHelper.GetInstance(StanSlownikaNaDzien)
                .PodajGuidPozycjiSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych,
                    root.Naglowek.Kategoria.myValue);

            var dvKategorieDostepnychDokumentow =
                new DataView(Dokument.SloKategorie.Table) { Sort = DBWrapper.NameFactory.ad_Slownik.ID };

            var znalezioneIDKategoriiFormularza =
                dvKategorieDostepnychDokumentow.FindRows(idKategoriiFormularza).Length;

            if (znalezioneIDKategoriiFormularza == 0)
            {
                throw new XmlDokumentPlanistycznyException("Nie możesz zaimportować dokumentu: " + root.Naglowek.Kategoria.myValue +
                                                           " do tego katalogu");
            }

            // The category is assigned only after it has been accepted.
            Dokument.Kategoria = idKategoriiFormularza;
            #endregion


            // When the document requires a layout and has none, one is obtained for this licence,
            // year and type. If the layout it ends up with is still new, the user is asked whether
            // to define it now.
            if (Dokument.UkladDokumentu == null && Dokument.CzyWymaganaDefinicjaUkladuDokumentu)
            {
                Dokument.UkladDokumentu = SubSystemFactory.Concrete.MakeUkladDokumentowPlanistycznych(
                    Licencja.Instance.ConstID, Dokument.RokBudzetowy, Dokument.Typ,true);
            }

            if (Dokument.CzyWymaganaDefinicjaUkladuDokumentu && Dokument.UkladDokumentu.IsNew)
            {
                // Both answers end the header step with false, so Importuj saves nothing. On Yes a
                // layout is made again with the last argument false and handed out through
                // OnObiektWystrzelony, and tworzenieUkladu marks this path.
                if (onDomainDialog(
                    "Dla tego roku i zaznaczonej jednostki nie został jeszcze zdefiniowany układ załączników." + Environment.NewLine + "Czy chcesz to zrobić teraz?"
                    , DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
                {
                    tworzenieUkladu = true;
                    Dokument.UkladDokumentu = SubSystemFactory.Concrete.MakeUkladDokumentowPlanistycznych(
                        Licencja.Instance.ConstID, Dokument.RokBudzetowy, Dokument.Typ, false);
                    OnObiektWystrzelony(Dokument.UkladDokumentu);
                    return false;
                }
                tworzenieUkladu = false;
                return false;
            }
            else
            {
                tworzenieUkladu = false;
            }


            // Dates are parsed with XmlConvert, so they are read in XML schema form whatever the
            // current culture. Elements missing from the file leave the document's values
            // unchanged.
            if (root.Naglowek.DataWejscia_CzyIstnieje())
            {
                Dokument.DataWejscia = XmlConvert.ToDateTime(root.Naglowek.DataWejscia.ToString());
            }

            if (root.Naglowek.DataPodjecia_CzyIstnieje())
            {
                Dokument.DataPodjecia = XmlConvert.ToDateTime(root.Naglowek.DataPodjecia.ToString());
            }

            if (root.Naglowek.Numer_CzyIstnieje())
            {
                Dokument.Numer = root.Naglowek.Numer.ToString();
            }

            // The duplicate check uses the number just read, or the document's previous number if
            // the file has none. Any answer but Yes aborts the import.
            if (SprawdzCzyDokIstnieje(Dokument.RokBudzetowy, Dokument.Typ, (Guid)Dokument.Kategoria, Dokument.Numer))
            {
                var nazwaKategoriiDokumentu =
                    SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)Dokument.Kategoria).Nazwa;

                var czyKontynuowac=string.Format("W systemie istnieje już '{1}' o numerze: '{0}'{2}Czy kontynuować ?",Dokument.Numer, nazwaKategoriiDokumentu,Environment.NewLine);

                DomainDialog.Result odpowiedzNaCzyKontynuowac =
                    onDomainDialog(czyKontynuowac, DomainDialog.MessageType.question);

                if (odpowiedzNaCzyKontynuowac != DomainDialog.Result.Yes)
                {
                    throw new XmlDokumentPlanistycznyException("Import przerwano.");
                }
            }


            // The deciding body from the file is applied only if the document has none yet and its
            // code is found in the organy dictionary; otherwise it is left as it is.
            if (root.Naglowek.OrganPodejmujacy_CzyIstnieje() && Dokument.OrganPodejmujacy == null)
            {
                var organPodejmujacyDokumentu = SlownikHelper.GetInstance(StanSlownikaNaDzien)
                    .PodajPozycjeSlownika(SlownikHelper.Kod.organy, root.Naglowek.OrganPodejmujacy.myValue);
                if (organPodejmujacyDokumentu != null)
                {
                    Dokument.OrganPodejmujacy = organPodejmujacyDokumentu.ID;
                }
            }

            // In this mode exactly one selected unit of type JP must exist. Its ConstID becomes
            // jstConstId, and the user must answer Yes, since No or Cancel aborts. If the JP entry
            // is absent from the dictionary, an empty list is passed to the selector.
            if (TrybTylkoInnaPlanistyczna) 
            {
                var listaTypowJednostek = new System.Collections.ArrayList();
                listaTypowJednostek.Clear();

                var idTypuJednostki = SlownikHelper.GetInstance(Dokument.StanSlownikaNaDzien)
                    .PodajPozycjeSlownika(SlownikHelper.Kod.typyJst,"JP");
                
                if (idTypuJednostki != null)
                {
                    listaTypowJednostek.Add(idTypuJednostki.ID);
                }

                var widokDlaTypowOdkd = jstSelector.GetInstance().PodajZaznaczone(listaTypowJednostek);

                if(widokDlaTypowOdkd.Count != 1)
                {
                    var komunikatWyjatku = "Niejednoznaczna identyfikacja jednostki typu 'inna (wyłącznie planistyczna)' w oknie kontekstowym lub brak jednostki, dla której można wczytać wybrany dokument.";
                    throw new XmlDokumentPlanistycznyException(komunikatWyjatku);
                }

                Dokument.jstConstId = new Guid(widokDlaTypowOdkd[0][DBWrapper.NameFactory.ad_Jednostka.ConstID].ToString());

                // Dokument.Jednostka is checked only after jstConstId has been set from the
                // selection above.
                if (Dokument.Jednostka == null || Dokument.Jednostka.Row == null)
                {
                    string komunikatWyjatku =
                        "Niejednoznaczna identyfikacja jednostki w oknie kontekstowym lub brak jednostki, dla której można wczytać wybrany dokument.";
                    throw new XmlDokumentPlanistycznyException(komunikatWyjatku);
                }
                string komunikat = "Dokument zostanie wczytany dla jednostki: " + Environment.NewLine +
                                    Dokument.Jednostka.Nazwa + ", kod: " + Dokument.Jednostka.KodGus +
                                    Environment.NewLine +
                                    "Czy chcesz kontynuować?";

                var msg = new DomainDialogEventArgs(komunikat, "Pytanie", DomainDialog.PossibleInput.YesNoCancel, DomainDialog.Icon.Exclamation);
                msg.DomainDialog.DialogIcon = DomainDialog.Icon.Exclamation;
                msg.DomainDialog.Caption = "Pytanie";
                onDomainDialog(this, msg);

                if (msg.DomainDialog.DialogResult != DomainDialog.Result.Yes)
                {
                    string komunikatWyjatku =
                        "Operacja przerwana przez użytkownika";
                    throw new XmlDokumentPlanistycznyException(komunikatWyjatku);
                }
            }

            #region sprawdzenie poprawności jednostki

            if (!TrybTylkoInnaPlanistyczna)
            {
                if (!root.Naglowek.Jednostka_CzyIstnieje())
                {
                    throw new XmlDokumentPlanistycznyException("Brak informacji o jednostce");
                }

                Model.Uchwaly.Xml.DokumentPlanistyczny.Xmlt_Jednostka nodeJednostka =
                    root.Naglowek.Jednostka_Podaj();

                string kodTerytorialnyJst = ""; //jeżeli jest gminą
                // && binds tighter than ||, so the code is built when WK and PK both exist or when
                // GK exists; otherwise it stays empty. For example, WK "12", PK "34" and GK "56"
                // give "123456", which is later compared with the first six characters of the
                // unit's KodGus.
                if (nodeJednostka.WK_CzyIstnieje() && nodeJednostka.PK_CzyIstnieje() ||
                    nodeJednostka.GK_CzyIstnieje())
                {
                    kodTerytorialnyJst = nodeJednostka.WK.ToString() + nodeJednostka.PK.ToString() +
                                            nodeJednostka.GK.ToString();
                }

                var typJednostkiZDokumentu = nodeJednostka.Typ.ToString();
                // Only the listed type codes are accepted; any other value aborts the import.
                if (typJednostkiZDokumentu != "G" && typJednostkiZDokumentu != "M" &&
                    typJednostkiZDokumentu != "P" &&
                    typJednostkiZDokumentu != "W" && // powiat i województwo
                    typJednostkiZDokumentu != "JB" &&
                    typJednostkiZDokumentu != "ORG" &&
                    typJednostkiZDokumentu != "JP")
                {
                    throw new XmlDokumentPlanistycznyException("Nieprawidlowy typ jednostki");
                }

                // A non-blank ID from the file replaces jstConstId before the unit is resolved and
                // compared below.
                if (nodeJednostka.ID_CzyIstnieje() && nodeJednostka.ID.ToString().Trim() != string.Empty)
                {
                    Dokument.jstConstId = new Guid(nodeJednostka.ID.ToString());
                }

                if (Dokument.Jednostka == null || Dokument.Jednostka.Row == null)
                {
                    string komunikatWyjatku =
                        "Niejednoznaczna identyfikacja jednostki w oknie kontekstowym lub brak jednostki, dla której można wczytać wybrany dokument.";
                    throw new XmlDokumentPlanistycznyException(komunikatWyjatku);
                }

                // Substring(0, 6) expects KodGus to have at least six characters. When the codes
                // match the user is only asked to confirm, and any answer but Yes aborts.
                if (Dokument.Jednostka.KodGus != null &&
                    kodTerytorialnyJst == Dokument.Jednostka.KodGus.Substring(0, 6))
                {
                    Logger.LogEvent(LogEventType.success, "Jednostka została poprawnie zidentyfikowana");
                    string komunikat = "Plik został wygenerowany dla jednostki: " +
                                    (nodeJednostka.Nazwa_CzyIstnieje()
                                            ? nodeJednostka.Nazwa.ToString()
                                            : " (nieznana) ") + ", kod: " + kodTerytorialnyJst + Environment.NewLine +
                                    "Czy chcesz dokonać importu tego dokumentu ?";

                    var msg = new DomainDialogEventArgs(komunikat, "Pytanie", DomainDialog.PossibleInput.YesNoCancel, DomainDialog.Icon.Exclamation);
                    msg.DomainDialog.DialogIcon = DomainDialog.Icon.Exclamation;
                    msg.DomainDialog.Caption = "Pytanie";
                    onDomainDialog(this, msg);

                    if (msg.DomainDialog.DialogResult != DomainDialog.Result.Yes)
                    {
                        string komunikatWyjatku =
                            "Operacja przerwana przez użytkownika";
                        throw new XmlDokumentPlanistycznyException(komunikatWyjatku);
                    }
                }
                else
                {
                    //jeżeli jednostka z pliku jest inna, niż aktualnie pracujemy => 0 lub więcej niż 1 wynik
                    Jednostka jednostkaZPliku = jstSelector.GetInstance().PodajJednostke(kodTerytorialnyJst,
                        Dokument.StanSlownikaNaDzien);

                    if (jednostkaZPliku != null)
                    {
                        Logger.LogEvent(LogEventType.warning,
                            "Jednostka jest inna, niż jednostka w kontekście której pracujesz");
                        string komunikat = "Plik został wygenerowany dla jednostki: " +
                                            (nodeJednostka.Nazwa_CzyIstnieje()
                                                ? nodeJednostka.Nazwa.ToString()
                                                : " (nieznana) ") + ", kod: " + kodTerytorialnyJst +
                                            Environment.NewLine +
                                            "Aktualnie pracujesz w kontekście jednostki: " + Dokument.Jednostka.Nazwa +
                                            ", kod: " +
                                            Dokument.Jednostka.KodGus + Environment.NewLine +
                                            "Kliknij Tak aby wczytać dokument dla jednostki dla której dokument był wygenerowany, "
                                            +
                                            Environment.NewLine +
                                            "Kliknij Nie aby wczytać dokument dla jednostki w konteście której pracujesz" +
                                            Environment.NewLine +
                                            "Kliknij Anuluj aby przerwać operację" + Environment.NewLine +
                                            Environment.NewLine +
                                            "Czy chcesz wczytać dokument dla jednostki, " +
                                            "dla której został wygenerowany?";

                        var msg = new DomainDialogEventArgs(komunikat, "Pytanie", DomainDialog.PossibleInput.YesNoCancel, DomainDialog.Icon.Exclamation);
                        msg.DomainDialog.DialogIcon = DomainDialog.Icon.Exclamation;
                        msg.DomainDialog.Caption = "Pytanie";
                        onDomainDialog(this, msg);

                        if (msg.DomainDialog.DialogResult == DomainDialog.Result.Cancel)
                        {
                            string komunikatWyjatku =
                                "Operacja przerwana przez użytkownika";
                            throw new XmlDokumentPlanistycznyException(komunikatWyjatku);
                        }

                        // On No, jstConstId keeps its earlier value, which may already come from
                        // the file's ID element.
                        if (msg.DomainDialog.DialogResult == DomainDialog.Result.Yes)
                        {
                            Dokument.jstConstId = jednostkaZPliku.ConstID;
                        }

                    }
                    else
                    {
                        string komunikat = "Plik został wygenerowany dla jednostki: " +
                                            (nodeJednostka.Nazwa_CzyIstnieje()
                                                ? nodeJednostka.Nazwa.ToString()
                                                : " (nieznana) ") + ", kod: " + kodTerytorialnyJst +
                                            ", która nie jest obsługiwana" + Environment.NewLine +
                                            "Czy chcesz wczytać dokument dla jednostki," +
                                            " w kontekście której pracujesz (" + Dokument.Jednostka.Nazwa +
                                            ", kod: " +
                                            Dokument.Jednostka.KodGus + ")?";

                        // For an unknown unit only No aborts; any other result continues with the
                        // current unit.
                        DomainDialog.Result odpowiedzNaCzyKontynuowac =
                            onDomainDialog(komunikat, DomainDialog.MessageType.alert);

                        if (odpowiedzNaCzyKontynuowac == DomainDialog.Result.No)
                        {
                            string komunikatWyjatku = "Operacja przerwana przez użytkownika";
                            throw new XmlDokumentPlanistycznyException(komunikatWyjatku);
                        }

                    }
                }
            }
            #endregion

            Logger.LogEvent(LogEventType.success, "Import informacji o nagłówku dokumentu zakończony z wynikiem pozytywnym");

            // Kolejnosc becomes one more than the highest stored for this unit, year and type, so
            // a highest of 4 gives 5. DataWejscia is cast to DateTime, so it must hold a date by
            // now.
            Dokument.Kolejnosc = PodajMaksymalnaKolejnosc((Guid) Dokument.jstConstId, Dokument.RokBudzetowy, Dokument.Typ,
                                                          (DateTime) Dokument.DataWejscia)+1;

            return true;
        }

        /// <summary>
        /// Import danych załączników
        /// </summary>
        /// <param name="root">Odniesienie do głównego węzła</param>
        private void ImportujDaneZalacznikow(XmlDokument root)
        {
            // A file without an attachments node imports none. Otherwise Dochody, Wydatki and
            // Tekst are imported in that fixed order, each only if present.
            if (!root.Zalaczniki_CzyIstnieje()) return;
            Logger.LogEvent(LogEventType.info, "Wczytywanie załączników");

            if (root.Zalaczniki.Dochody_CzyIstnieje()) ImportujZalacznik(root, "Dochody");
            if (root.Zalaczniki.Wydatki_CzyIstnieje()) ImportujZalacznik(root, "Wydatki");
            if (root.Zalaczniki.Tekst_CzyIstnieje()) ImportujZalacznik(root, "Tekst");
            Logger.LogEvent(LogEventType.success, "Import informacji o załącznikach dokumentu zakończony z wynikiem pozytywnym");
        }

        /// <summary>
        /// Podpowiedź do załącznika, na podstawie widoczności sprawdza uprawnienia
        /// </summary>
        private void ImportujZalacznik(XmlDokument root, string nazwa)
        {
            // The name is looked up in the attachments dictionary, and an unknown name is skipped
            // without a log entry.
            var pozycja = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, nazwa);
            if (pozycja != null)
            {
                // The entry's bit value is added to the document's Zalaczniki value, and a fresh
                // attachment replaces any entry already stored under the same Kod.
                Dokument.Zalaczniki += pozycja.WartoscBitowa;
                Dokument.KolekcjaZalacznikow[pozycja.Kod.ToString()] = Zalacznik.MakeConcrete(Dokument, pozycja.ID);
                Logger.LogEvent(LogEventType.info, "Wczytywanie załącznika: " + pozycja.Nazwa);

                // Each attachment goes through the same order: the header reference is set, the
                // consistency check runs against the file's Zalaczniki node for this unit,
                // dictionaries are loaded for Pozycje, and then the data is imported.
                Dokument.KolekcjaZalacznikow[pozycja.Kod.ToString()].NaglowekXml = root.Naglowek;

                Dokument.KolekcjaZalacznikow[pozycja.Kod.ToString()].SprawdzenieZgodnosciZadanXML(root.Zalaczniki, Logger, new Guid(Dokument.jstConstId.ToString()));
                
                if (Dokument.KolekcjaZalacznikow[pozycja.Kod.ToString()] is Pozycje)
                {
                    //z xml nie są ładowane uzasadnienia zmian, a w efekcie slownik nie jest inicjalizowany przy importach z poprzednich wersji
                    ((Pozycje)Dokument.KolekcjaZalacznikow[pozycja.Kod.ToString()]).ZaladujSlowniki();
                }
                
                //załadowanie danych do załącznika
                Dokument.KolekcjaZalacznikow[pozycja.Kod.ToString()].ImportXML(root.Zalaczniki, Logger);
                Logger.LogEvent(LogEventType.success, "Załącznik: " + pozycja.Nazwa + " został wczytany prawidłowo");

            }
        }

        private bool SprawdzCzyDokIstnieje(int rok, Guid typ, Guid kategoria, string nr)
        {
            // True when any stored document has this year, type, category and number.
            var dt = new DBWrapper.Uchwaly.DBDokument().PodajListeDokumentow(rok, typ, kategoria, nr);
            return dt.Rows.Count > 0;
        }

        /// <summary>
        /// Returns the highest Kolejnosc that DBDokument finds for the three named parameters typ,
        /// jstConstID and rok.
        /// </summary>
        private int PodajMaksymalnaKolejnosc(Guid jstConstId, int rokBudzetowy, Guid typ, DateTime dataWejscia)
        {
            var parametry = new Velletec.Library.DbWrapper.SimpleParameterCollection();
            parametry.Add(new Velletec.Library.DbWrapper.SimpleParameter("typ", typ));
            parametry.Add(new Velletec.Library.DbWrapper.SimpleParameter("jstConstID", jstConstId));
            parametry.Add(new Velletec.Library.DbWrapper.SimpleParameter("rok", rokBudzetowy));

            return new DBWrapper.Uchwaly.DBDokument().PodajMaksymalnaKolejnosc(parametry);
        }
    }
}
