/*
 * Base class for an attachment of a planning document. It keeps its owning Dokument, a type GUID
 * that points into the attachment dictionary, and flags used when the document opens, saves or
 * imports it. Kod and Nazwa resolve that GUID in the dictionary as of the document's date. The
 * static factory maps a code back to a concrete subclass through _klasy and builds it with a
 * constructor that takes the Dokument. The import, export and comparison methods are virtual
 * hooks, and their base versions do nothing, write a bare element or return true. ReadOnly and the
 * verification helpers defer to the owning Dokument.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using Model.Administracja;
using Model.Common;
using Model.Uchwaly.Xml.DokumentPlanistyczny;
using Model.UchwalyWPF;
using Velletec.Library.DbWrapper;

namespace Model.Uchwaly
{
    /// <summary>
    /// Załącznik dokumentu planistycznego (uchwały, projektu, WPF): część dokumentu o typie ze
    /// słownika załączników, zapisywana razem z dokumentem.
    /// </summary>
    public abstract class Zalacznik : Element
    {
        /// <summary>
        /// Set once in inicjalizuj and never replaced. inicjalizuj reads dokument.Tag, and
        /// ReadOnly, Weryfikuj and the print-preview check dereference it, so every attachment
        /// needs a non-null document.
        /// </summary>
        private Dokument _dokument;
        private Guid _typ;
        private bool _wywolanyZDokumentu;
        private bool _pozwolZapisacPoprawioneDane;
        private XmlNaglowek _naglowekXml;
        /// <summary>
        /// Fixed by the constructor; subclasses read it directly.
        /// </summary>
        protected bool _narastajaco;
        /// <summary>
        /// Each instance starts with an empty creator collection, and WykonajKreator looks creators
        /// up in it by key.
        /// </summary>
        protected KoleckcjaKreatorow kreatory = new KoleckcjaKreatorow();

        /// <summary>
        /// Klasa załącznika według kodu ze słownika załączników dokumentów planistycznych.
        /// </summary>
        private static readonly Dictionary<string, Type> _klasy = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
        {
            { "Dochody", typeof(PozycjeDochod) },
            { "Wydatki", typeof(PozycjeWydatek) },
            { "Przychody", typeof(PozycjePrzychod) },
            { "Rozchody", typeof(PozycjeRozchod) },
            { "PlanFinansowyDochodowNaZadaniaZlecone", typeof(PozycjeDochodZZ) },
            { "PlanFinansowyWydatkowNaZadaniaZlecone", typeof(PozycjeWydatekZZ) },
            { "WPI", typeof(PozycjeWPI) },
            { "WydatkiInwestycyjne", typeof(PozycjeWydatekInwestycyjny) },
            { "WydatkiUnijne", typeof(PozycjeWydatekUnijny) },
            { "PlanyFinansoweFunduszyCelowych", typeof(PozycjeFunduszCelowy) },
            { "PlanyFinansoweGospodarstwPomocniczych", typeof(PozycjeGospodarstwoPomocnicze) },
            { "PlanyFinansoweZakladowBudzetowych", typeof(PozycjeZakladBudzetowy) },
            { "PlanyFinansoweRachunkowDochodowWlasnych", typeof(PozycjeRachunekDochodowWlasnych) },
            { "PlanyFinansoweRachunkowDochodowOswiatowych", typeof(PozycjeRachunekDochodowOswiatowych) },
            { "Tekst", typeof(Tekst) },
            { "Objasnienia", typeof(Objasnienia) },
            { "CzescRegulacyjna", typeof(ZalacznikCzescRegulacyjna) },
            { "PrognozaDlugu", typeof(PrognozaDlugu) },
            { "WPF", typeof(WPF) },
            { "PrzedsiewzieciaWPF", typeof(WPFPrzedsiewziecia) },
            { "SymulacjaWPF", typeof(SymulacjaWPF) },
            { "SymulacjaAnalizaWPF", typeof(SymulacjaAnalizaWPF) },
        };

        #region Konstruktory

        /// <summary>
        /// Załącznik, który sam ustawia dbWrapper i pobiera swoje dane.
        /// </summary>
        protected Zalacznik(Dokument dokument, bool narastajaco)
            : base()
        {
            // Unlike the other constructor, this one reads nothing from the database.
            inicjalizuj(dokument, narastajaco);
        }

        /// <summary>
        /// Załącznik jednego wiersza o podanym ID: wczytany z bazy albo nowy, gdy go tam nie ma.
        /// Dokument jest ustawiony przed wczytaniem, więc metody wczytania mogą z niego korzystać.
        /// </summary>
        protected Zalacznik(Dokument dokument, Guid id, AbstractMSSQLWrapper db, bool narastajaco)
            : base()
        {
            // ID and dbWrapper must be in place before PobierzDane reads the row for this ID.
            dbWrapper = db;
            ID = id;
            inicjalizuj(dokument, narastajaco);
            InicjalizujObiekt();
            PobierzDane();
            // No row came back for this ID, so a new row is built and the attachment can be saved
            // as a new record.
            if (_row == null)
            {
                // The empty table from dbWrapper is fetched only when PobierzDane left no source
                // table.
                if (_sourceDataTable == null)
                    _sourceDataTable = dbWrapper.GetEmptyTable();
                _row = _sourceDataTable.NewRow();
                // The key is the single primary-key column. With no primary key or a composite one
                // (for example two key columns), the first column is used instead. The ID is
                // written into it only if it holds Guid values.
                DataColumn klucz = _sourceDataTable.PrimaryKey.Length == 1 ? _sourceDataTable.PrimaryKey[0] : _sourceDataTable.Columns[0];
                if (klucz.DataType == typeof(Guid))
                    _row[klucz] = ID;
                // Defaults are applied only to a newly built row, never to one loaded from the
                // database.
                UstawWartosciDomyslne();
            }
            // Runs for both loaded and newly built rows.
            WykonajPoZaladowaniuObiektu();
        }

        private void inicjalizuj(Dokument dokument, bool narastajaco)
        {
            _dokument = dokument;
            _narastajaco = narastajaco;
            // The attachment takes its document's Tag. UstawTyp runs last, so overrides can
            // already use _dokument and _narastajaco.
            Tag = dokument.Tag;
            UstawTyp();
        }

        #endregion

        #region Właściwości

        public Dokument Dokument
        {
            get { return _dokument; }
        }

        /// <summary>
        /// Typ załącznika: pozycja słownika załączników dokumentów planistycznych.
        /// </summary>
        public Guid Typ
        {
            get { return _typ; }
            set { _typ = value; }
        }

        /// <summary>
        /// Kod typu załącznika w słowniku; pusty, gdy typ nie jest ustawiony.
        /// </summary>
        public string Kod
        {
            get
            {
                // An unset type skips the dictionary lookup.
                if (_typ == Guid.Empty)
                    return string.Empty;
                // The lookup uses the dictionary state as of StanSlownikaNaDzien, which follows
                // the owning document when there is one.
                return SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(_typ).Kod.ToString();
            }
        }

        public string Nazwa
        {
            get
            {
                if (_typ == Guid.Empty)
                    return string.Empty;
                return SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(_typ).Nazwa;
            }
        }

        /// <summary>
        /// Słownik załącznika jest słownikiem jego dokumentu.
        /// </summary>
        public override DateTime StanSlownikaNaDzien
        {
            get { return _dokument != null ? _dokument.StanSlownikaNaDzien : base.StanSlownikaNaDzien; }
            set { base.StanSlownikaNaDzien = value; }
        }

        /// <summary>
        /// Załącznik otwarty z dokumentu żyje tak długo jak dokument.
        /// </summary>
        public bool WywolanyZDokumentu
        {
            get { return _wywolanyZDokumentu; }
            set { _wywolanyZDokumentu = value; }
        }

        public bool PozwolZapisacPoprawioneDane
        {
            get { return _pozwolZapisacPoprawioneDane; }
            set { _pozwolZapisacPoprawioneDane = value; }
        }

        public bool Narastajaco
        {
            get { return _narastajaco; }
        }

        /// <summary>
        /// Nagłówek pliku XML, z którego importowany jest załącznik.
        /// </summary>
        public XmlNaglowek NaglowekXml
        {
            get { return _naglowekXml; }
            set { _naglowekXml = value; }
        }

        public KoleckcjaKreatorow Kreatory
        {
            get { return kreatory; }
        }

        /// <summary>
        /// Załącznik jest tylko do odczytu razem z dokumentem i jego sekcją załączników.
        /// </summary>
        public override bool ReadOnly
        {
            get { return base.ReadOnly || _dokument.ReadOnly || _dokument.SekcjaZalacznikiReadOnly; }
        }

        public bool AllowEdit
        {
            get { return !ReadOnly; }
        }

        #endregion

        #region Metody

        protected virtual void UstawTyp()
        {
        }

        public virtual void KasujDane()
        {
        }

        public virtual void Close(bool closingDokument)
        {
            base.Close();
        }

        public AbstractDomainClass WykonajKreator(string key)
        {
            // When the collection gives null for the key, nothing runs and null is returned.
            AbstractKreator kreator = Kreatory[key];
            if (kreator != null)
                return kreator.Wykonaj();
            return null;
        }

        public void Weryfikuj()
        {
            // Verification always covers the whole document, not only this attachment.
            _dokument.Weryfikator.Weryfikuj();
        }

        /// <summary>
        /// Podgląd wydruku załącznika z błędami blokującymi wymaga zgody użytkownika.
        /// </summary>
        public virtual bool SprawdzenieBledowPrzedPodglademWydruku()
        {
            // Without a loaded verifier no check is made and the preview is allowed. With blocking
            // errors, only a Yes answer allows it.
            if (_dokument.WeryfikatorZaladowany && _dokument.Weryfikator.PosiadaBlokujaceBledy)
                return onDomainDialog("Dokument zawiera błędy blokujące. Czy mimo to pokazać podgląd wydruku?", DomainDialog.MessageType.question) == DomainDialog.Result.Yes;
            return true;
        }

        public AbstractDomainClass PodajProgramyInwestycyjne()
        {
            return new ListaProgramowInwestycyjnych();
        }

        public AbstractDomainClass PodajZadaniaInwestycyjne()
        {
            return PodajListeZadan(SlownikHelper.Kod.typyZadanWydatkowych, "zadanieInwestycyjne");
        }

        public AbstractDomainClass PodajZadaniaBiezace()
        {
            return PodajListeZadan(SlownikHelper.Kod.typyZadanWydatkowych, "zadanieBiezace");
        }

        public AbstractDomainClass PodajZadaniaDochodowe()
        {
            return PodajListeZadan(SlownikHelper.Kod.typyZadanDochodowych, "zadanieDochodowe");
        }

        public AbstractDomainClass PodajZrodlaPrzychodowIRozchodow()
        {
            return PodajListeZadan(SlownikHelper.Kod.typyZrodelPrzychodowRozchodow, "zrodloPrzychodowRozchodow");
        }

        private AbstractDomainClass PodajListeZadan(SlownikHelper.Kod slownik, string kod)
        {
            // The list is filtered by a single task type: the GUID of entry kod in dictionary
            // slownik. For example, PodajZadaniaInwestycyjne passes zadanieInwestycyjne from
            // typyZadanWydatkowych.
            ArrayList typy = new ArrayList();
            typy.Add(SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(slownik, kod));
            return new ListaZadan(typy);
        }

        public static implicit operator string(Zalacznik zalacznik)
        {
            // Lets an attachment be used where a string code is expected; a null attachment gives
            // null, not an empty string.
            return zalacznik == null ? null : zalacznik.Kod;
        }

        #endregion

        #region Import, eksport, porównanie

        /// <summary>
        /// Eksport do pliku dokumentu: element o nazwie kodu załącznika.
        /// </summary>
        public virtual void Eksportuj(XmlWriter xml)
        {
            // Kod becomes the element name, so the type must be set. The base version writes an
            // empty element.
            xml.WriteStartElement(Kod);
            xml.WriteEndElement();
        }

        public virtual void Importuj(XmlReader xml, Logger logger)
        {
        }

        public virtual void Importuj(XmlReader xml)
        {
            // Imports with a null logger, so overrides of the two-argument version receive null
            // here.
            Importuj(xml, null);
        }

        /// <summary>
        /// Zapis załącznika do paczki komunikacyjnej.
        /// </summary>
        public virtual void PobierzXml(XmlWriter xml)
        {
            // The base package entry holds only the attachment's ID, inside an element named by
            // Kod.
            xml.WriteStartElement(Kod);
            xml.WriteElementString("ID", ID.ToString());
            xml.WriteEndElement();
        }

        public virtual void WczytajZXml(XmlReader xml)
        {
        }

        public virtual void WykonajPoImporcieZXml()
        {
        }

        public virtual void EksportXML(XmlZalaczniki wlasciciel)
        {
        }

        public virtual void ImportXML(XmlZalaczniki wlasciciel, Logger logger)
        {
        }

        public virtual void SprawdzenieZgodnosciZadanXML(XmlZalaczniki wlasciciel, Logger logger, Guid joConstID)
        {
        }

        /// <summary>
        /// Porównuje dane z wzorcem; przy naprawianiu przepisuje je ze wzorca.
        /// </summary>
        public virtual bool PorownajDane(Zalacznik wzorzec, Logger logger, bool naprawiaj, ref bool autonaprawa)
        {
            return true;
        }

        /// <summary>
        /// Uzupełnia dane sprostowania z załącznika dokumentu sprostowywanego.
        /// </summary>
        public virtual bool UzupełnijDaneSprostowania(Zalacznik poprzedni)
        {
            return true;
        }

        #endregion

        #region Fabryka

        public static Zalacznik MakeConcrete(Dokument dokument, string kod)
        {
            Type klasa;
            // A null or unknown code gives null instead of an exception. The lookup ignores case,
            // so "wpf" and "WPF" build the same class.
            if (kod == null || !_klasy.TryGetValue(kod, out klasa))
                return null;
            // Activator needs a public constructor of the concrete class that takes just the
            // Dokument; without one, CreateInstance throws.
            return (Zalacznik)Activator.CreateInstance(klasa, dokument);
        }

        public static Zalacznik MakeConcrete(Dokument dokument, Guid typ)
        {
            // The GUID is translated to its code in the document's dictionary state and then goes
            // through the code-based factory.
            return MakeConcrete(dokument, SlownikHelper.GetInstance(dokument.StanSlownikaNaDzien).PodajPozycjeSlownika(typ).Kod.ToString());
        }

        /// <summary>
        /// Pełna nazwa klasy załącznika danego typu, pod którą są zarejestrowane jego raporty.
        /// </summary>
        public static string PodajNazweKlasy(Guid typ)
        {
            Type klasa;
            // Unlike MakeConcrete, no document date is passed to the dictionary here. An unknown
            // GUID or an unmapped code gives an empty string.
            PozycjaSlownika pozycja = SlownikHelper.GetInstance().PodajPozycjeSlownika(typ);
            if (pozycja != null && _klasy.TryGetValue(pozycja.Kod.ToString(), out klasa))
                return klasa.FullName;
            return string.Empty;
        }

        /// <summary>
        /// Symbol rozporządzenia wzorca załącznika WPF dokumentu, pod którym są jego raporty;
        /// pusty dla załączników bez wzorca.
        /// </summary>
        public static string PodajTag(Guid dokumentID, Guid typ)
        {
            PozycjaSlownika pozycja = SlownikHelper.GetInstance().PodajPozycjeSlownika(typ);
            // Only the three WPF-related codes have a tag source, and each delegates to its
            // class's PodajTag with the document ID. Any other code, or an unknown GUID, yields an
            // empty string.
            switch (pozycja == null ? string.Empty : pozycja.Kod.ToString())
            {
                case "WPF":
                    return AbstractWPF.PodajTag(dokumentID);
                case "PrzedsiewzieciaWPF":
                    return WPFPrzedsiewziecia.PodajTag(dokumentID);
                case "SymulacjaWPF":
                    return SymulacjaWPF.PodajTag(dokumentID);
                default:
                    return string.Empty;
            }
        }

        #endregion
    }
}
