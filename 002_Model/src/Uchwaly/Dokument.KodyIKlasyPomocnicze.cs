/*
 * Extends Dokument with string codes for categories and types, and with a database count of
 * earlier documents sent to RIO whose seven-year average choice differs. It also re-imports and
 * scripts the stored exported XML, keeps a bit mask of attachments chosen for printing, and
 * serializes print settings. Event argument classes carry data for role choice, signing checks and
 * correction packages. UkladKonfiguracjiPlanowFinansowych loads the project and resolution layouts
 * for one budget year and exports, imports or saves them. KolekcjaZalacznikow is a typed list of
 * Zalacznik that can be reached by position, by code or by type Guid.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Model.Administracja;
using Model.Common;
using System.Data;
using System.Data.Common;
using System.Security.Cryptography.Xml;
using Model.UchwalyWPF;
using static Model.Administracja.PodpisXades;
using DBWrapper.Uchwaly;

namespace Model.Uchwaly
{
    public partial class Dokument : Element, ISkladnikPaczkiKom, IObiektWeryfikowalny
    {
        /// <summary>
        /// Category codes are compared as plain strings; SymulacjaWPF holds the value "SWPF", which
        /// differs from its member name.
        /// </summary>
        public static class KodKategorii
        {
            public const String ProjektWPF = "ProjektWPF";
            public const String ProjektZmianyWPF = "ProjektZmianyWPF";
            public const String WPF = "WPF";
            public const String ZmianaWPF = "ZmianaWPF";
            public const String AutopoprawkaWPF = "AutopoprawkaWPF";
            public const String SymulacjaWPF = "SWPF";
        }

        /// <summary>
        /// Type codes; UkladKonfiguracjiPlanowFinansowych passes Projekt and Uchwala to the
        /// dictionary to look up the layout for each kind of document.
        /// </summary>
        public static class KodTypu
        {
            public const String Projekt = "Projekt";
            public const String Uchwala = "Uchwala";
            public const String ProjektWPF = "ProjektWPF";
            public const String WPF = "WPF";
            public const String SymulacjaWPF = "SWPF";
        }

        /// <summary>
        /// Zwraca liczbę wysłanych do RIO dokumentów (w najnowszej wersji) wprowadzonych przed zapisywanym, o innej wartości wyboru średniej siedmioletniej
        /// </summary>
        /// <returns></returns>
        public int PodajWyslaneOInnejWartosciSredniej()
        {
            // When no choice is stored there is nothing to compare against, so the method returns
            // 0 before it opens a context or reaches the bool cast in the query.
            if (WyborSredniejSiedmioletniej == DBNull.Value)
                return 0;

            // The context lives only for this call, so Count() has to run inside the using block.
            using (var entities = new EF.Entities(EF.Entities.ConnectionString))
            {
                // Documents are matched by sharing the parent position of this document's
                // category, not by having the same category, using the dictionary as of
                // StanSlownikaNaDzien.
                var slownik = SlownikHelper.GetInstance(StanSlownikaNaDzien);
                var kategoriaNadrzedna = (Guid)slownik.PodajPozycjeSlownika((Guid)Kategoria)
                    .NadrzednaPozycja;

                // Fixed adoption cutoff; the query uses a strict greater-than, so documents
                // adopted on the cutoff day itself are not counted.
                var dataPodjeciaDo = new DateTime(2021, 12, 31);

                // A document counts only if it has the same unit and year, a sibling category, and
                // an earlier entry. Earlier means an earlier DataWejscia, or the same DataWejscia
                // with a lower Kolejnosc: at Kolejnosc 3 on the same date, one at 2 counts and one
                // at 3 does not. It must also be adopted after the cutoff, have status
                // WyslanyDoRio and a different ConstID, which leaves out every version of this
                // document. It must be the highest Wersja for its ConstID and hold the opposite
                // average choice.
                return entities.Dokumenty.Where(dok =>
                        dok.JednostkaConstID == (Guid)this.jstConstId &&
                        dok.Rok == this.RokBudzetowy &&
                        dok.Kategoria.PozycjaNadrzednaID == kategoriaNadrzedna &&
                        (dok.DataWejscia < (DateTime)this.DataWejscia
                            || (dok.DataWejscia == (DateTime)this.DataWejscia
                                && dok.Kolejnosc < this.Kolejnosc)) &&
                        dok.DataPodjecia > dataPodjeciaDo &&
                        dok.Status.Kod == "WyslanyDoRio" &&
                        dok.ConstID != (Guid)this.ConstID &&
                        dok.Wersja == entities.Dokumenty
                            .Where(c1 => c1.ConstID == dok.ConstID)
                            .Max(c2 => c2.Wersja) &&
                        dok.WyborSredniejSiedmioletniej != (bool)this.WyborSredniejSiedmioletniej)
                    .Count();
            }
        }

        public AbstractDomainClass PorownanieBudzetuZPlanem( bool czyPlanyFinDoProjektow, Guid typZalacznika, Guid raportID )
        {
            // Builds the wizard for this document, sets its three options through the initializer
            // and returns whatever Wykonaj produces.
            return new Kreatory.WybierzPlanyFinansoweDoPorownaniaZBudzetem( this ) { 
                TypZalacznika = typZalacznika,
                RaportID = raportID,
                CzyPlanyFinDoProjektow = czyPlanyFinDoProjektow
            }.Wykonaj();
        }


        public virtual void ImportXMLDokumentuZWyeksportowanyXml()
        {
            // The stream covers the whole stored byte array of the previously exported XML.
            var ms = new MemoryStream(WyeksportowanyXml, 0, WyeksportowanyXml.Length);

            var xmldoc = new XmlDocument();
            // With a null resolver, Load does not fetch external DTDs or entities that the stored
            // XML refers to.
            xmldoc.XmlResolver = null;
            xmldoc.Load(ms);
            // The parsed document goes through the same import path that handles a processed
            // communication package.
            ImportujPoPrzetworzeniuPaczki(xmldoc);
        }

        

        public string SkryptSqlWeksportowanyXml()
        {
            // Produces a T-SQL script that rewrites pl_WyeksportowanyXml for this row. It first
            // sets the column to NULL, then writes the bytes in chunks, each one a TEXTPTR lookup
            // followed by an UPDATETEXT at the chunk's offset with a hex literal.
            StringBuilder sb = new StringBuilder();

            // Example: 10000 bytes gives chunks at offsets 0, 4096 and 8192, so the script holds
            // three UPDATETEXT blocks.
            int rozmiarKawalka = 4 * 1024; // MAKSYMALNY ROZMIAR W BAJTACH ciagu hexa sklejanego przy konwersji z byte[]

            string nazwaTabeli = "uch_Plan";

            // The row is picked by this document's ID, written as a quoted literal in every WHERE
            // clause.
            String warunek = " pl_ID='" + ID.ToString() + "'";

            sb.Append("--dotyczy : " + PobierzNazwe() + "  --");
            sb.Append(Environment.NewLine);

            sb.Append("--skrypt zawiera dane z poziomu : " + Licencja.Instance.TypJednostki.ToString() + "  --");
            sb.Append(Environment.NewLine);
            sb.Append(Environment.NewLine);

            string blobField = "pl_WyeksportowanyXml";

            sb.Append("-- duze dane binarne: " + blobField + "  --");
            sb.Append(Environment.NewLine);
            sb.Append("UPDATE " + nazwaTabeli + " SET " + blobField + "= NULL WHERE " + warunek);
            sb.Append(Environment.NewLine);

            sb.Append(Environment.NewLine);
            //Odczyt zawartości
            byte[] dane = null;

            bool toutf16 = false;

            dane = WyeksportowanyXml;

            //Zapisanie do skryptu
            sb.Append(@"DECLARE @txtptr binary(16)");
            // An empty array produces no chunk blocks; the script then holds only the header, the
            // NULL update, the DECLARE and the closing marker.
            for (int offset = 0; offset < dane.Length; offset += rozmiarKawalka)
            {
                sb.Append(Environment.NewLine);
                sb.Append(@"SELECT @txtptr = TEXTPTR(" + blobField + ") FROM " + nazwaTabeli + " WHERE " + warunek);
                sb.Append(Environment.NewLine);

                // The SQL offset is halved only when toutf16 is true; as set here it equals the
                // byte offset.
                int offsetSql = toutf16 ? (offset / 2) : offset;

                // A delete length of 0 makes UPDATETEXT insert at the offset without replacing
                // anything, and the hex literal on the next line supplies the data.
                sb.Append(@"UPDATETEXT " + nazwaTabeli + "." + blobField + " @txtptr " + offsetSql.ToString() + " 0 ");
                sb.Append(Environment.NewLine);

                sb.Append(Utils.ConvertBinaryToHexString(dane, offset, rozmiarKawalka));
                sb.Append(Environment.NewLine);
                sb.Append(Environment.NewLine);
            }
            sb.Append("--");
            sb.Append(Environment.NewLine);
            sb.Append(Environment.NewLine);

            return sb.ToString();
        }

        public bool CzyMoznaZaznaczycZalacznikDoDruku(String kod)
        {
            var zalacznik = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, kod);

            // Zalaczniki is a bit mask of the attachments added to the document; an attachment
            // whose bit is not set cannot be chosen for printing, so the user is told why and
            // false is returned.
            if ((zalacznik.WartoscBitowa & Zalaczniki) == 0)
            {
                onDomainDialog("Nie można dodać do wydruku załącznika który nie jest dodany do dokumentu!", DomainDialog.MessageType.information);
                return false;
            }

            return true;
        }

        public void WydrukZalacznikowWpfUstawStan( String kod, Boolean operacja )
        {
            var zalacznik = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, kod).WartoscBitowa;

            // The bit is added or subtracted arithmetically rather than with OR/AND. The mask
            // stays correct only if true is passed for an attachment that is not yet set and false
            // for one that is; for example, 0b0101 with bit 0b0010 and true gives 0b0111.
            if ( operacja )
                ZalacznikDruk += zalacznik;
            else
                ZalacznikDruk -= zalacznik;
        }

        public Boolean WydrukZalacznikowWpfStan( String kod )
        {
            var zalacznik = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, kod).WartoscBitowa;

            // True when the attachment's bit is present in ZalacznikDruk.
            return ( zalacznik & ZalacznikDruk ) > 0;
        }

        public void ZapiszUstawieniaWydruku()
        {            
            // Writes the XML form of UstawieniaWydruku straight into the row's pl_ParametryWydruku
            // column; the binary serializer below is not used here.
            Row["pl_ParametryWydruku"] = SerializujParametryWydrukuXml(UstawieniaWydruku);            
        }

        public Byte[] SerializujParametryWydruku(Object doSerializacji)
        {
            return SerializatorUstawieniaWydrukuUchwaly.Serializuj(doSerializacji);            
        }

        public StringBuilder SerializujParametryWydrukuXml(Object doSerializacji)
        {
            return SerializatorUstawieniaWydrukuUchwaly.SerializujDoXML(doSerializacji);
        }

        /// <summary>
        /// Byte arrays must come from SerializujParametryWydruku and strings from the XML variant;
        /// each call is handed to the matching method of SerializatorUstawieniaWydrukuUchwaly.
        /// </summary>
        public DokumentUstawieniaWydruku DeserializujParametryWydruku (Byte[] dane)
        {
            return SerializatorUstawieniaWydrukuUchwaly.Deserializuj<DokumentUstawieniaWydruku>(dane);
        }

        public DokumentUstawieniaWydruku DeserializujParametryWydrukuXml(String dane)
        {
            return SerializatorUstawieniaWydrukuUchwaly.DeserializujXML<DokumentUstawieniaWydruku>(dane);
        }

        /// <summary>
        /// Zdarzenie informujące że został skasowany załącznik ze źródła wpf
        /// </summary>
        public event EventHandler SkasowanoZalacznikWpf;
        public event EventHandler SkasowanoZalacznikPrzedsiewziec;
    }

    /// <summary>
    /// Carries the certificate subject and the candidate roles to a handler; SelectedRole has a
    /// setter so the handler can pass its choice back to the sender.
    /// </summary>
    public class WyborRoliEventArgs: EventArgs
    {
        public string CertSubject
        {
            get;
            set;
        }

        public List<SignRole> Roles
        {
            get;
            set;
        }

        public SignRole SelectedRole
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Passes the documents selected for signing to a handler that checks them.
    /// </summary>
    public class SprawdzenieDokumentowDoPodpisaniaEventArgs: EventArgs
    {
        public List<Dokument> Dokumenty
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Klasa definiująca konfigurację załączników dla budżetów (WPF) oraz dla uchwał, które będą przekształcane w dokumenty WPF
    /// </summary>
    public class UkladKonfiguracjiPlanowFinansowych : Element
    {

        public RokBudzetowy RokBudzetowy
        {
            get;
            set;
        }

        /// <summary>
        /// Układ dla projektów
        /// </summary>
        public UkladDokumentowPlanistycznych KonfiguracjaProjektow
        {
            get;
            set;
        }

        /// <summary>
        /// Układ dla uchwał
        /// </summary>
        public UkladDokumentowPlanistycznych KonfiguracjaUchwal
        {
            get;
            set;
        }

        public Guid JstConstID
        {
            get;
            private set;
        }

        /// <summary>
        /// RokBudzetowy is set only by the year constructor; after the Guid-only constructor it
        /// stays null until assigned, and reading Nazwa then fails.
        /// </summary>
        public String Nazwa {
            get
            {
                return RokBudzetowy.Rok.ToString();
            }            
        }       

        public UkladKonfiguracjiPlanowFinansowych(Guid jstConstID)
        {
            this.JstConstID = jstConstID;            
        }

        /// <summary>
        ///  Podajemy rok budżetowy np. 2016
        /// </summary>
        /// <param name="rokBudzetowy"></param>
        public UkladKonfiguracjiPlanowFinansowych( int rokBudzetowy, Guid jstConstID )
        {
            // The year constructor loads both layouts at once, so the object is ready for export
            // as soon as it is built.
            RokBudzetowy rb = new RokBudzetowy(rokBudzetowy);
            this.RokBudzetowy = rb;

            this.JstConstID = jstConstID;

            // od razu pobieramy powiązane obiekty

            // dokumenty dla  WPF

            object idUkladuProj = UkladDokumentowPlanistycznych.PodajIDUkladuDokumentowPlanistycznych(
                        jstConstID, 
                        rokBudzetowy,
                        new Guid("5D07DE69-A056-403D-A32C-AE08B2343A44"),
                        SlownikHelper.GetInstance().PodajGuidPozycjiSlownika( SlownikHelper.Kod.typyDokumentowPlanistycznych , Dokument.KodTypu.Projekt )

                    );

            // The lookup returns an object; a configuration is created only when it is a Guid, and
            // otherwise the property stays null. Both lookups pass the same fixed Guid and differ
            // only in the document type code.
            if( idUkladuProj != null && idUkladuProj is Guid )
            {
                this.KonfiguracjaProjektow = new UkladDokumentowPlanistycznych( (Guid)idUkladuProj);
            }

            //dokumenty dla Uchwał

            object idUkladuUchwal = UkladDokumentowPlanistycznych.PodajIDUkladuDokumentowPlanistycznych(
                            jstConstID,
                            rokBudzetowy,
                            new Guid("5D07DE69-A056-403D-A32C-AE08B2343A44"),
                            SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, Dokument.KodTypu.Uchwala)

                        );

            if (idUkladuUchwal != null && idUkladuUchwal is Guid)
            {
                this.KonfiguracjaUchwal = new UkladDokumentowPlanistycznych((Guid)idUkladuUchwal);
            }

        }

        /// <summary>
        /// Weryfikacja poprawności danych
        /// </summary>
        /// <returns></returns>
        public Boolean Weryfikuj()
        {
            // A dialog appears only when both layouts are missing; the method then returns false
            // unless the user answers Yes. With at least one layout it returns true without
            // asking.
            if (KonfiguracjaProjektow == null && KonfiguracjaUchwal == null)
            {
                string DialogMessage = "Nie został zdefiniowany układ załączników." + System.Environment.NewLine;
                DialogMessage += "Plik wynikowy zawierał będzie jedynie dane pozwalające zainicjować roku budżetowy." + System.Environment.NewLine;
                DialogMessage += System.Environment.NewLine + "Czy chcesz kontynuować ?";

                if (onDomainDialog(DialogMessage, DomainDialog.MessageType.question)
                    != DomainDialog.Result.Yes)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Eksport danych do XML
        /// </summary>
        /// <param name="fileName"></param>
        public void EksportXML(String fileName)
        {
            // This overload drops the result; success or failure is shown only through the dialog.
            EksportXML(fileName, null);
        }

        /// <summary>
        /// Eksport danych do XML, z dostarczonym loggerem
        /// </summary>
        /// <param name="fileName"></param>
        public Boolean EksportXML(String fileName, Logger logger)
        {
            // With a supplied logger, the exporter writes to it and is marked as using an outer
            // logger, and no dialogs are shown. Without one, a dialog reports the outcome.
            Xml.XmlUkladKonfiguracjiPlanowFinansowychEksporter eksporter = new Xml.XmlUkladKonfiguracjiPlanowFinansowychEksporter(this);

            if (logger != null)
            {
                eksporter.OuterLogger = true;
                eksporter.Logger = logger;
            }

            if (eksporter.Eksportuj(fileName))
            {
                if (logger == null)
                    onDomainDialog("Operacja zakończyła się prawidłowo.", DomainDialog.MessageType.information);
                return true;
            }
            else
            {
                if (logger == null)
                    onDomainDialog("Operacja zakończyła się nieprawidłowo.", DomainDialog.MessageType.error);
                return false;
            }
        }

        /// <summary>
        /// Import danych z XML
        /// </summary>
        /// <param name="fileName"></param>
        public void ImportXML(String fileName)
        {
            // This overload drops the result; the outcome is reported by dialog, because no logger
            // is passed.
            ImportXML(fileName, null);
        }

     
        /// <summary>
        /// Import danych z XML, z dostarczonym loggerem
        /// </summary>
        /// <param name="fileName"></param>
        public Boolean ImportXML(String fileName, Logger logger)
        {
            // Works like EksportXML: a supplied logger turns off the dialogs and is handed to the
            // importer as an outer logger.
            Xml.XmlUkladKonfiguracjiPlanowFinansowychImporter importer = new Xml.XmlUkladKonfiguracjiPlanowFinansowychImporter(this);

            if (logger != null)
            {
                importer.OuterLogger = true;
                importer.Logger = logger;
            }

            if (importer.Importuj(fileName))
            {
                if (logger == null)
                    onDomainDialog("Operacja importu została zakończona.", DomainDialog.MessageType.information);
                return true;
            }
            else
            {
                if (logger == null)
                    onDomainDialog("Operacja zakończyła się nieprawidłowo.", DomainDialog.MessageType.error);
                return false;
            }
        }

        /// <summary>
        /// Utworzenie obiektu loggera
        /// </summary>
        /// <returns></returns>
        public Logger UruchomLoggera()
        {
            Logger logger = new Logger();
            // The logger is announced through OnObiektWystrzelony before it is returned, so
            // listeners can attach to it before any events are logged.
            OnObiektWystrzelony(logger);

            return logger;
        }

        /// <summary>
        /// Zapis danych
        /// </summary>
        /// <param name="logger"></param>
        /// <returns></returns>
        public Boolean ZapiszDane(Logger logger)
        {
            // The year is saved first. For each layout present, its detail configuration rows are
            // deleted by layout ID before the layout is saved with WeakValidation. A failed save
            // is only logged and the method still returns true. The logger must not be null
            // whenever at least one layout exists.
            var m_DBSzczegolowoscZalacznikow = new DBSzczegolowoscZalacznikow();

            RokBudzetowy.ZapiszDane();            

            if (KonfiguracjaProjektow != null)
            {
                m_DBSzczegolowoscZalacznikow.UsunKonfSzczegUkladu(KonfiguracjaProjektow.ID);

                KonfiguracjaProjektow.WeakValidation = true;
                if (KonfiguracjaProjektow.ZapiszDane())
                    logger.LogEvent(LogEventType.success, "Zapis konfiguracji układu dla projektów budżetu zakończony.");
                else
                    logger.LogEvent(LogEventType.error, "Zapis konfiguracji układu dla projektów budżetu budżetu nie powiódł się.");
            }

            if (KonfiguracjaUchwal != null)
            {
                m_DBSzczegolowoscZalacznikow.UsunKonfSzczegUkladu(KonfiguracjaUchwal.ID);

                KonfiguracjaUchwal.WeakValidation = true;
                if (KonfiguracjaUchwal.ZapiszDane())
                    logger.LogEvent(LogEventType.success, "Zapis konfiguracji układu dla uchwał budżetu zakończony.");
                else
                    logger.LogEvent(LogEventType.error, "Zapis konfiguracji układu dla uchwał budżetu nie powiódł się.");
            }

            return true;
        }
    }

    public class ZezwolenieNaSprostowanieGeneratedEventArgs: EventArgs
    {
        private Model.Komunikacja.PaczkaKomunikacyjna _paczkaKomunikacyjna;

        public Model.Komunikacja.PaczkaKomunikacyjna PaczkaKomunikacyjna
        {
            get { return _paczkaKomunikacyjna; }
            set { _paczkaKomunikacyjna = value; }
        }
    }

    public class KolekcjaZalacznikow : CollectionBase
    {
        /// <summary>
        /// Typed access over CollectionBase.List; the cast fails if the list holds an object that
        /// is not a Zalacznik.
        /// </summary>
        public Zalacznik this[int index]
        {
            get { return (Zalacznik)List[index]; }
            set { List[index] = value; }
        }

        public Zalacznik this[String key]
        {
            get {
                // The code is turned into a type Guid through the attachment dictionary, and the
                // Guid indexer below does the actual search or update.
                return this[
                        SlownikHelper.GetInstance().PodajGuidPozycjiSlownikaWszystkie(
                            SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych,
                            key
                        )                        
                   ];
            }
            set { 
                this[
                        SlownikHelper.GetInstance().PodajGuidPozycjiSlownikaWszystkie(
                            SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych,
                            key
                        )                         
                   ] = value; 
            }
        }

        public Zalacznik this[Guid typ]
        {
            get
            {
                // Linear search that returns the first attachment with a matching Typ, or null
                // when none is found.
                foreach (object el in List)
                    if (((Zalacznik)el).Typ == typ)
                        return (Zalacznik)el;
                return null;
            }
            set
            {
                // Replaces the first attachment with a matching Typ, or removes it when value is
                // null. When nothing matches, a non-null value is appended and a null value does
                // nothing.
                for (int i = 0; i < List.Count; i++)
                {
                    if (this[i].Typ == typ)
                    {
                        if (value == null)
                        {
                            RemoveAt(i);
                            return;
                        }
                        else
                        {
                            this[i] = value;
                            return;
                        }
                    }
                }
                if (value != null)
                {
                    Add(value);
                }
            }
        }

        public int Add(Zalacznik value)
        {
            return List.Add(value);
        }

        public int IndexOf(Zalacznik value)
        {
            return List.IndexOf(value);
        }

        public void Insert(int index, Zalacznik value)
        {
            List.Insert(index, value);
        }

        public void Remove(Zalacznik value)
        {
            List.Remove(value);
        }

        public bool Contains(Zalacznik value)
        {
            // If value is not of type Zalacznik, this will return false.
            return (List.Contains(value));
        }

        /// <summary>
        /// Compares by the attachment's code, not by its type Guid.
        /// </summary>
        public bool Contains(String key)
        {
            // Linear scan that stops at the first matching Kod; an empty collection gives false.
            foreach (object el in List)
                if (((Zalacznik)el).Kod == key)
                    return true;
            return false;
        }
    }
}
