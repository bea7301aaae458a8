/*
 * Carries rows of database tables inside a package component on the sending side and merges them
 * into local tables on the receiving side. A subclass supplies an ordered list of Tabela entries
 * through Tabele. PobierzXml writes each entry's rows under one Dane element, and WczytajZXml
 * reads the unit list and pairs Dane elements with entries by position. Przetworz then runs each
 * source wrapper's preparation step before Scal overwrites or appends rows by key. Since pairing
 * goes by position, sender and receiver must build Tabele in the same order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using DBWrapper.Komunikacja.TransferDBWrappers;
using Model.Common;
using Velletec.Library.DbWrapper;

namespace Model.Komunikacja
{
    /// <summary>
    /// Składnik paczki niosący wiersze tabel nadawcy (słowniki, jednostki, okresy, zadania ...):
    /// u odbiorcy każda tabela trafia do swojej tabeli (wiersz o tym samym kluczu jest nadpisywany,
    /// nowy dopisywany), po przygotowaniu celu przez wrapper (np. usunięciu starych pozycji).
    /// </summary>
    public abstract class AbstractDataTransfer : ISkladnikPaczkiKom
    {
        private const string TagTransfer = "Transfer";
        private const string TagJednostka = "Jednostka";
        private const string TagDane = "Dane";

        /// <summary>
        /// Unit identifiers: empty, never null, when built with none. WczytajZXml replaces them
        /// with the list it reads.
        /// </summary>
        private Guid[] _jednostki;
        /// <summary>
        /// Received tables, in Tabele order. This stays null until WczytajZXml runs.
        /// </summary>
        private List<DataTable> _dane;

        protected AbstractDataTransfer(params Guid[] jednostki)
        {
            // A null array becomes empty, so loops over the units never meet null.
            _jednostki = jednostki ?? new Guid[0];
        }

        /// <summary>
        /// Jednostki (jst_ConstID), których dane niesie składnik.
        /// </summary>
        protected Guid[] Jednostki
        {
            get { return _jednostki; }
        }

        /// <summary>
        /// Wrappery danych w kolejności zapisu u odbiorcy: Zrodlo czyta dane nadawcy i przygotowuje
        /// cel, Cel zapisuje wiersze (jego zapytanie wskazuje tabelę).
        /// </summary>
        protected abstract IList<Tabela> Tabele();

        /// <summary>
        /// One table to transfer. With a source, rows come from the source wrapper and that source
        /// also prepares the target. With a filter, rows are the target's whole table narrowed by
        /// the filter, and no preparation step runs.
        /// </summary>
        protected class Tabela
        {
            public Tabela(Func<IAdditionalDBDataTransfer> zrodlo, Func<AbstractMSSQLWrapper> cel)
            {
                Zrodlo = zrodlo;
                Cel = cel;
            }

            public Tabela(Func<AbstractMSSQLWrapper> wrapper, Func<DataTable, DataTable> filtr)
            {
                Cel = wrapper;
                Filtr = filtr;
            }

            public Func<IAdditionalDBDataTransfer> Zrodlo { get; private set; }
            public Func<AbstractMSSQLWrapper> Cel { get; private set; }
            public Func<DataTable, DataTable> Filtr { get; private set; }

            /// <summary>
            /// Only the first constructor sets Zrodlo, so an entry built with a filter always takes
            /// the second branch.
            /// </summary>
            public DataTable Dane()
            {
                return Zrodlo != null ? Zrodlo().PobierzDane() : Filtr(Cel().GetTable());
            }
        }

        public abstract string PobierzNazwe();

        public string PobierzNazweKlasy()
        {
            return GetType().FullName;
        }

        public int PobierzWersje()
        {
            // Fixed at 1; WczytajZXml ignores the version number it is passed.
            return 1;
        }

        public bool ZbudowanyZXmlWSkrzynce { get; set; }

        public bool DostepnyPodglad
        {
            get { return false; }
        }

        public void PobierzXml(XmlWriter xml)
        {
            // Layout: one Transfer element holding all Jednostka elements first, then one Dane
            // element per entry in Tabele order. WczytajZXml relies on this order.
            xml.WriteStartElement(TagTransfer);
            foreach (Guid jednostka in _jednostki)
                xml.WriteElementString(TagJednostka, jednostka.ToString());
            foreach (Tabela tabela in Tabele())
            {
                xml.WriteStartElement(TagDane);
                new DataTableSerializer(tabela.Dane()).FlatSerialize(xml);
                xml.WriteEndElement();
            }
            xml.WriteEndElement();
        }

        public void WczytajZXml(XmlReader xml, int WersjaSkladnika)
        {
            XmlDocument doc = new XmlDocument();
            // Loading through ReadSubtree limits the document to the current element.
            doc.Load(xml.ReadSubtree());
            List<Guid> jednostki = new List<Guid>();
            foreach (XmlElement jednostka in doc.DocumentElement.GetElementsByTagName(TagJednostka))
                jednostki.Add(new Guid(jednostka.InnerText));
            // Units are assigned before Tabele is called, so entries built from Jednostki use the
            // received units, for example ZadanieDataTransfer's target.
            _jednostki = jednostki.ToArray();

            IList<Tabela> tabele = Tabele();
            _dane = new List<DataTable>();
            XmlNodeList dane = doc.DocumentElement.GetElementsByTagName(TagDane);
            // Pairing goes by position, and surplus Dane elements or surplus entries are skipped.
            // Example: three Dane elements and two entries load two tables.
            for (int i = 0; i < dane.Count && i < tabele.Count; i++)
            {
                // Starts from the target's empty table, so received rows take the local schema.
                DataTable tabela = tabele[i].Cel().GetEmptyTable();
                // FirstChild is the table that FlatSerialize wrote inside this Dane element.
                using (XmlReader czytnik = new XmlNodeReader(dane[i].FirstChild))
                    new DataTableSerializer().FlatDeserialize(czytnik, tabela);
                _dane.Add(tabela);
            }
        }

        public object Przetworz(PrzetworzInfo info)
        {
            IList<Tabela> tabele = Tabele();
            // When _dane is null, that is, the component was not read from XML, nothing is merged
            // and null is returned.
            for (int i = 0; i < tabele.Count && _dane != null && i < _dane.Count; i++)
            {
                if (tabele[i].Zrodlo != null)
                {
                    IAdditionalDBDataTransfer zrodlo = tabele[i].Zrodlo();
                    // With no units, preparation still runs once with Guid.Empty; otherwise it
                    // runs once per unit, before that table is merged.
                    if (_jednostki.Length == 0)
                        zrodlo.WykonajPrzedPrzetworzeniem(Guid.Empty);
                    foreach (Guid jednostka in _jednostki)
                        zrodlo.WykonajPrzedPrzetworzeniem(jednostka);
                }
                // Each entry's preparation and merge finish before the next entry starts.
                Scal(tabele[i].Cel(), _dane[i]);
            }
            return null;
        }

        /// <summary>
        /// Przy odzyskiwaniu wysłanej paczki wiersze wracają do bazy nadawcy jak u odbiorcy.
        /// </summary>
        public void OdzyskanoSkladnik(DateTime data, ArrayList odbiorcy)
        {
            // Przetworz never reads its info argument, so null is passed.
            Przetworz(null);
        }

        /// <summary>
        /// Wiersze o kluczu, który już jest, nadpisują go; pozostałe są dopisywane.
        /// </summary>
        private static void Scal(AbstractMSSQLWrapper cel, DataTable nowe)
        {
            // Reads the whole local table, so key matching happens in memory.
            DataTable lokalne = cel.GetTable();
            DataColumn klucz = Klucz(lokalne);
            // Setting this key requires the local values in that column to be unique and non-null.
            if (lokalne.PrimaryKey.Length == 0)
                lokalne.PrimaryKey = new[] { klucz };
            // Keys are compared as text; if local rows share a key, the last one read wins.
            Dictionary<string, DataRow> wedlugKlucza = new Dictionary<string, DataRow>();
            foreach (DataRow wiersz in lokalne.Rows)
                wedlugKlucza[wiersz[klucz].ToString()] = wiersz;

            foreach (DataRow nowy in nowe.Rows)
            {
                DataRow wiersz;
                // The incoming table must have a column with the local key's name. Example: with
                // local key jo_ID, an incoming row with jo_ID 5 overwrites the local row 5, while
                // jo_ID 6 becomes a new row.
                bool dopisz = !wedlugKlucza.TryGetValue(nowy[klucz.ColumnName].ToString(), out wiersz);
                if (dopisz)
                    wiersz = lokalne.NewRow();
                // Copies only columns present on both sides and writable locally. Columns found
                // only locally keep their values when a row is overwritten and keep their defaults
                // on a new row.
                foreach (DataColumn kolumna in lokalne.Columns)
                    if (nowe.Columns.Contains(kolumna.ColumnName) && !kolumna.ReadOnly)
                        wiersz[kolumna] = nowy[kolumna.ColumnName];
                if (dopisz)
                    lokalne.Rows.Add(wiersz);
            }
            // All changes to this table are saved in one UpdateTable call at the end.
            cel.UpdateTable(lokalne);
        }

        /// <summary>
        /// Picks the key: the single primary key column if there is one; otherwise the first column
        /// whose name ends in _ID, ignoring case; otherwise the first column. Example: with columns
        /// nazwa and jo_Id and no primary key, jo_Id is chosen. A two-column primary key is never
        /// used.
        /// </summary>
        private static DataColumn Klucz(DataTable tabela)
        {
            if (tabela.PrimaryKey.Length == 1)
                return tabela.PrimaryKey[0];
            foreach (DataColumn kolumna in tabela.Columns)
                if (kolumna.ColumnName.EndsWith("_ID", StringComparison.OrdinalIgnoreCase))
                    return kolumna;
            return tabela.Columns[0];
        }

        /// <summary>
        /// Removes in place, and returns the same table, every row whose column value as text is
        /// not among the given values; an empty collection empties the table. It walks backwards so
        /// RemoveAt never shifts rows not yet checked. Example: values {a, b} and rows a, c, b
        /// leave a and b.
        /// </summary>
        protected static DataTable Wybierz(DataTable tabela, string kolumna, ICollection wartosci)
        {
            HashSet<string> dozwolone = new HashSet<string>();
            foreach (object wartosc in wartosci)
                dozwolone.Add(wartosc.ToString());
            for (int i = tabela.Rows.Count - 1; i >= 0; i--)
                if (!dozwolone.Contains(tabela.Rows[i][kolumna].ToString()))
                    tabela.Rows.RemoveAt(i);
            return tabela;
        }
    }

    /// <summary>
    /// Jednostki organizacyjne podległe jednostkom.
    /// </summary>
    public class SlownikJednostekOrganizacyjnychDataTransfer : AbstractDataTransfer
    {
        public SlownikJednostekOrganizacyjnychDataTransfer() { }
        public SlownikJednostekOrganizacyjnychDataTransfer(Guid jstConstID) : base(jstConstID) { }
        public SlownikJednostekOrganizacyjnychDataTransfer(Guid[] jstConstIDs) : base(jstConstIDs) { }

        public override string PobierzNazwe()
        {
            return "Słownik jednostek organizacyjnych";
        }

        protected override IList<Tabela> Tabele()
        {
            return new[] { new Tabela(() => new DBSlownikJednostekOrganizacyjnychDataTransfer(Jednostki), () => new DBSlownikJednostekOrganizacyjnychDataTransfer()) };
        }
    }

    /// <summary>
    /// Jak SlownikJednostekOrganizacyjnychDataTransfer, przy synchronizacji jednostek.
    /// </summary>
    public class SlownikJednostekOrganizacyjnychSynchDataTransfer : SlownikJednostekOrganizacyjnychDataTransfer
    {
        public SlownikJednostekOrganizacyjnychSynchDataTransfer() { }
        public SlownikJednostekOrganizacyjnychSynchDataTransfer(Guid[] jstConstIDs) : base(jstConstIDs) { }
    }

    /// <summary>
    /// Okresy rachunkowe jednostek podległych (u odbiorcy zastępują dotychczasowe).
    /// </summary>
    public class OkresyRachunkuDataTransfer : AbstractDataTransfer
    {
        public OkresyRachunkuDataTransfer() { }
        public OkresyRachunkuDataTransfer(Guid jstConstID) : base(jstConstID) { }
        public OkresyRachunkuDataTransfer(Guid[] jstConstIDs) : base(jstConstIDs) { }

        public override string PobierzNazwe()
        {
            return "Okresy rachunkowe jednostek";
        }

        protected override IList<Tabela> Tabele()
        {
            return new[] { new Tabela(() => new DBOkresyRachunkuDataTransfer(Jednostki), () => new DBOkresyRachunkuDataTransfer()) };
        }
    }

    /// <summary>
    /// Grupy paragrafów użytkownika jednostek z ich paragrafami.
    /// </summary>
    public class GrupaParagrafowUzytkownikaDataTransfer : AbstractDataTransfer
    {
        public GrupaParagrafowUzytkownikaDataTransfer() { }
        public GrupaParagrafowUzytkownikaDataTransfer(Guid jstConstID) : base(jstConstID) { }
        public GrupaParagrafowUzytkownikaDataTransfer(Guid[] jstConstIDs) : base(jstConstIDs) { }

        public override string PobierzNazwe()
        {
            return "Grupy paragrafów użytkownika";
        }

        protected override IList<Tabela> Tabele()
        {
            return new[]
            {
                new Tabela(() => new DBGrupaUzytkownikaTransfer(Jednostki), () => new DBGrupaUzytkownikaTransfer()),
                new Tabela(() => new DBGrupaUzytkownikaPowiazaniaTransfer(Jednostki), () => new DBGrupaUzytkownikaPowiazaniaTransfer())
            };
        }
    }

    /// <summary>
    /// Źródła finansowania inwestycji zdefiniowane przez jednostki.
    /// </summary>
    public class ZrodloFinansowaniaInwestycjiUzytkownikaDataTransfer : AbstractDataTransfer
    {
        public ZrodloFinansowaniaInwestycjiUzytkownikaDataTransfer() { }
        public ZrodloFinansowaniaInwestycjiUzytkownikaDataTransfer(Guid jstConstID) : base(jstConstID) { }
        public ZrodloFinansowaniaInwestycjiUzytkownikaDataTransfer(Guid[] jstConstIDs) : base(jstConstIDs) { }

        public override string PobierzNazwe()
        {
            return "Źródła finansowania inwestycji";
        }

        protected override IList<Tabela> Tabele()
        {
            return new[] { new Tabela(() => new DBZrodloFinansowaniaInwestycjiUzytkownikaTransfer(Jednostki), () => new DBZrodloFinansowaniaInwestycjiUzytkownikaTransfer()) };
        }
    }

    /// <summary>
    /// Zadania (przedsięwzięcia, inwestycje) jednostek.
    /// </summary>
    public class ZadanieDataTransfer : AbstractDataTransfer
    {
        public ZadanieDataTransfer() { }
        public ZadanieDataTransfer(Guid jstConstID) : base(jstConstID) { }
        public ZadanieDataTransfer(Guid[] jstConstIDs) : base(jstConstIDs) { }

        public override string PobierzNazwe()
        {
            return "Zadania jednostek";
        }

        protected override IList<Tabela> Tabele()
        {
            // Unlike the other entries, the target wrapper also gets the units; on the receiver
            // these are the units read from the package.
            return new[] { new Tabela(() => new DBZadanieDataTransfer(Jednostki), () => new DBZadanieDataTransfer(Jednostki)) };
        }
    }

    /// <summary>
    /// Zatwierdzone rozporządzenia z klasyfikacją budżetową (działy, rozdziały, paragrafy,
    /// finansowanie paragrafów, grupy systemowe i ich paragrafy).
    /// </summary>
    public class RozporzadzenieDataTransfer : AbstractDataTransfer
    {
        public override string PobierzNazwe()
        {
            return "Klasyfikacja budżetowa";
        }

        protected override IList<Tabela> Tabele()
        {
            // Entries with the filter t => t send the whole table, and the receiver runs no
            // preparation step for them.
            return new[]
            {
                new Tabela(() => new DBWrapper.Administracja.DBRozporzadzenie(), t => t),
                new Tabela(() => new DBDzialTransfer(), () => new DBDzialTransfer()),
                new Tabela(() => new DBRozdzialTransfer(), () => new DBRozdzialTransfer()),
                new Tabela(() => new DBParagrafTranfer(), () => new DBParagrafTranfer()),
                new Tabela(() => new DBFinansowanieParagrafuTransfer(), () => new DBFinansowanieParagrafuTransfer()),
                new Tabela(() => new DBGrupaSystmowaTransfer(), () => new DBGrupaSystmowaTransfer()),
                new Tabela(() => new DBGrupaSystemowaPowiazaniaTransfer(), () => new DBGrupaSystemowaPowiazaniaTransfer())
            };
        }
    }

    /// <summary>
    /// Reguły kontrolne.
    /// </summary>
    public class RegulyKontrolneDataTranfer : AbstractDataTransfer
    {
        public override string PobierzNazwe()
        {
            return "Reguły kontrolne";
        }

        protected override IList<Tabela> Tabele()
        {
            return new[] { new Tabela(() => new DBWrapper.Administracja.DBRegulaKontrolna(), t => t) };
        }
    }

    /// <summary>
    /// Słowniki systemowe (meta słowniki z pozycjami), wszystkie albo jeden.
    /// </summary>
    public class MetaSlownikDataTransfer : AbstractDataTransfer
    {
        /// <summary>
        /// The boxed mslo_ID, or null when every system dictionary is sent.
        /// </summary>
        private readonly object _metaSlownik;

        public MetaSlownikDataTransfer()
        {
        }

        public MetaSlownikDataTransfer(Guid mslo_ID)
        {
            _metaSlownik = mslo_ID;
        }

        public override string PobierzNazwe()
        {
            return "Słowniki systemowe";
        }

        protected override IList<Tabela> Tabele()
        {
            // When one dictionary is chosen, both its meta row and its items are narrowed by the
            // same identifier.
            return new[]
            {
                new Tabela(() => new DBWrapper.Administracja.DBMetaSlownik(), t => _metaSlownik == null ? t : Wybierz(t, "mslo_ID", new[] { _metaSlownik })),
                new Tabela(() => new DBWrapper.Administracja.DBSlownik(), t => _metaSlownik == null ? t : Wybierz(t, "slo_mslo_ID", new[] { _metaSlownik }))
            };
        }
    }

    /// <summary>
    /// Jednostki (wszystkie wersje) o podanych identyfikatorach.
    /// </summary>
    public class SlownikJednostekDataTransfer : AbstractDataTransfer
    {
        public SlownikJednostekDataTransfer() { }
        public SlownikJednostekDataTransfer(Guid jstConstID) : base(jstConstID) { }
        public SlownikJednostekDataTransfer(ICollection jstConstIDs) : base(Identyfikatory(jstConstIDs)) { }

        /// <summary>
        /// Keeps Guids as they are, takes DataRowView items through their ConstID column, and
        /// parses anything else as Guid text, which throws on text that is not a Guid.
        /// </summary>
        private static Guid[] Identyfikatory(ICollection wartosci)
        {
            List<Guid> ids = new List<Guid>();
            foreach (object wartosc in wartosci)
                ids.Add(wartosc is Guid ? (Guid)wartosc : new Guid((wartosc is DataRowView ? ((DataRowView)wartosc)[DBWrapper.NameFactory.ad_Jednostka.ConstID] : wartosc).ToString()));
            return ids.ToArray();
        }

        public override string PobierzNazwe()
        {
            return "Słownik jednostek";
        }

        protected override IList<Tabela> Tabele()
        {
            return new[] { new Tabela(() => new DBWrapper.Administracja.DBJednostka(), t => Wybierz(t, DBWrapper.NameFactory.ad_Jednostka.ConstID, Jednostki)) };
        }
    }

    /// <summary>
    /// Odbiorcy (książka adresowa) jednostki.
    /// </summary>
    public class SlownikOdbiorcowDataTransfer : AbstractDataTransfer
    {
        public SlownikOdbiorcowDataTransfer() { }
        public SlownikOdbiorcowDataTransfer(Guid jstConstID) : base(jstConstID) { }

        public override string PobierzNazwe()
        {
            return "Słownik odbiorców";
        }

        protected override IList<Tabela> Tabele()
        {
            return new[] { new Tabela(() => new DBWrapper.Administracja.DBJednostkaOdbiorca(), t => Wybierz(t, "jo_Jednostka_jst_ConstID", Jednostki)) };
        }
    }

    /// <summary>
    /// Dane kontrolne: nagłówek i pozycje jednej jednostki albo jednostek jednej RIO (po WK).
    /// </summary>
    public class DaneKontrolneDataTransfer : AbstractDataTransfer
    {
        /// <summary>
        /// Stays Guid.Empty with the parameterless constructor.
        /// </summary>
        private readonly Guid _id;
        /// <summary>
        /// Null selects items by the units; when set, it selects the items of every unit whose WK
        /// equals it.
        /// </summary>
        private readonly string _wk;

        public DaneKontrolneDataTransfer()
        {
        }

        public DaneKontrolneDataTransfer(Guid id, Guid jstConstID)
            : base(jstConstID)
        {
            _id = id;
        }

        public DaneKontrolneDataTransfer(Guid id, string wk)
        {
            _id = id;
            _wk = wk;
        }

        public override string PobierzNazwe()
        {
            return "Dane kontrolne";
        }

        protected override IList<Tabela> Tabele()
        {
            return new[]
            {
                new Tabela(() => new DBWrapper.Administracja.DBDanaKontrolna(), t => Wybierz(t, DBWrapper.NameFactory.ad_DanaKontrolna.ID, new[] { _id })),
                new Tabela(() => new DBWrapper.Administracja.DBPozycjaKontrolna(), Pozycje)
            };
        }

        /// <summary>
        /// Narrows items to header _id, then to the given units, or, when _wk is set, to units
        /// whose WK text equals _wk, read from the full unit table. Wybierz works in place, so both
        /// narrowing steps apply.
        /// </summary>
        private DataTable Pozycje(DataTable pozycje)
        {
            Wybierz(pozycje, "dkp_dk_ID", new[] { _id });
            if (_wk == null)
                return Wybierz(pozycje, DBWrapper.NameFactory.ad_DanaKontrolnaPozycja.jst_ConstID, Jednostki);
            List<object> jednostkiRio = new List<object>();
            foreach (DataRow jednostka in new DBWrapper.Administracja.DBJednostka().GetTable().Rows)
                if (jednostka[DBWrapper.NameFactory.ad_Jednostka.WK].ToString() == _wk)
                    jednostkiRio.Add(jednostka[DBWrapper.NameFactory.ad_Jednostka.ConstID]);
            return Wybierz(pozycje, DBWrapper.NameFactory.ad_DanaKontrolnaPozycja.jst_ConstID, jednostkiRio);
        }
    }
}
