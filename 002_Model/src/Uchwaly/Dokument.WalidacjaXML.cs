/*
 * Handles a document's XML form: it verifies XAdES signatures, exports and imports through
 * dedicated exporter and importer objects, creates a correction (next-version copy), and checks
 * stored data against the XML. The correction and consistency-check paths both rebuild a fresh
 * Dokument from the stored WyeksportowanyXml bytes through ImportXMLDokumentuZWyeksportowanyXml,
 * then copy from it or compare against it. The user is informed or asked through onDomainDialog,
 * while optional Logger instances collect progress messages; when a caller supplies a logger, the
 * import and export dialogs are suppressed. Further checks use the database, the licence type and
 * dictionary helpers to validate dates, the status of the previous document and the variants of
 * the average.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Model.Administracja;
using Model.Common;
using Model.EF;
using Model.Uchwaly.Xml;

namespace Model.Uchwaly
{
    public partial class Dokument : Element, ISkladnikPaczkiKom, IObiektWeryfikowalny
    {
        #region Metody prywatne

        /// <summary>
        /// Checks the signatures one by one on the passed dokument, which need not be this
        /// instance, and returns false at the first one whose Poprawny flag is false. A correct but
        /// non-qualified signature only logs a warning and does not fail. An empty list returns
        /// true and leaves the document untouched.
        /// </summary>
        public bool WeryfikujPodpisy(Logger _logger,List<PodpisXades> podpisyDokumentu, Dokument dokument, string _wyeksportowanyXml)
        {
            if (podpisyDokumentu.Count > 0)
            {
                // This runs only when at least one signature exists, so the XML string is written
                // as UTF-8 bytes into WyeksportowanyXml before the first VerifySignature call;
                // with an empty list the previously stored bytes stay as they were.
                dokument.WyeksportowanyXml = System.Text.Encoding.UTF8.GetBytes(_wyeksportowanyXml);;
            }

            foreach (PodpisXades podpis in podpisyDokumentu)
            {
                _logger.LogEvent(LogEventType.info, "Weryfikacja podpisu dokumentu.");

                // After this call the signature's Poprawny and Kwalifikowany flags decide which of
                // the three outcomes below applies.
                dokument.VerifySignature(podpis, true);

                if (podpis.Poprawny == false)
                {
                    _logger.LogEvent(LogEventType.warning, "Błąd podpisu.");
                    return false;
                }
                else if (podpis.Kwalifikowany == false)
                {
                    _logger.LogEvent(LogEventType.success, "Podpis prawidłowy.");
                    _logger.LogEvent(LogEventType.warning, "Podpis nie został zweryfikowany lub nie jest podpisem kwalifikowanym.");
                }
                else
                {
                    _logger.LogEvent(LogEventType.success, "Podpis prawidłowy.");
                }
            }
            return true;
        }

       


        /// <summary>
        /// Schema validation callback: an error-level event aborts the whole validation by
        /// throwing, with the schema exception kept as the inner exception; warnings fall through
        /// and are ignored.
        /// </summary>
        private void xValidator_ValidationEventHandler(object sender, System.Xml.Schema.ValidationEventArgs e)
        {

            if (e.Severity == System.Xml.Schema.XmlSeverityType.Error)
            {
                throw new Exception("Wskazany plik xml jest niezgodny z obowiązującym schematem." + Environment.NewLine +
                                            "Aktualnie obowiązujący schemat opublikowany jest na stronach BIP Ministerstwa Finansów", e.Exception);
            }
        }
        #endregion

        #region Testy
        /// <summary>
        /// test import
        /// </summary>
        public void TestValidation()
        {
            string o = @"c:\temp.xml";
            using (FileStream fs = new FileStream(o, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (XmlTextReader str = new XmlTextReader(fs))
            {
                // With a null resolver the reader does not fetch external resources such as DTDs
                // or external entities while importing.
                str.XmlResolver = null;
                Importuj(str);
            }
        }

        public String TestEksport()
        {
            using (MemoryStream o = new MemoryStream())
            {
                XmlWriter xmlWriter = new XmlTextWriter(o, System.Text.Encoding.UTF8);
                Eksportuj(xmlWriter);
                // Flushing is required so that every byte the writer buffered reaches the
                // MemoryStream before it is rewound to position 0 and loaded.
                xmlWriter.Flush();
                o.Position = 0;
                var xd = new XmlDocument();
                xd.Load(o);
                xd.Save(@"c:\temp.xml");
                return xd.OuterXml;
            }
        }

        #region EKSPORT IMPORT XML
        /// <summary>
        /// Eksport dokumentu do pliku XML
        /// </summary>
        /// 
        /// <param name="fileName"></param>
        public void EksportXML(string fileName)
        {
            // Delegates without a logger, so a failure is reported through an error dialog; the
            // boolean result is discarded.
            EksportXML(fileName, null);
        }
        /// <summary>
        /// Loads all attachments first so the exporter works on the complete document. With a
        /// logger, the exporter is switched to OuterLogger mode and writes there, and no dialog
        /// appears. Without one, a failure shows an error dialog. Either way the exporter's result
        /// is returned.
        /// </summary>
        public bool EksportXML(string fileName, Logger logger)
        {
            ZaladujWszystkieZalaczniki();
            XmlDokumentPlanistycznyEksporter exporter = new XmlDokumentPlanistycznyEksporter(this);
            if (logger != null)
            {
                exporter.OuterLogger = true;
                exporter.Logger = logger;
            }
            if (exporter.Eksportuj(fileName))
            {
                return true;
            }
            else
            {
                if (logger == null)
                {
                    onDomainDialog("Operacja zakończyła się nieprawidłowo.", DomainDialog.MessageType.error);
                }
                return false;
            }
        }

        /// <summary>
        /// Import z pliku XML do dokumentu
        /// </summary>
        /// 
        /// <param name="fileName"></param>
        public bool ImportXML(string fileName, Logger logger, bool tylkoInnaPlanistyczna = false)
        {
            // Mirrors the export: a supplied logger switches the importer to OuterLogger mode and
            // silences dialogs. The mode flag must be set before Importuj runs.
            XmlDokumentPlanistycznyImporter importer = new XmlDokumentPlanistycznyImporter(this);
            if (logger != null)
            {
                importer.OuterLogger = true;
                importer.Logger = logger;
            }
            importer.TrybTylkoInnaPlanistyczna = tylkoInnaPlanistyczna;
            if (importer.Importuj(fileName))
            {
                if (logger == null)
                {
                    onDomainDialog("Operacja zakończyła się prawidłowo.", DomainDialog.MessageType.information);
                }
                return true;
            }
            else
            {
                // Without a logger, the failure dialog is also skipped when the importer's
                // tworzenieUkladu flag is set.
                if (logger == null && !importer.tworzenieUkladu)
                {
                    onDomainDialog("Operacja zakończyła się nieprawidłowo.", DomainDialog.MessageType.error);
                }
                return false;
            }
        }

        #endregion
        #endregion


        /// <summary>
        /// The same logger instance is announced through OnObiektWystrzelony and returned, so
        /// listeners and the caller share it.
        /// </summary>
        public Logger UruchomLoggera()
        {
            Logger loger = new Logger();
            OnObiektWystrzelony(loger);
            return loger;
        }
        /// <summary>
        /// Returns null unless RokBudzetowy is above 2016, the licence is JST and the row is
        /// already persisted (neither Added nor Detached). It then requires this to be the latest
        /// version and the status to permit a correction. It builds a copy from header fields and
        /// the exported XML, gives it the same ConstID with Wersja plus one, and saves it. Any
        /// exception is logged, shown in a dialog and turned into null.
        /// </summary>
        public Dokument StworzSprostowanie()
        {
            if (RokBudzetowy > 2016 && Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST)
            {

                if (Row.RowState != System.Data.DataRowState.Added && Row.RowState != System.Data.DataRowState.Detached)
                {
                    try
                    {
                        DBWrapper.Uchwaly.DBDokument dbDokumenty = new DBWrapper.Uchwaly.DBDokument();
                        short iloscWersjDokumentu = (short)dbDokumenty.IloscWersjiDokumentu((Guid)ConstID);

                        // Only the newest version may be corrected. For example, if the database
                        // counts 3 versions for this ConstID and this document is version 2, the
                        // method refuses.
                        if (iloscWersjDokumentu != Convert.ToInt16(Wersja))
                        {
                            onDomainDialog("Nie można stworzyć sprostowania, ponieważ dokument nie jest ostatnią wersją.", DomainDialog.MessageType.warning);
                            return null;
                        }

                        if (dbDokumenty.CzyStatusPozwalaNaStworzenieSprostowania(ID) == false)
                        {
                            onDomainDialog("Nie można stworzyć sprostowania dokumentu ponieważ jego status na to nie pozwala!", DomainDialog.MessageType.error);
                            return null;
                        }
                        Dokument nowyDokument = new Dokument(this);
                        nowyDokument.TrybImportuDokumentu = true;
                        nowyDokument.RokBudzetowy = this.RokBudzetowy;
                        nowyDokument.JstID = JstID;
                        nowyDokument.Typ = Typ;
                        nowyDokument.Kategoria = Kategoria;
                        nowyDokument.DataWejscia = DataWejscia;
                        nowyDokument.Kolejnosc = Kolejnosc;
                        nowyDokument.Potwierdzony = true;
                        nowyDokument.RozporzadzenieID = RozporzadzenieID;

                        nowyDokument.WyborSredniejNumer = WyborSredniejNumer;
                        nowyDokument.WyborSredniejData = WyborSredniejData;
                        nowyDokument.WyborSredniejSiedmioletniej = WyborSredniejSiedmioletniej;
                        // The copy's contents come only from the exported bytes on the next line,
                        // so missing XML is generated and saved first.
                        if (WyeksportowanyXml == null)
                        {
                            CreateAndSaveXmlContent(false);
                        }
                        nowyDokument.ImportXMLDokumentuZWyeksportowanyXml(WyeksportowanyXml);

                        // These are assigned after the import so that they win over anything the
                        // import may have set. The copy shares the constant identity and gets the
                        // next version number, for example 3 becomes 4.
                        nowyDokument.ConstID = ConstID;
                        nowyDokument.Wersja = Convert.ToInt16(Wersja) + 1;
                        // For amending documents, the copy's WPF and WPFPrzedsiewziecia
                        // attachments receive correction data from this document's counterparts.
                        if (CzyDokumentZmieniajacy)
                        {
                            nowyDokument.WPF.UzupełnijDaneSprostowania(WPF);
                            nowyDokument.WPFPrzedsiewziecia.UzupełnijDaneSprostowania(WPFPrzedsiewziecia);
                        }

                        CechaManager statusManager;
                        // WPF simulation documents from 2020 onward take their initial status from
                        // the simulation status dictionary; all others use the standard document
                        // status dictionary.
                        if (CzyNadkategoriaSymulacjaWPF && RokBudzetowy >= 2020)
                        {
                            statusManager = new CechaManager(nowyDokument, SubSystemFactory.Concrete.MakeKodSlownikaStatusowSymulacjiWPF());
                        }
                        else
                        {
                            statusManager = new CechaManager(nowyDokument, SubSystemFactory.Concrete.MakeKodSlownikaStatusowDokumentuWPF());
                        }
                        nowyDokument.Status = statusManager.AktualnyCecha;
                        nowyDokument.ustawStatusManager();

                        nowyDokument.Title = "Szczegóły dokumentu nr: " + nowyDokument.Numer + " (wersja: " + nowyDokument.Wersja + ")";

                        nowyDokument.IgnoreRights = true;
                        nowyDokument.ZapiszDane();

                        return nowyDokument;
                    }
                    catch (Exception e)
                    {
                        String message = "Wystąpił błąd w trakcie przygotowania sprostowania";
                        EventLog.Instance.LogEvent(message + ": "+ e.Message,EventDomain.Uchwaly,EventType.Error);
                        onDomainDialog(message, DomainDialog.MessageType.error);
                        return null;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Runs the check without a logger (the first argument, false, disables logging) but with
        /// repair prompts enabled (the second argument, true), then reports the outcome in a
        /// dialog.
        /// </summary>
        public void SprawdzSpojnoscDanych()
        {
            bool naprawaj = false;
            // The flag makes the forced refresh of the undertakings dictionary happen only on the
            // first check for this instance.
            if (!_czySlownikPrzedsiewziecWKlasyfikacjiOdswiezony)
            {
                Klasyfikacja.GetInstance().WymusOdswiezeniePrzedsiewziec();
                _czySlownikPrzedsiewziecWKlasyfikacjiOdswiezony = true;
            }

            if (SprawdzSpojnoscDanych(naprawaj, true))
            {
                onDomainDialog("Dane dokumentu są poprawne.", DomainDialog.MessageType.information);
            }
            else
            {
                onDomainDialog("Dane w tym dokumencie nie są poprawne.", DomainDialog.MessageType.warning);
            }
        }

        /// <summary>
        /// Rebuilds a comparison copy from WyeksportowanyXml in comparison mode, then compares
        /// DataPodjecia, DataWejscia and the attachments in that order, stopping at the first
        /// difference that is not repaired. A document exempt from the check returns true right
        /// away, but only after the logger has already been created and announced.
        /// </summary>
        public bool SprawdzSpojnoscDanych(bool logujzdarzenia, bool naprawiaj)
        {
            Logger logger = null;
            if (logujzdarzenia == true)
            {
                logger = new Logger();
                OnObiektWystrzelony(logger);
            }

            bool result = true;
            bool autonaprawa = false;

            if (CzyPodlegaSprawdzeniuSpojnosciDanych == false)
            {
                return true;
            }

            Dokument dokument = new Dokument(this);
            dokument.JstID = Jednostka.ID;
            dokument.Typ = Typ;
            dokument.RokBudzetowy = RokBudzetowy;

            dokument.TrybPorownywaniaDokumentu = true;
            dokument.ImportXMLDokumentuZWyeksportowanyXml(WyeksportowanyXml);



            // The result is still true here; each following if (result) block lets a later
            // comparison run only if all earlier ones passed or were repaired.
            if (result)
            {
                // Dates are compared through their string form, so two values that format
                // identically count as equal.
                if (DataPodjecia.ToString() != dokument.DataPodjecia.ToString())
                {
                    if (SpytajCzyNaprawiacNaglowek(logger, naprawiaj, ref autonaprawa))
                    {
                        DataPodjecia = dokument.DataPodjecia;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }

            if (result)
            {
                if (DataWejscia.ToString() != dokument.DataWejscia.ToString())
                {
                    if (SpytajCzyNaprawiacNaglowek(logger, naprawiaj, ref autonaprawa))
                    {
                        DataWejscia = dokument.DataWejscia;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            if (result)
            {
                if (!PorownajDaneDokumentu(dokument, logger, naprawiaj, ref autonaprawa))
                {
                    result = false;
                }
            }
            if (result)
            {
                if (logger != null)
                {
                    logger.LogEvent(LogEventType.info, "Sprawdzenie nagłówka zakończone pozytywnie");
                }
            }
            // The document is saved whenever any repair was accepted, even if a later comparison
            // then failed, so partial repairs are kept.
            if (autonaprawa)
            {
                ZapiszDoBazy();
                if (logger != null)
                {
                    logger.LogEvent(LogEventType.info, "Zapisano poprawiony dokument");
                }
            }
            if (!result)
            {
                if (logger != null)
                {
                    logger.LogEvent(LogEventType.error, "Sprawdzenie spójności zakończyło się niepowodzeniem");
                }
                return false;
            }
            if (logger != null)
            {
                logger.LogEvent(LogEventType.info, "Sprawdzenie spójności zakończono.");
            }
            return true;
        }

        /// <summary>
        /// The autonaprawa flag is shared by reference across the header and attachment
        /// comparisons. Once the user has accepted a repair, later differences are accepted
        /// silently and are not logged. Otherwise the difference is logged and the user is asked
        /// only when naprawiaj is set. The method returns whether repairing is active.
        /// </summary>
        private bool SpytajCzyNaprawiacNaglowek(Logger logger, bool naprawiaj, ref bool autonaprawa)
        {
            if (autonaprawa)
            {
                return true;
            }
            String log = "Wykryto różnice w danych w nagłówku dokumentu";
            if (logger != null)
            {
                logger.LogEvent(LogEventType.error, log);
            }
            if (naprawiaj)
            {
                if (autonaprawa || onDomainDialog(log + Environment.NewLine + "Czy naprawić dane w tym dokumencie ?", DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
                {
                    autonaprawa = true;
                    if (logger != null)
                    {
                        logger.LogEvent(LogEventType.info, "Poprawiono dane w nagłówku dokumentu");
                    }
                }
            }
            if (!autonaprawa)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Loads this document's attachments, then for each attachment of the pattern gets the
        /// matching concrete attachment of this document by code and compares it. The first failure
        /// returns false, and an empty pattern collection returns true.
        /// </summary>
        public virtual bool PorownajDaneDokumentu(Dokument wzor, Logger logger, bool naprawiaj, ref bool autonaprawa)
        {
            ZaladujWszystkieZalaczniki();
            foreach (Zalacznik z in wzor.KolekcjaZalacznikow)
            {
                bool result = Zalacznik.MakeConcrete(this,z.Kod).PorownajDane(z, logger, naprawiaj, ref autonaprawa);
                if (result == false)
                {
                    return false;
                }
                if (logger != null)
                {
                        logger.LogEvent(LogEventType.info, "Sprawdzenie załącznika :'" + z.Nazwa + "' zakończone pozytywnie");
                }
            }
            return true;
        }


        /// <summary>
        /// Parses the stored bytes and imports them with a new Logger that is never passed to
        /// OnObiektWystrzelony. A null array fails at the Length access.
        /// </summary>
        public virtual void ImportXMLDokumentuZWyeksportowanyXml(byte[] wyeksportowanyXml)
        {
            MemoryStream memorystream=new MemoryStream(wyeksportowanyXml,0,wyeksportowanyXml.Length);
            XmlDocument xmldocument=new XmlDocument();
            xmldocument.Load(memorystream);
            ImportujDokument(xmldocument, new Logger());
        }

        /// <summary>
        /// Sprawdza czy zaistnieje kolizja przy dokumentach które zależą od daty ważności poprzedniego dokumentu.
        /// </summary>
        /// <returns>Zwraca true jeżeli wszystko jest w porządku.</returns>
        public bool SprawdzCzyPoprzedniWyslano()
        {
            // Units without a JST licence always pass this check.
            if (Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.JST)
                return true;
            if (CzyNadkategoriaWPF)
            {
                Object idPoprzednichDokumentów;

                DBWrapper.Uchwaly.DBDokument dbRI = (DBWrapper.Uchwaly.DBDokument)dbWrapper;

                // Looks up the preceding document by unit, year, type, DataWejscia and Kolejnosc.
                // A null result means there is no predecessor, so the check passes. Typ and
                // DataWejscia must be non-null for these casts to succeed.
                idPoprzednichDokumentów = dbRI.PodajIDPoprzedniegoDokumentu((Guid)jstConstId, RokBudzetowy, (Guid)Typ, (DateTime)DataWejscia, Kolejnosc, 0);
                if (idPoprzednichDokumentów != null)
                {
                    var statusDokumentu = dbRI.SprawdzAktualnyStatusDokumentuWBazie((Guid)(idPoprzednichDokumentów));
                    // Bit test: the bit value of the dictionary position StatusUstwianyPoWysylce
                    // is ANDed with the attributes of the predecessor's current status. For
                    // example, a flag of 4 with attributes 6 gives 4 and passes; with attributes 3
                    // it gives 0 and the method returns false.
                    Int64 wartosc = SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.atrybutyStatusowDokumentowPlanistycznych, "StatusUstwianyPoWysylce") &
                        SlownikHelper.Instance.PodajPozycjeSlownika((Guid)statusDokumentu).Atrybut;
                    if (wartosc <= 0)                                     
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Sprawdza czy zaistnieje kolizja przy dokumentach które zależą od daty podjęcia.
        /// </summary>
        /// <returns>Zwraca true jeżeli wszystko jest w porządku.</returns>
        public bool SprawdzDatePodjecia()
        {
            if (Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.JST)
                return true;

            DateTime serverTime;
            // Server time is preferred, and the local clock is used only when it cannot be
            // retrieved. A DataPodjecia later than the chosen time fails, while an equal time
            // passes.
            bool czyPobranoCzas = Komunikacja.Komunikacja.Instance.KomunikacjaMng.PobierzCzas(out serverTime);
            DateTime sysTime = DateTime.Now;
            if (czyPobranoCzas)
            {
                if ((DateTime)DataPodjecia > serverTime)
                {
                    return false;
                }
            }
            else
            {
                if ((DateTime)DataPodjecia > sysTime)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Metoda sprawdza i automatycznie wylicza oraz usuwa dane sekcji 16 w zależności od podstawy prawnej. 
        /// 'Procedura naprawcza' - dane wyliczane, 
        /// inne wybory podstaw prawnej powodują pytanie o usunięcie danych sekcji 16.
        /// </summary>
        /// <param name="valuePrev"></param>
        /// <param name="value">Nowa wartość Guid</param>
        /// <returns>True w przypadku kiedy zmiana wartości podstawy prawnej możliwa, w przeciwnym przypadu false.</returns>
        public bool SprawdzPodstawaPrawnaProcNaprawczejWPF(Object valuePrev, Guid value)
        {
            // Acts only when the previous value is null or DBNull or differs from the new one;
            // null and DBNull are tested before the cast. An unchanged value returns true with no
            // side effects.
            if (valuePrev == null || valuePrev == DBNull.Value || ((valuePrev != DBNull.Value) && ((Guid)valuePrev) != value))
            {
                //sekcja 16 istnieje tylko w wpf
                if (WPF != null)
                {
                    // Any code other than "0" triggers a recalculation of WPF. Code "0" with
                    // existing section data (the false-argument call returns true) asks the user:
                    // yes calls the method again with true, and no returns false so the change is
                    // rejected.
                    if (SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(value).Kod.ToString() != "0")
                    {
                        ((UchwalyWPF.WPF)WPF).Przelicz();
                    }
                    if (SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(value).Kod.ToString() == "0" &&
                        ((UchwalyWPF.WPF)WPF).SprawdzSekcjęProceduryNaprawczej(false))
                    {
                        if (onDomainDialog("Ustawienie tej opcji spowoduje wyzerowanie danych w sekcji 16 załącznika WPF. Czy chcesz kontynuować ?",
                            DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
                        {
                            ((UchwalyWPF.WPF)WPF).SprawdzSekcjęProceduryNaprawczej(true);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Zwraca ilość wariantówśredniej w grupie (istotne głównie dla 2017 r).
        /// </summary>
        /// <returns>ilość wariantów w grupie</returns>
        public int PodajIloscRoznychWariantowSredniej()
        {
            // Counts the distinct non-null WyborSredniejSiedmioletniej values among documents of
            // the same unit and year whose category has the same parent as this document's
            // Kategoria, which must be non-null. For example, values A, A and B give 2 groups.
            Guid kategoriaNadrzedna;
            // The context is disposed when the using block ends, after the query has been
            // materialised by ToList.
            using (Entities dc = new Entities(EF.Entities.ConnectionString))
            {
                var slownikHelper = Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien);
                kategoriaNadrzedna = (Guid) slownikHelper.PodajPozycjeSlownika((Guid) Kategoria).NadrzednaPozycja;
                var query = dc.Dokumenty
                    .Where(dok => dok.JednostkaConstID == (Guid)jstConstId && dok.Rok == RokBudzetowy  && dok.Kategoria.PozycjaNadrzednaID == kategoriaNadrzedna && dok.WyborSredniejSiedmioletniej != null)
                    .Select(dok => dok.WyborSredniejSiedmioletniej)
                    .GroupBy(dok => dok)
                    .Select(dokumenty => dokumenty);


                var grupy = query.ToList();
                return grupy.Count();
            }
        }
    }
}
