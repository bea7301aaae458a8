/*
 * Presents the planning documents of the selected units as a list whose query parameters, kept in
 * _parameters, are read again by nearly every member to find the list's year, document type, type
 * bit sum and unit. The constructor loads the data, applies the optional row filter and subscribes
 * to document changes, unit-selection changes and row-selection changes; Close removes the first
 * two subscriptions. The selected row is turned into a cached Dokument (Wybrany), which the
 * attachment views, file-name hint, export and last-document lookup read. Creation, import and the
 * creating wizards all build new documents through TypKategorii and UtworzObiektDokumentu.
 * Sending, consistency checks, legal-signature state, signing and verification first turn rows
 * into freshly loaded Dokument objects through PodajDokumenty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using DBWrapper.Uchwaly;
using Model.Administracja;
using Model.Common;
using Model.Komunikacja;
using Model.Uchwaly.Kreatory;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess.AclElements;

namespace Model.Uchwaly
{
    /// <summary>
    /// Lista dokumentów planistycznych zaznaczonych jednostek (najnowsze wersje), według
    /// parametrów zapytania (rok, typ, kategoria, jstConstID, sumy bitowe typów i załączników)
    /// i filtra wierszy.
    /// </summary>
    public class ListaDokumentow : Lista
    {
        /// <summary>
        /// Lets the list's role-choice event carry the list's own nested event-args type;
        /// dokument_WyborRoli translates each document's role request into it.
        /// </summary>
        public delegate void WyborRoliEventHandler(object sender, WyborRoliEventArgs e);
        /// <summary>
        /// Signature for the event raised in the first phase of AddSignature, handing the documents
        /// to be checked before signing.
        /// </summary>
        public delegate void SprawdzenieDokumentowDoPodpisaniaEventHandler(object sender, SprawdzenieDokumentowDoPodpisaniaEventArgs e);

        /// <summary>
        /// Adds no members; it only gives the list's WyborRoli event a type of its own, derived
        /// from the document-level args that dokument_WyborRoli copies into and back from.
        /// </summary>
        public class WyborRoliEventArgs : Model.Uchwaly.WyborRoliEventArgs
        {
        }

        /// <summary>
        /// Adds no members; AddSignature fills the inherited Dokumenty property before raising the
        /// event.
        /// </summary>
        public class SprawdzenieDokumentowDoPodpisaniaEventArgs : Model.Uchwaly.SprawdzenieDokumentowDoPodpisaniaEventArgs
        {
        }

        /// <summary>
        /// Row filter from the constructor, reapplied to Widok after every reload in PobierzDane
        /// and DatabaseChanged; null or empty means no filter is set by this class.
        /// </summary>
        private readonly string _filtr;
        /// <summary>
        /// Cache behind Wybrany; it is cleared whenever the selected rows change, so a different
        /// selection never returns a stale document.
        /// </summary>
        private Dokument _wybrany;
        /// <summary>
        /// Built lazily by KreatoryPrzygotujDoWyslania and then reused for the life of the list.
        /// </summary>
        private KoleckcjaKreatorow _kreatoryPrzygotujDoWyslania;
        /// <summary>
        /// Built lazily by Kreatory; the set depends on the categories available when it is first
        /// read and is not rebuilt afterwards.
        /// </summary>
        private KoleckcjaKreatorow _kreatory;

        public event WyborRoliEventHandler WyborRoli;
        public event SprawdzenieDokumentowDoPodpisaniaEventHandler SprawdzenieDokumentowDoPodpisania;
        public event EventHandler EdytowalneZalacznikiChanged;

        #region Konstruktory

        /// <summary>
        /// Builds a list with no row filter; a null parameter collection becomes an empty one in
        /// the protected constructor.
        /// </summary>
        public ListaDokumentow(SimpleParameterCollection parametry)
            : this(parametry, null)
        {
        }

        /// <summary>
        /// Uses the planning-document ACL domain; derived lists can pass a different domain through
        /// the protected constructor.
        /// </summary>
        public ListaDokumentow(SimpleParameterCollection parametry, string filtr)
            : this(parametry, filtr, DBWrapper.ACL.Uchwaly_DokumentPlanistyczny.Domain)
        {
        }

        protected ListaDokumentow(SimpleParameterCollection parametry, string filtr, AclDomain domena)
            : base(domena)
        {
            // Parameters must be in place before PobierzDane, since the base load and every
            // property such as Rok read them.
            _parameters = parametry ?? new SimpleParameterCollection();
            _filtr = filtr;
            dbWrapper = new DBDokument();
            // Data is loaded before any handler is attached, so the first load raises none of this
            // list's refreshes.
            PobierzDane();
            // DokumentChanged is reached through the type name, so it is a static event; it keeps
            // this list reachable until Close detaches the handler.
            Dokument.DokumentChanged += new DomainObjectChangedEventHandler(DatabaseChanged);
            jstSelector.SelectionChanged += new SelectionChangedEventHandler(jstSelector_SelectionChanged);
            SelectedRowsGuidChanged += new EventHandler(ListaDokumentow_SelectedRowsGuidChanged);
        }

        #endregion

        #region Dane

        /// <summary>
        /// Reapplies the constructor's filter to Widok once the base load has run.
        /// </summary>
        public override void PobierzDane()
        {
            base.PobierzDane();
            if (!string.IsNullOrEmpty(_filtr))
                Widok.RowFilter = _filtr;
        }

        /// <summary>
        /// Same filter reapplication as PobierzDane, done after the base class has handled a change
        /// to any document.
        /// </summary>
        public override void DatabaseChanged(object sender, DomainObjectChangedEventArgs e)
        {
            base.DatabaseChanged(sender, e);
            if (!string.IsNullOrEmpty(_filtr))
                Widok.RowFilter = _filtr;
        }

        private void jstSelector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A different set of selected units changes which documents belong in the list, so the
            // data is refreshed.
            OdswiezDane();
        }

        public override void Close()
        {
            // Removing a newly created delegate works because delegates compare by target and
            // method, so this detaches the handler added in the constructor.
            Dokument.DokumentChanged -= new DomainObjectChangedEventHandler(DatabaseChanged);
            jstSelector.SelectionChanged -= new SelectionChangedEventHandler(jstSelector_SelectionChanged);
            base.Close();
        }

        /// <summary>
        /// Rok budżetowy listy, gdy lista jest zawężona do roku.
        /// </summary>
        protected int? Rok
        {
            get
            {
                // Only a boxed int counts; a year stored as any other type, or no "rok" parameter
                // at all, gives null.
                if (_parameters.Contains("rok") && _parameters["rok"].Value is int)
                    return (int)_parameters["rok"].Value;
                return null;
            }
        }

        #endregion

        #region Dodawanie, edycja, usuwanie

        public override Element Dodaj()
        {
            // Guid.Empty asks for a new, unsaved document with no type, category or year set here;
            // Dodaj(kategoria, kod) is the overload that fills those in.
            return new Dokument(Guid.Empty);
        }

        /// <summary>
        /// Nowy dokument kategorii z listy typów nowych dokumentów. Podany kod załącznika otwiera
        /// od razu ten załącznik nowego dokumentu zamiast dokumentu.
        /// </summary>
        public Element Dodaj(Guid kategoria, string kodZalacznika)
        {
            // On a list without a year the current calendar year is used. Example: a list for 2030
            // creates a 2030 document, and a list without "rok" uses today's year.
            Dokument dokument = UtworzObiektDokumentu(TypKategorii(kategoria), Rok ?? DateTime.Today.Year, kategoria);
            if (!string.IsNullOrEmpty(kodZalacznika))
            {
                Zalacznik zalacznik = dokument.PodajZalacznik(kodZalacznika);
                // An unknown attachment code falls back to returning the document itself.
                if (zalacznik != null)
                    return zalacznik;
            }
            return dokument;
        }

        /// <summary>
        /// Typ dokumentu kategorii: typ listy, a na liście kilku typów ten z nich, którego bit
        /// kategoria ma w atrybucie; Guid.Empty, gdy żaden.
        /// </summary>
        private Guid TypKategorii(Guid kategoria)
        {
            // A list narrowed to one type always uses that type, whatever the category says.
            if (_parameters.Contains("typ") && _parameters["typ"].Value is Guid)
                return (Guid)_parameters["typ"].Value;
            SlownikHelper sh = SlownikHelper.GetInstance(StanSlownika);
            PozycjaSlownika pozycja = sh.PodajPozycjeSlownika(kategoria);
            // An unknown category has no attribute, so its bits are 0, no type matches and
            // Guid.Empty is returned.
            long bity = pozycja != null ? pozycja.Atrybut : 0;
            if (_parameters.Contains("typDokSumaWartBitowej") && _parameters["typDokSumaWartBitowej"].Value != null)
                bity &= Convert.ToInt64(_parameters["typDokSumaWartBitowej"].Value);
            // The first matching type in dictionary row order wins, even when several share a bit
            // with the category.
            foreach (DataRow typ in sh.PodajKopieSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych).Rows)
                if ((Convert.ToInt64(typ[NameFactory.ad_Slownik.WartoscBitowa]) & bity) != 0)
                    return (Guid)typ[NameFactory.ad_Slownik.ID];
            return Guid.Empty;
        }

        /// <summary>
        /// Nowy dokument typu i kategorii w roku budżetowym, dla jednostki listy, gdy lista jest do
        /// niej zawężona, a w JST dla jednostki licencji, gdy typ dokumentu jest dla typu jej jednostki
        /// (plan jest jednostki planistycznej zaznaczonej w panelu).
        /// </summary>
        public Dokument UtworzObiektDokumentu(Guid typ, int rok, Guid kategoria)
        {
            Dokument dokument = new Dokument(Guid.Empty);
            dokument.RokBudzetowy = rok;
            // A unit given as a Guid parameter takes precedence; otherwise the license's unit is
            // used only when CzyDokumentJednostkiLicencji holds, and in any other case jstConstId
            // keeps whatever the new Dokument had.
            if (_parameters.Contains("jstConstID") && _parameters["jstConstID"].Value is Guid)
                dokument.jstConstId = _parameters["jstConstID"].Value;
            else if (CzyDokumentJednostkiLicencji(typ, StanSlownika))
                dokument.jstConstId = Licencja.Instance.ConstID;
            dokument.Typ = typ;
            dokument.Kategoria = kategoria;
            // The unit goes before the type (its order number, or the panel's unit when none) and the
            // category (WPF's previous document); given again, it takes the layout, which needs the category.
            dokument.jstConstId = dokument.jstConstId;
            // Defaults are set last, after year, unit, type, category and the repeated unit
            // assignment, so they see all of them.
            dokument.UstawDomyslneWartosciDlaNowego();
            return dokument;
        }

        /// <summary>
        /// Czy dokument typu jest w JST dokumentem jednostki licencji: typ dokumentu jest dla typu jej jednostki.
        /// </summary>
        public static bool CzyDokumentJednostkiLicencji(Guid typ, DateTime stanSlownika)
        {
            // The license must be of JST kind, and the license unit's type, read at the dictionary
            // date, must share a bit between its Atrybut2 and the document type's bit value.
            // Example: Atrybut2 = 3 and type bit 2 give 3 & 2 = 2, so true; a type bit of 4 gives
            // 0, so false.
            return Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST && (new Jednostka(Licencja.Instance.ConstID, stanSlownika).Typ.Atrybut2
                & SlownikHelper.GetInstance(stanSlownika).PodajWartoscBitowaPozycjiSlownika(typ)) != 0;
        }

        public override Element Edytuj(Guid id)
        {
            // Attachments are not loaded here; Edytuj(id, true) loads them all up front.
            return new Dokument(id);
        }

        /// <summary>
        /// Dokument do edycji; z wszystkimi załącznikami, gdy są od razu potrzebne.
        /// </summary>
        public Element Edytuj(Guid id, bool zaladujZalaczniki)
        {
            Dokument dokument = new Dokument(id);
            if (zaladujZalaczniki)
                dokument.ZaladujWszystkieZalaczniki();
            return dokument;
        }

        public override void Usun(Guid id)
        {
            // Deletes by ID only; the list is not refreshed here, so any update comes through the
            // DokumentChanged subscription.
            Dokument.Usun(id, false);
        }

        #endregion

        #region Wybrany dokument i jego załączniki

        /// <summary>
        /// Dokument zaznaczonego wiersza; null, gdy nie zaznaczono jednego wiersza.
        /// </summary>
        public Dokument Wybrany
        {
            get
            {
                // Null when the base reports no single selected row.
                Guid? id = SelectedRowGuid;
                if (id == null)
                    return null;
                // A document is reloaded only when the selected ID differs from the cached one, so
                // repeated reads for the same row share one instance.
                if (_wybrany == null || _wybrany.ID != id.Value)
                    _wybrany = new Dokument(id.Value);
                return _wybrany;
            }
        }

        private void ListaDokumentow_SelectedRowsGuidChanged(object sender, EventArgs e)
        {
            // Drops the cache before notifying, so a handler that reads
            // EdytowalneZalacznikiChanged's data gets the newly selected document.
            _wybrany = null;
            if (EdytowalneZalacznikiChanged != null)
                EdytowalneZalacznikiChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Wszystkie typy załączników dokumentów planistycznych.
        /// </summary>
        public DataView Zalaczniki
        {
            // Each read builds a new DataView over the attachment dictionary at StanSlownika, so a
            // caller setting RowFilter affects only its own view.
            get { return new DataView(SlownikHelper.GetInstance(StanSlownika).PodajKopieSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych)); }
        }

        /// <summary>
        /// Załączniki wybranego dokumentu (bity jego maski załączników); pusty widok bez wyboru.
        /// </summary>
        public DataView EdytowalneZalaczniki
        {
            get
            {
                DataView widok = Zalaczniki;
                Dokument dokument = Wybrany;
                // With no selection the mask is 0, no row passes and the "1=2" filter yields an
                // empty view.
                long maska = dokument != null ? dokument.Zalaczniki : 0;
                List<string> kody = new List<string>();
                foreach (DataRowView drv in widok)
                    if ((Convert.ToInt64(drv[NameFactory.ad_Slownik.WartoscBitowa]) & maska) > 0)
                        kody.Add("'" + drv[NameFactory.ad_Slownik.ID] + "'");
                // IDs are compared as strings, so each Guid is quoted in the IN list; "1=2" is a
                // condition that no row satisfies.
                widok.RowFilter = kody.Count > 0 ? "Convert(" + NameFactory.ad_Slownik.ID + ", 'System.String') IN (" + string.Join(",", kody.ToArray()) + ")" : "1=2";
                return widok;
            }
        }

        /// <summary>
        /// Załączniki z pozycjami budżetu, dla których jest stan budżetu; null bez wybranego
        /// dokumentu.
        /// </summary>
        public DataView ZalacznikiDlaStanuBudzetu
        {
            get
            {
                // Only a selection is needed; the view lists the attachment types whose codes are
                // those four, whether or not the document has them.
                if (Wybrany == null)
                    return null;
                return ZalacznikiWgKodow("Dochody", "Wydatki", "Przychody", "Rozchody");
            }
        }

        /// <summary>
        /// Załączniki budżetu, które można porównać z planami finansowymi.
        /// </summary>
        public DataView ZalacznikiDoPorownaniaZPlanem
        {
            get
            {
                // Null both outside a JST license and without a selected document.
                if (!CzyDostepnaFunkcjonalnoscPorownaniaZPlanemFinansowym || Wybrany == null)
                    return null;
                return ZalacznikiWgKodow("Dochody", "Wydatki");
            }
        }

        private DataView ZalacznikiWgKodow(params string[] kody)
        {
            DataView widok = Zalaczniki;
            // Kod values are placed into the filter as given; the codes passed in this class
            // contain no quotes.
            widok.RowFilter = NameFactory.ad_Slownik.Kod + " IN ('" + string.Join("','", kody) + "')";
            return widok;
        }

        /// <summary>
        /// Załącznik wybranego dokumentu.
        /// </summary>
        public Zalacznik podajZalacznik(Guid typ)
        {
            // Null without a selection; otherwise the lookup by type is left to the document.
            Dokument dokument = Wybrany;
            if (dokument == null)
                return null;
            return dokument.PodajZalacznik(typ);
        }

        /// <summary>
        /// Ostatni dokument ustalający stan budżetu na dzień, tego typu, roku i jednostki co
        /// wybrany dokument, albo null.
        /// </summary>
        public object podajIDOstatniegoDokumentu(Guid typZalacznika, DateTime naDzien)
        {
            Dokument dokument = Wybrany;
            if (dokument == null)
                return null;
            // The lookup uses the selected document's unit, type and year, with naDzien as the
            // "dataDo" upper date.
            SimpleParameterCollection parametry = new SimpleParameterCollection();
            parametry.Add("jstConstID", dokument.jstConstId);
            parametry.Add("typ", dokument.Typ);
            parametry.Add("rok", dokument.RokBudzetowy);
            parametry.Add("dataDo", naDzien);
            object id = ((DBDokument)dbWrapper).PodajIDOstatniegoDokumentu(parametry);
            // A missing ID comes back from the database as DBNull and is turned into null for
            // callers.
            return id == DBNull.Value ? null : id;
        }

        #endregion

        #region Słowniki i dostępność funkcji

        private DateTime StanSlownika
        {
            // Dictionaries are read as of 1 January of the list's year, or as of today on a list
            // without a year. Example: year 2030 gives 2030-01-01.
            get { return Rok.HasValue ? new DateTime(Rok.Value, 1, 1) : DateTime.Today; }
        }

        /// <summary>
        /// Kategorie, w których można dodać dokument na liście roku (typy listy według parametrów
        /// "typ" albo "typDokSumaWartBitowej"); null na liście bez roku.
        /// </summary>
        public DataView SloTypyNowychDokumentow
        {
            get
            {
                // Only a list with a year offers new-document categories; Kreatory and its wizards
                // are built from this view.
                if (!Rok.HasValue)
                    return null;
                SlownikHelper sh = SlownikHelper.GetInstance(StanSlownika);
                // The type bits come from the single "typ" when it is a Guid, otherwise from
                // "typDokSumaWartBitowej", and are 0 when neither is present; the 0 is passed to
                // the dictionary as is.
                long typy = 0;
                if (_parameters.Contains("typ") && _parameters["typ"].Value is Guid)
                    typy = sh.PodajWartoscBitowaPozycjiSlownika((Guid)_parameters["typ"].Value);
                else if (_parameters.Contains("typDokSumaWartBitowej"))
                    typy = Convert.ToInt64(_parameters["typDokSumaWartBitowej"].Value);
                DataTable kategorie = sh.PodajKopieSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, typy);
                // Adds a bool "Zaznacz" column to the returned table when it does not already have
                // one.
                if (!kategorie.Columns.Contains("Zaznacz"))
                    kategorie.Columns.Add("Zaznacz", typeof(bool));
                return new DataView(kategorie);
            }
        }

        public bool MozliwoscEksportu
        {
            // Export is possible whenever the list has a data table, regardless of selection;
            // Eksportuj itself reports a missing selection.
            get { return Tabela != null; }
        }

        public bool MozliwoscImportu
        {
            get { return Rok.HasValue; }
        }

        public bool MozliwoscImportuInnaPlanistyczna
        {
            // Importing another planning unit's document needs both a list year and a JST license.
            get { return MozliwoscImportu && Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST; }
        }

        public bool PrawoImportu
        {
            // Import creates new documents, so it requires the add permission.
            get { return PrawoDodawanie; }
        }

        public bool PrawoWysylanie
        {
            // Sending needs both the edit permission and the send helper's consent.
            get { return PrawoEdytowanie && SubSystemFactory.Concrete.MakeWysylkaHelper().MozeWysylacDokumentyPlanistyczne; }
        }

        public bool CzyDostepnyNrUchwalyKolegium
        {
            get { return Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO; }
        }

        public bool CzyDostepnaFunkcjonalnoscPorownaniaZPlanemFinansowym
        {
            get { return Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST; }
        }

        #endregion

        #region Eksport i import

        /// <summary>
        /// Without a selection the hint is the fixed name "Dokument.xml".
        /// </summary>
        public string PodpowiedzNazwePliku()
        {
            Dokument dokument = Wybrany;
            if (dokument == null)
                return "Dokument.xml";
            string nazwa = dokument.PobierzNazweZWersja();
            // Each character the file system forbids becomes '_'. Example: "Plan A/B" becomes
            // "Plan A_B.xml".
            foreach (char znak in Path.GetInvalidFileNameChars())
                nazwa = nazwa.Replace(znak, '_');
            return nazwa + ".xml";
        }

        /// <summary>
        /// Eksport wybranego dokumentu do pliku XML dokumentu planistycznego.
        /// </summary>
        public void Eksportuj(string sciezka)
        {
            Dokument dokument = Wybrany;
            if (dokument == null)
            {
                // Without a selection nothing is written and the user only gets an information
                // message.
                onDomainDialog("Nie zaznaczono żadnego dokumentu !", DomainDialog.MessageType.information);
                return;
            }
            dokument.EksportXML(sciezka);
        }

        /// <summary>
        /// Eksport każdego zaznaczonego dokumentu do osobnego pliku w katalogu.
        /// </summary>
        public void EksportujZaznaczone(string katalog)
        {
            Logger logger = new Logger();
            // The logger is handed out before any event is logged, and FinishLogging closes it
            // after every document has been tried.
            OnObiektWystrzelony(logger);
            foreach (Dokument dokument in PodajDokumenty(SelectedRows))
            {
                string nazwa = dokument.PobierzNazweZWersja();
                foreach (char znak in Path.GetInvalidFileNameChars())
                    nazwa = nazwa.Replace(znak, '_');
                // A failed export is logged as an error and the loop continues with the next
                // document; the file name is built the same way as in PodpowiedzNazwePliku.
                if (dokument.EksportXML(Path.Combine(katalog, nazwa + ".xml"), logger))
                    logger.LogEvent(LogEventType.success, "Wyeksportowano: " + nazwa);
                else
                    logger.LogEvent(LogEventType.error, "Nie wyeksportowano: " + nazwa);
            }
            logger.FinishLogging();
        }

        /// <summary>
        /// Import dokumentu z pliku XML jako nowego dokumentu roku listy, typu kategorii z nagłówka
        /// pliku; tylkoInnaPlanistyczna importuje dokument innej jednostki planistycznej.
        /// </summary>
        public void Importuj(string sciezka, bool tylkoInnaPlanistyczna)
        {
            XmlDocument plik = new XmlDocument();
            plik.Load(sciezka);
            // The category comes from the Kategoria code in the file header; without that node, or
            // with a code that is not in the category dictionary at StanSlownika, kategoria stays
            // null.
            XmlNode kod = plik.SelectSingleNode("/DokumentPlanistyczny/Dokument/Naglowek/Kategoria");
            PozycjaSlownika kategoria = kod == null ? null : SlownikHelper.GetInstance(StanSlownika).PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, kod.InnerText);
            Guid typ = TypKategorii(kategoria != null ? kategoria.ID : Guid.Empty);
            // The import is refused when the category is unknown or the list has no type for it,
            // for example a category outside the list's type bits.
            if (kategoria == null || typ == Guid.Empty)
            {
                onDomainDialog("Nie możesz zaimportować tego dokumentu do tego katalogu", DomainDialog.MessageType.error);
                return;
            }
            // Rok.Value throws on a list without a year; MozliwoscImportu reports that same
            // condition.
            Dokument dokument = UtworzObiektDokumentu(typ, Rok.Value, kategoria.ID);
            Logger logger = new Logger();
            OnObiektWystrzelony(logger);
            // The logger is finished before its events are read, so the collected errors include
            // everything the import logged.
            bool zaimportowano = dokument.ImportXML(sciezka, logger, tylkoInnaPlanistyczna);
            logger.FinishLogging();
            // The import's verdict, and with a refusal the errors of its log (the reason).
            List<string> bledy = new List<string>();
            foreach (LogEvent zdarzenie in logger.LogEventCollection)
                if (zdarzenie.Typ == LogEventType.criticalError || zdarzenie.Typ == LogEventType.error)
                    bledy.Add(zdarzenie.Komunikat);
            // On success the list is refreshed to show the new document; a failure that logged no
            // errors shows no dialog.
            if (zaimportowano)
            {
                onDomainDialog("Operacja zakończyła się prawidłowo.", DomainDialog.MessageType.information);
                OdswiezDane();
            }
            else if (bledy.Count > 0)
                onDomainDialog(string.Join(Environment.NewLine, bledy.ToArray()), DomainDialog.MessageType.error);
        }

        #endregion

        #region Kreatory tworzące dokumenty

        /// <summary>
        /// Kreatory tworzące nowy dokument kategorii, którą lista roku pozwala dodać (menu Kreatory).
        /// </summary>
        public KoleckcjaKreatorow Kreatory
        {
            get
            {
                // Built once, on first read; on a list without a year the category list stays
                // empty and so does the collection.
                if (_kreatory == null)
                {
                    _kreatory = new KoleckcjaKreatorow();
                    List<Guid> kategorie = new List<Guid>();
                    if (SloTypyNowychDokumentow != null)
                        foreach (DataRowView drv in SloTypyNowychDokumentow)
                            kategorie.Add((Guid)drv[NameFactory.ad_Slownik.ID]);
                    foreach (KreatorTworzacyDokumentPlanistyczny kreator in PodajKreatoryTworzaceDokumenty())
                        if (kategorie.Contains(kreator.PodajKategorieTworzonegoDokumentu()))
                        {
                            kreator.Uprawnienie = DodawanieVerb;
                            _kreatory.Add(kreator);
                        }
                }
                return _kreatory;
            }
        }

        /// <summary>
        /// Returns new instances on each call, all bound to this list; the order of the array is
        /// the order in which Kreatory adds the wizards it keeps.
        /// </summary>
        protected virtual KreatorTworzacyDokumentPlanistyczny[] PodajKreatoryTworzaceDokumenty()
        {
            return new KreatorTworzacyDokumentPlanistyczny[] {
                new ProjektNaPodstawieZeszlorocznego(this), new ProjektNaPodstawieUchwalZeszlorocznych(this),
                new ProjektNaPodstawiePlanowFinansowychJednostek(this), new UchwalaBudzetowaNaPodstawieProjektu(this),
                new UchwalaBudzetowaNaPodstawiePlanowFinansowych(this), new UchwalaZmieniajacaNaPodstawiePlanowFinansowychJednostek(this),
                new UchwalaZmieniajacaNaPodstawieUkladu(this), new UkladWykonawczyNaPodstawiePlanowFinansowychJenostek(this),
                new PlanyFinansoweNaPodstawiePlanowFinansowychDoProjektu(this) };
        }

        /// <summary>
        /// Wykonuje kreator na nowym dokumencie kategorii, którą kreator tworzy, w roku listy.
        /// </summary>
        public AbstractDomainClass WykonajKreator(string key)
        {
            // An entry that is not a document-creating wizard gives null instead of an exception.
            KreatorTworzacyDokumentPlanistyczny kreator = Kreatory[key] as KreatorTworzacyDokumentPlanistyczny;
            if (kreator == null)
                return null;
            Guid kategoria = kreator.PodajKategorieTworzonegoDokumentu();
            // The wizard gets a fresh, unsaved document of its category, typed through
            // TypKategorii, in the list's year; Rok.Value requires a list with a year.
            kreator.Element = UtworzObiektDokumentu(TypKategorii(kategoria), Rok.Value, kategoria);
            return kreator.Wykonaj();
        }

        #endregion

        #region Wysyłka, podpisy, spójność

        public KoleckcjaKreatorow KreatoryPrzygotujDoWyslania
        {
            get
            {
                if (_kreatoryPrzygotujDoWyslania == null)
                    _kreatoryPrzygotujDoWyslania = PodajKreatoryPrzygotujDoWyslania() ?? new KoleckcjaKreatorow();
                return _kreatoryPrzygotujDoWyslania;
            }
        }

        /// <summary>
        /// Derived lists can supply their own send-preparation wizards; the default asks the
        /// subsystem factory for them.
        /// </summary>
        protected virtual KoleckcjaKreatorow PodajKreatoryPrzygotujDoWyslania()
        {
            return SubSystemFactory.Concrete.PodajKreatoryDlaPrzygotowaniaWysylkiDokumentow(this);
        }

        public PaczkaKomunikacyjna[] WykonajKreatorPrzygotujDoWyslania(string klucz)
        {
            AbstractKreator kreator = KreatoryPrzygotujDoWyslania[klucz];
            // Two unrelated wizard base types exist, one in this namespace and one in
            // Model.UchwalyWPF.Kreatory, and both are tried in turn; any other entry gives null.
            if (kreator is AbstractKreatorPrzygotujDoWyslania)
                return ((AbstractKreatorPrzygotujDoWyslania)kreator).PrzygotujPaczke();
            if (kreator is Model.UchwalyWPF.Kreatory.AbstractKreatorPrzygotujDoWyslania)
                return ((Model.UchwalyWPF.Kreatory.AbstractKreatorPrzygotujDoWyslania)kreator).PrzygotujPaczke();
            return null;
        }

        /// <summary>
        /// Paczki z dokumentami wszystkich wierszy, których status umożliwia wysłanie, albo
        /// tylko zaznaczonych (zaznaczonych pól wyboru, a bez nich podświetlonych wierszy);
        /// odmowę przygotowania pokazuje ostrzeżeniem, jak Dokument.Wyslij.
        /// </summary>
        public PaczkaKomunikacyjna[] Wyslij(bool wszystkie)
        {
            DataRow[] wiersze;
            if (wszystkie)
                wiersze = Tabela.Select(Widok.RowFilter);
            else if (Tabela.Columns.Contains("WybierzWiersz") && ((DataRow[])ChosenRows).Length > 0)
                wiersze = (DataRow[])ChosenRows;
            else
                wiersze = SelectedRows;
            List<Dokument> dokumenty = PodajDokumenty(wiersze);
            if (wszystkie)
                dokumenty = dokumenty.FindAll(d => d.StatusManager.SprawdzAtrybut("UmozliwiaWyslanie"));
            if (dokumenty.Count == 0)
            {
                onDomainDialog("Brak dokumentów do wysłania.", DomainDialog.MessageType.information);
                return null;
            }
            try
            {
                // Any exception from preparation is caught and shown as a warning, and the method
                // returns null as it does when there is nothing to send.
                return SubSystemFactory.Concrete.MakeWysylkaHelper().PrzygotujDokumentPlanistycznyDoWysylki(dokumenty.ToArray());
            }
            catch (Exception ex)
            {
                onDomainDialog("Przygotowanie dokumentu nie powiodło się: " + ex.Message, DomainDialog.MessageType.warning);
                return null;
            }
        }

        protected List<Dokument> PodajDokumenty(DataRow[] wiersze)
        {
            List<Dokument> dokumenty = new List<Dokument>();
            // Null input yields an empty list, so callers need no null check.
            if (wiersze == null)
                return dokumenty;
            // Identyfikatory najpierw: dokument wczytany przestawia datę słownika kontekstu, a lista
            // odświeżona na tę zmianę odłącza swoje dalsze wiersze.
            List<Guid> id = new List<Guid>();
            foreach (DataRow wiersz in wiersze)
                if (wiersz != null && wiersz.RowState != DataRowState.Deleted)
                    id.Add((Guid)wiersz[NameFactory.uch_Plan.ID]);
            foreach (Guid dokument in id)
                dokumenty.Add(new Dokument(dokument));
            return dokumenty;
        }

        /// <summary>
        /// Sprawdza spójność danych dokumentów z ich wyeksportowanym XML.
        /// </summary>
        public void SprawdzSpojnosc(DataRow[] wiersze)
        {
            Logger logger = new Logger();
            OnObiektWystrzelony(logger);
            foreach (Dokument dokument in PodajDokumenty(wiersze))
            {
                // Documents not subject to the check get a warning and are skipped, so the log has
                // one entry per document.
                if (!dokument.CzyPodlegaSprawdzeniuSpojnosciDanych)
                {
                    logger.LogEvent(LogEventType.warning, dokument.PobierzNazweZWersja() + ": dokument nie podlega sprawdzeniu spójności.");
                    continue;
                }
                if (dokument.SprawdzSpojnoscDanych(true, false))
                    logger.LogEvent(LogEventType.success, dokument.PobierzNazweZWersja() + ": dane są poprawne.");
                else
                    logger.LogEvent(LogEventType.error, dokument.PobierzNazweZWersja() + ": dane nie są poprawne.");
            }
            logger.FinishLogging();
        }

        /// <summary>
        /// Ustawia, czy podpis dokumentów jest wiążący prawnie (true, false, null - nie
        /// zdecydowano), bez zapisu załączników.
        /// </summary>
        public void UstawStanPrawnyPodpisu(DataRow[] wiersze, object stan)
        {
            foreach (Dokument dokument in PodajDokumenty(wiersze))
            {
                // A null state is stored as DBNull, which records "not decided".
                dokument.PodpisWiazacyPrawnie = stan ?? DBNull.Value;
                // Set before saving so that ZapiszDane stores the document's own data without
                // writing its attachments; the list is refreshed once after all documents.
                dokument.NieZapisujZalacznikow = true;
                dokument.ZapiszDane();
            }
            OdswiezDane();
        }

        /// <summary>
        /// Podpisuje dokumenty. Bez listy zaakceptowanych najpierw pyta o sprawdzenie dokumentów
        /// wierszy (wszystkich, gdy nie podano wierszy).
        /// </summary>
        public void AddSignature(DataRow[] wiersze, List<Dokument> zaakceptowane)
        {
            // The first phase only raises the check event, and only when there are documents and a
            // subscriber; signing happens only in a call that passes a non-empty zaakceptowane
            // list.
            if (zaakceptowane == null || zaakceptowane.Count == 0)
            {
                SprawdzenieDokumentowDoPodpisaniaEventArgs args = new SprawdzenieDokumentowDoPodpisaniaEventArgs();
                // Without rows, all rows matching the view's current filter are checked.
                args.Dokumenty = PodajDokumenty(wiersze ?? Tabela.Select(Widok.RowFilter));
                if (args.Dokumenty.Count > 0 && SprawdzenieDokumentowDoPodpisania != null)
                    SprawdzenieDokumentowDoPodpisania(this, args);
                return;
            }
            foreach (Dokument dokument in zaakceptowane)
            {
                // Each document's role request is forwarded only while that document signs, and
                // the handler is removed right after.
                dokument.WyborRoli += new Model.Uchwaly.WyborRoliEventHandler(dokument_WyborRoli);
                // Every document receives the whole accepted list.
                dokument.AddSignature(zaakceptowane);
                dokument.WyborRoli -= new Model.Uchwaly.WyborRoliEventHandler(dokument_WyborRoli);
            }
            OdswiezDane();
        }

        private void dokument_WyborRoli(object sender, Model.Uchwaly.WyborRoliEventArgs e)
        {
            // Without a subscriber the document's SelectedRole is left as it was.
            if (WyborRoli == null)
                return;
            WyborRoliEventArgs args = new WyborRoliEventArgs();
            args.CertSubject = e.CertSubject;
            args.Roles = e.Roles;
            WyborRoli(this, args);
            // The role chosen by the list's subscriber is copied back so the signing document uses
            // it.
            e.SelectedRole = args.SelectedRole;
        }

        /// <summary>
        /// Weryfikuje podpisy dokumentów wierszy (wszystkich, gdy nie podano wierszy); tylko
        /// niezweryfikowane, gdy tak wskazano.
        /// </summary>
        public void VerifySignatures(DataRow[] wiersze, bool tylkoNiezweryfikowane)
        {
            // Without rows, the documents of all rows matching the view's current filter are
            // verified.
            foreach (Dokument dokument in PodajDokumenty(wiersze ?? Tabela.Select(Widok.RowFilter)))
                foreach (PodpisXades podpis in dokument.ListaPodpisow.ToArray())
                    if (!tylkoNiezweryfikowane || podpis.VerData == null)
                        dokument.VerifySignature(podpis);
            // Refreshed once after all documents so the list shows the new verification results.
            OdswiezDane();
        }

        #endregion
    }
}
