/*
 * Caches the whole ad_MetaSlownik and ad_Slownik tables in static DataTables shared by all
 * instances, and answers dictionary lookups from them in memory. Instances differ only in the date
 * used to filter entries by their validity range. GetInstance() returns one shared instance that
 * starts at today and whose date can be changed; GetInstance(date) keeps one instance per calendar
 * day. The cache loads lazily, reloads when the connection string changes, and is dropped by
 * Odswiez, which the static constructor attaches to change events of dictionary items and
 * metadictionaries. Lookups build DataTable.Select filter strings, and tables handed out are
 * copies with an extra Zaznacz column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBWrapper;
using DBWrapper.Administracja;
using Velletec.Library.DbWrapper;

namespace Model.Administracja
{
    /// <summary>
    /// Podręczna pamięć słowników (ad_MetaSlownik, ad_Slownik): słownik wskazuje się kodem
    /// metasłownika (mslo_Kod = nazwa członka Kod), pozycję jej kodem (slo_Kod). Pozycje są brane
    /// wg stanu na DataSlownika (slo_DataOd &lt;= data &lt;= slo_DataDo), metody "Wszystkie" pomijają datę.
    /// </summary>
    public class SlownikHelper
    {
        /// <summary>
        /// Lookups search mslo_Kod for kod.ToString(), so each member name must match a database
        /// code exactly. A name with no match makes WierszMetaSlownika throw ArgumentException.
        /// </summary>
        public enum Kod
        {
            atrybutyDokumentuPlanistycznego,
            atrybutyGrupowan,
            atrybutyJednostki,
            atrybutyKategoriiDokumentowPlanistycznych,
            atrybutyKlasyfikacji,
            atrybutyPaczkiSprawozdan,
            atrybutyRegulKontrolnych,
            AtrybutyRodzajowPozycjiSymulacji,
            AtrybutySprawozdania,
            atrybutyStatusowDokumentowPlanistycznych,
            atrybutyStatusowDokumentowWPF,
            atrybutyStatusowSprawozdan,
            AtrybutyTypuJednostki,
            czesciBudzetu,
            czesciSprawozdania,
            czynnosciKorygujace,
            czynnosciObjectViewera,
            czyUjeto,
            DodatkowaKonfiguracja,
            DziennikiUrzedowe,
            funduszeCelowe,
            gospodarstwaPomocnicze,
            grupyAlgorytmow,
            grupyWariantow,
            grupyWzkaznikow,
            GrupyZlozonosci,
            jednostkiZOsobowosciaPrawna,
            KategoriaPrzedsiewziecia,
            kategorieDokumentowPlanistycznych,
            kategorieRegulKontrolnych,
            klasyfikacjaDochodowa,
            klasyfikacjaWydatkowa,
            klasyObiektow,
            kolumnyDanychKontrolnych,
            kolumnyPozycjiZalacznikowBudzetowych,
            kolumnyZalacznikaWPF,
            KonfiguracjaAgregacjiSprawozdan,
            KonfiguracjaOdmowyPodpisu,
            kwartaly,
            ListaKomorek,
            miesiace,
            nadkategorieDokumentuPlanistycznego,
            obiektyPodlegajaceWeryfikacji,
            okresyMF,
            organWykonawczy,
            organy,
            podstawaPrawnaProcNaprawczejWPF,
            podtypJednostki,
            rachunkiDochodowWlanych,
            rodzajeGrupParagrafow,
            rodzajInstrumentu,
            RodzajJednostki,
            rodzajPozycjiSymulacjiWPF,
            rozstrzygnieciaNadzorcze,
            SLOWNIK_TYP_CECHY,
            slownikiDoKorekty,
            SlownikiKlasyfikacji,
            sprawozdania,
            srodkiSpecjalne,
            statusyDanychKontrolnych,
            statusyDokumentowPlanistycznychJO,
            statusyDokumentowPlanistycznychJST,
            statusyDokumentowPlanistycznychMF,
            statusyDokumentowPlanistycznychRIO,
            statusyDokumentowSymulacjiWPF,
            statusyDokumentowWPF_JST,
            statusyDokumentowWPF_MF,
            statusyDokumentowWPF_RIO,
            statusyRegulKontrolnych,
            statusyRozporzadzen,
            statusySprawozdanJO,
            statusySprawozdanJST,
            statusySprawozdanMF,
            statusySprawozdanRIO,
            statusyWyliczen,
            symbolWaluty,
            Szczegolowosc,
            TypOkresuSOLTENOR,
            typyDanychDoUpowaznien,
            typyDanychKontrolnych,
            typyDokumentowPlanistycznych,
            typyFinansowanParagrafow,
            typyGrupowan,
            typyJednostekSubwencja,
            typyJst,
            typyOdbiorcow,
            typyOkresowSprawozdawczych,
            typyOkresowSprawozdawczychMF,
            typyParagrafów,
            typyPozycjiPlanowJPB,
            typySlownikow,
            typyTytulow,
            typyUkladowDokumentowPlanistycznych,
            typyWariantow,
            typyWynikowWeryfikacji,
            typyZadanDochodowych,
            typyZadanWydatkowych,
            typyZrodelPrzychodowRozchodow,
            TypZalacznikaSymulacjiWPF,
            WPF,
            wymagalnoscKolumnWNiepelnejSzczegolowosci,
            wymagalnoscKolumnWPelnejSzczegolowosci,
            wynikOpiniowania,
            zakladyBudzetowe,
            zalacznikiDokPlanWNiepelnejSzczegolowosci,
            zalacznikiDokPlanWPelnejSzczegolowosci,
            zalacznikiDokumentowPlanistycznych,
            ZrodloFinansowaniaPozycji
        }

        /// <summary>
        /// Bity slo_Atrybut2 pozycji słowników statusowych (cech).
        /// </summary>
        [Flags]
        public enum At2 : long
        {
            /// <summary>
            /// Each member is a single bit so values can be combined; for example, Pierwszy |
            /// Obliczenie is 17.
            /// </summary>
            Pierwszy = 1,
            Ostatni = 2,
            Nieodwracalna = 4,
            Odwracalna = 8,
            Obliczenie = 16,
            Wykonawcza = 32,
            Dzienna = 64,
            Reczny = 128
        }

        private static readonly object _sync = new object();
        /// <summary>
        /// Keyed by date without time. Entries are never removed.
        /// </summary>
        private static readonly Dictionary<DateTime, SlownikHelper> _instancje = new Dictionary<DateTime, SlownikHelper>();
        private static SlownikHelper _instance;
        /// <summary>
        /// The static cache is shared by every instance; null means it must be read from the
        /// database.
        /// </summary>
        private static DataTable _metaSlowniki;
        private static DataTable _slowniki;
        /// <summary>
        /// The connection string the cache was loaded from; a different current string forces a
        /// reload.
        /// </summary>
        private static string _zrodlo;

        /// <summary>
        /// Always stored without a time part.
        /// </summary>
        private DateTime _dataSlownika;

        static SlownikHelper()
        {
            // Any change to a dictionary item or a metadictionary clears the cache for every
            // instance.
            PozycjaSlownika.StaticPozycjaSlownikaChanged += delegate { Odswiez(); };
            MetaSlownik.StaticMetaSlownikChanged += delegate { Odswiez(); };
        }

        private SlownikHelper(DateTime data)
        {
            _dataSlownika = data.Date;
        }

        public static SlownikHelper Instance
        {
            get { return GetInstance(); }
        }

        /// <summary>
        /// Wspólna instancja; jej datę można zmienić przez DataSlownika (domyślnie dzień bieżący).
        /// </summary>
        public static SlownikHelper GetInstance()
        {
            lock (_sync)
            {
                // Created lazily under the lock, so concurrent first calls get the same instance.
                if (_instance == null)
                    _instance = new SlownikHelper(DateTime.Today);
                return _instance;
            }
        }

        /// <summary>
        /// Instancja ze stanem słowników na podany dzień.
        /// </summary>
        public static SlownikHelper GetInstance(DateTime data)
        {
            lock (_sync)
            {
                SlownikHelper helper;
                // The time of day is ignored, so 08:00 and 14:30 on one day return the same
                // instance.
                if (!_instancje.TryGetValue(data.Date, out helper))
                {
                    helper = new SlownikHelper(data);
                    _instancje[data.Date] = helper;
                }
                return helper;
            }
        }

        public DateTime DataSlownika
        {
            get { return _dataSlownika; }
            // Changing the date affects every caller that holds this instance.
            set { _dataSlownika = value.Date; }
        }

        /// <summary>
        /// Kasuje pamięć; następne zapytanie czyta słowniki z bazy na nowo.
        /// </summary>
        public static void Odswiez()
        {
            lock (_sync)
            {
                // Clearing both references makes the next Wczytaj reload both tables.
                _metaSlowniki = null;
                _slowniki = null;
            }
        }

        /// <summary>
        /// Po zapisie metasłownika: następne zapytanie czyta słowniki z bazy na nowo.
        /// </summary>
        public void OdswiezMetaSlownik(Guid metaSlownikID)
        {
            // Clears the whole cache, not only the given metadictionary.
            Odswiez();
        }

        #region Dane

        private static void Wczytaj()
        {
            // Runs only under _sync, via MetaSlowniki and Slowniki. Switching to another
            // connection string reloads the cache even if it is filled.
            string zrodlo = AbstractMSSQLWrapper.ConnectionString;
            if (_slowniki != null && _metaSlowniki != null && zrodlo == _zrodlo)
                return;
            _metaSlowniki = new DBMetaSlownik().GetTable();
            _slowniki = new DBSlownik().GetTable();
            _zrodlo = zrodlo;
        }

        private static DataTable MetaSlowniki
        {
            get
            {
                // The lock covers only loading and taking the reference. Odswiez replaces
                // references instead of changing tables, so a caller keeps reading its old table
                // after a refresh.
                lock (_sync)
                {
                    Wczytaj();
                    return _metaSlowniki;
                }
            }
        }

        private static DataTable Slowniki
        {
            get
            {
                lock (_sync)
                {
                    Wczytaj();
                    return _slowniki;
                }
            }
        }

        private static string Tekst(string s)
        {
            // Doubles single quotes for Select string literals, so a'b becomes a''b. A null
            // becomes an empty string.
            return (s ?? string.Empty).Replace("'", "''");
        }

        private bool WgDaty(DataRow dr)
        {
            object od = dr[NameFactory.ad_Slownik.DataOd], @do = dr[NameFactory.ad_Slownik.DataDo];
            // A missing bound is open, and both bounds are inclusive against this instance's date.
            return (od == DBNull.Value || (DateTime)od <= _dataSlownika) && (@do == DBNull.Value || (DateTime)@do >= _dataSlownika);
        }

        private static string Sortowanie
        {
            get { return NameFactory.ad_Slownik.Kolejnosc + ", " + NameFactory.ad_Slownik.Nazwa; }
        }

        private static DataRow WierszMetaSlownika(Kod kod)
        {
            // An unknown code throws ArgumentException, whereas the Guid-based lookups below
            // return null.
            DataRow[] rows = MetaSlowniki.Select(NameFactory.ad_MetaSlownik.Kod + " = '" + Tekst(kod.ToString()) + "'");
            if (rows.Length == 0)
                throw new ArgumentException("Brak słownika o kodzie " + kod + ".");
            return rows[0];
        }

        private static DataRow WierszMetaSlownika(Guid metaSlownikID)
        {
            // The Guid is written into the filter as a quoted literal and compared with the ID
            // column.
            DataRow[] rows = MetaSlowniki.Select(NameFactory.ad_MetaSlownik.ID + " = '" + metaSlownikID + "'");
            return rows.Length > 0 ? rows[0] : null;
        }

        private static DataRow WierszPozycji(Guid pozycjaID)
        {
            DataRow[] rows = Slowniki.Select(NameFactory.ad_Slownik.ID + " = '" + pozycjaID + "'");
            return rows.Length > 0 ? rows[0] : null;
        }

        private DataRow[] Pozycje(Guid metaSlownikID, string warunek, bool wgDaty)
        {
            string filtr = NameFactory.ad_Slownik.mslo_ID + " = '" + metaSlownikID + "'";
            if (!string.IsNullOrEmpty(warunek))
                filtr += " AND (" + warunek + ")";
            // Data sprawdzana poza filtrem: jego OR kazałby Select sortować przy każdym zapytaniu całą tabelę słowników.
            DataRow[] rows = Slowniki.Select(filtr, Sortowanie);
            // WgDaty uses this instance's date, so the same query can return different rows on
            // different instances.
            return wgDaty ? Array.FindAll(rows, WgDaty) : rows;
        }

        private DataRow Pozycja(Guid metaSlownikID, string kolumna, string wartosc, bool wgDaty)
        {
            // When several entries match, the first in Kolejnosc and Nazwa order is returned.
            DataRow[] rows = Pozycje(metaSlownikID, kolumna + " = '" + Tekst(wartosc) + "'", wgDaty);
            return rows.Length > 0 ? rows[0] : null;
        }

        private DataTable Kopia(DataRow[] rows)
        {
            // Clone copies only the schema. The added Zaznacz column defaults to false on every
            // imported row.
            DataTable dt = Slowniki.Clone();
            dt.TableName = "ad_Slownik";
            dt.Columns.Add("Zaznacz", typeof(bool)).DefaultValue = false;
            foreach (DataRow dr in rows)
                dt.ImportRow(dr);
            // Marks every imported row unchanged, so the copy starts with no pending changes.
            dt.AcceptChanges();
            return dt;
        }

        private static long Liczba(object o)
        {
            // Null and DBNull both count as 0.
            return o == null || o == DBNull.Value ? 0L : Convert.ToInt64(o);
        }

        private static PozycjaSlownika Obiekt(DataRow dr)
        {
            return dr == null ? null : new PozycjaSlownika(dr);
        }

        #endregion

        #region Metasłowniki

        public Guid PodajGiudDlaMetaslownika(Kod kod)
        {
            // An unknown code throws ArgumentException, passed up from WierszMetaSlownika.
            return (Guid)WierszMetaSlownika(kod)[NameFactory.ad_MetaSlownik.ID];
        }

        public DataRow PodajPozycjeMetaSlownika(Guid metaSlownikID)
        {
            return WierszMetaSlownika(metaSlownikID);
        }

        public DataView PodajMetaSlownik()
        {
            // Works on a copy, so sorting the view leaves the cache untouched.
            DataTable dt = MetaSlowniki.Copy();
            return new DataView(dt, null, NameFactory.ad_MetaSlownik.Nazwa, DataViewRowState.CurrentRows);
        }

        /// <summary>
        /// ID metasłownika atrybutów (mslo_Atrybut_mslo_ID) podanego słownika; Guid.Empty gdy go nie ma.
        /// </summary>
        public Guid PodajSlownikAtrybutowSlownika(Guid metaSlownikID)
        {
            DataRow dr = WierszMetaSlownika(metaSlownikID);
            object o = dr == null ? null : dr[NameFactory.ad_MetaSlownik.Atrybut_mslo_ID];
            // A missing metadictionary and an empty column both give Guid.Empty.
            return o is Guid ? (Guid)o : Guid.Empty;
        }

        public Guid PodajSlownikAtrybutow2Slownika(Guid metaSlownikID)
        {
            DataRow dr = WierszMetaSlownika(metaSlownikID);
            object o = dr == null ? null : dr[NameFactory.ad_MetaSlownik.Atrybut2_mslo_ID];
            return o is Guid ? (Guid)o : Guid.Empty;
        }

        #endregion

        #region Słowniki

        public DataView PodajSlownik(Kod kod)
        {
            return PodajSlownik(PodajGiudDlaMetaslownika(kod));
        }

        /// <summary>
        /// Kopia pozycji słownika w widoku z filtrem słownika, do którego wołający dopisują " and ...".
        /// </summary>
        public DataView PodajSlownik(Guid metaSlownikID)
        {
            // The rows are already filtered by dictionary and date. The RowFilter repeats the
            // dictionary condition so callers can extend it.
            DataView dv = new DataView(Kopia(Pozycje(metaSlownikID, null, true)));
            dv.RowFilter = NameFactory.ad_Slownik.mslo_ID + " = '" + metaSlownikID + "'";
            return dv;
        }

        public DataTable PodajKopieSlownika(Kod kod)
        {
            return Kopia(Pozycje(PodajGiudDlaMetaslownika(kod), null, true));
        }

        /// <summary>
        /// Pozycje słownika, które mają w slo_Atrybut choć jeden z bitów podanej wartości.
        /// </summary>
        public DataTable PodajKopieSlownika(Kod kod, long atrybut)
        {
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRow dr in Pozycje(PodajGiudDlaMetaslownika(kod), null, true))
                if ((Liczba(dr[NameFactory.ad_Slownik.Atrybut]) & atrybut) != 0)
                    rows.Add(dr);
            return Kopia(rows.ToArray());
        }

        public DataTable PodajKopieSlownika(DateTime data, Kod kod, long atrybut)
        {
            // Uses the instance for the given day, whatever this instance's date is.
            return GetInstance(data).PodajKopieSlownika(kod, atrybut);
        }

        public SloBinding PodajSloBinding(Kod kod)
        {
            SloBinding binding = new SloBinding();
            binding.DataSource = PodajSlownik(kod);
            binding.DisplayMember = NameFactory.ad_Slownik.Nazwa;
            binding.ValueMember = NameFactory.ad_Slownik.ID;
            return binding;
        }

        /// <summary>
        /// Wybór podpisu wiążącego prawnie: -1 nie zdecydowano, 1 tak, 0 nie.
        /// </summary>
        public DataView PodajSlownik_PodpisWiazacyPrawnie()
        {
            DataTable dt = new DataTable("PodpisWiazacyPrawnie");
            // The ID column holds short values rather than Guids, unlike dictionary views.
            dt.Columns.Add(NameFactory.ad_Slownik.ID, typeof(short));
            dt.Columns.Add(NameFactory.ad_Slownik.Nazwa, typeof(string));
            dt.Rows.Add((short)-1, "Nie zdecydowano");
            dt.Rows.Add((short)1, "Tak");
            dt.Rows.Add((short)0, "Nie");
            dt.AcceptChanges();
            return dt.DefaultView;
        }

        /// <summary>
        /// Dodaje do tabeli widoku pustą pozycję (bez ID), by w liście dało się nic nie wybrać.
        /// </summary>
        public void DodajPustaPozycjeDoDataView(DataView dv)
        {
            if (dv == null || dv.Table == null)
                return;
            // The key is dropped and nulls are allowed so a row without an ID can be added.
            dv.Table.PrimaryKey = null;
            foreach (DataColumn dc in dv.Table.Columns)
                dc.AllowDBNull = true;
            DataRow dr = dv.Table.NewRow();
            if (dv.Table.Columns.Contains(NameFactory.ad_Slownik.Nazwa))
                dr[NameFactory.ad_Slownik.Nazwa] = string.Empty;
            // int.MinValue puts the empty row first when the view orders by Kolejnosc.
            if (dv.Table.Columns.Contains(NameFactory.ad_Slownik.Kolejnosc))
                dr[NameFactory.ad_Slownik.Kolejnosc] = int.MinValue;
            // The row goes to the top and is accepted, so it does not show as a pending addition.
            dv.Table.Rows.InsertAt(dr, 0);
            dr.AcceptChanges();
        }

        #endregion

        #region Pozycje

        public PozycjaSlownika PodajPozycjeSlownika(Guid pozycjaID)
        {
            // A lookup by ID ignores both the dictionary and the validity date.
            return Obiekt(WierszPozycji(pozycjaID));
        }

        public PozycjaSlownika PodajPozycjeSlownika(Kod kod, string kodPozycji)
        {
            return Obiekt(Pozycja(PodajGiudDlaMetaslownika(kod), NameFactory.ad_Slownik.Kod, kodPozycji, true));
        }

        /// <summary>
        /// Ignores the validity date, so expired or future entries are found too.
        /// </summary>
        public PozycjaSlownika PodajPozycjeSlownikaWszystkie(Kod kod, string kodPozycji)
        {
            return Obiekt(Pozycja(PodajGiudDlaMetaslownika(kod), NameFactory.ad_Slownik.Kod, kodPozycji, false));
        }

        public PozycjaSlownika PodajPozycjeSlownikaWgNazwy(Kod kod, string nazwa)
        {
            return Obiekt(Pozycja(PodajGiudDlaMetaslownika(kod), NameFactory.ad_Slownik.Nazwa, nazwa, true));
        }

        public PozycjaSlownika PodajPozycjeSlownikaWgWartBitowej(Kod kod, long wartoscBitowa)
        {
            // The value is numeric, so it is written into the filter without quotes.
            DataRow[] rows = Pozycje(PodajGiudDlaMetaslownika(kod), NameFactory.ad_Slownik.WartoscBitowa + " = " + wartoscBitowa, true);
            return Obiekt(rows.Length > 0 ? rows[0] : null);
        }

        /// <summary>
        /// ID pozycji o podanym kodzie; Guid.Empty gdy jej nie ma.
        /// </summary>
        public Guid PodajGuidPozycjiSlownika(Kod kod, string kodPozycji)
        {
            return PodajGuidPozycjiSlownika(PodajGiudDlaMetaslownika(kod), kodPozycji);
        }

        public Guid PodajGuidPozycjiSlownika(Guid metaSlownikID, string kodPozycji)
        {
            DataRow dr = Pozycja(metaSlownikID, NameFactory.ad_Slownik.Kod, kodPozycji, true);
            return dr == null ? Guid.Empty : (Guid)dr[NameFactory.ad_Slownik.ID];
        }

        public Guid PodajGuidPozycjiSlownikaWszystkie(Kod kod, string kodPozycji)
        {
            DataRow dr = Pozycja(PodajGiudDlaMetaslownika(kod), NameFactory.ad_Slownik.Kod, kodPozycji, false);
            return dr == null ? Guid.Empty : (Guid)dr[NameFactory.ad_Slownik.ID];
        }

        public string PodajNazwePozycjiSlownika(Guid pozycjaID)
        {
            DataRow dr = WierszPozycji(pozycjaID);
            return dr == null ? string.Empty : dr[NameFactory.ad_Slownik.Nazwa].ToString();
        }

        public string PodajKodPozycjiSlownika(Guid pozycjaID)
        {
            DataRow dr = WierszPozycji(pozycjaID);
            return dr == null ? string.Empty : dr[NameFactory.ad_Slownik.Kod].ToString();
        }

        public long PodajWartoscBitowaPozycjiSlownika(Guid pozycjaID)
        {
            DataRow dr = WierszPozycji(pozycjaID);
            return dr == null ? 0L : Liczba(dr[NameFactory.ad_Slownik.WartoscBitowa]);
        }

        public long PodajWartoscBitowaPozycjiSlownika(Kod kod, string kodPozycji)
        {
            DataRow dr = Pozycja(PodajGiudDlaMetaslownika(kod), NameFactory.ad_Slownik.Kod, kodPozycji, true);
            return dr == null ? 0L : Liczba(dr[NameFactory.ad_Slownik.WartoscBitowa]);
        }

        public long PodajAtrybutPozycjiSlownika(Guid pozycjaID)
        {
            DataRow dr = WierszPozycji(pozycjaID);
            return dr == null ? 0L : Liczba(dr[NameFactory.ad_Slownik.Atrybut]);
        }

        public long PodajAtrybut2PozycjiSlownika(Guid pozycjaID)
        {
            DataRow dr = WierszPozycji(pozycjaID);
            return dr == null ? 0L : Liczba(dr[NameFactory.ad_Slownik.Atrybut2]);
        }

        /// <summary>
        /// Czy pozycja ma atrybut o podanym kodzie: bit tej pozycji słownika atrybutów
        /// (mslo_Atrybut_mslo_ID) jest ustawiony w slo_Atrybut pozycji.
        /// </summary>
        public bool SprawdzAtrybutPozycjiSlownika(PozycjaSlownika pozycja, string kodAtrybutu)
        {
            if (pozycja == null)
                return false;
            // Example: the item's metadictionary names an attribute dictionary, and its entry with
            // code kodAtrybutu has WartoscBitowa 4; an item slo_Atrybut of 5 gives 5 & 4 = 4, so
            // the result is true. An unknown attribute code gives Guid.Empty, then bit 0, so the
            // result is false.
            Guid atrybuty = PodajSlownikAtrybutowSlownika(pozycja.MetaSlownik);
            if (atrybuty == Guid.Empty)
                return false;
            long bit = PodajWartoscBitowaPozycjiSlownika(PodajGuidPozycjiSlownika(atrybuty, kodAtrybutu));
            return (PodajAtrybutPozycjiSlownika(pozycja.ID) & bit) != 0;
        }

        public bool SprawdzAtrybut2PozycjiSlownika(PozycjaSlownika pozycja, string kodAtrybutu)
        {
            if (pozycja == null)
                return false;
            Guid atrybuty = PodajSlownikAtrybutow2Slownika(pozycja.MetaSlownik);
            if (atrybuty == Guid.Empty)
                return false;
            // Same check as above, but it uses the second attribute dictionary and slo_Atrybut2.
            long bit = PodajWartoscBitowaPozycjiSlownika(PodajGuidPozycjiSlownika(atrybuty, kodAtrybutu));
            return (PodajAtrybut2PozycjiSlownika(pozycja.ID) & bit) != 0;
        }

        #endregion
    }
}
