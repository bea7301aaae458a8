/*
 * Represents one unit as a single DataRow, found in JednostkaCache by id, by ConstID for a given
 * day (querying the database when the cache has no match), or by GUS code or REGON; it can also
 * wrap a ready row or build a new row from a JednostkaContainer. Most getters read one column of
 * that row, and the address and contact getters first call _ensureDataIsLoaded, which refills the
 * row from the database while its isGhost flag is set. Every property setter has an empty body, so
 * assigning a property leaves the row unchanged; ZapiszDane attaches a detached row to its table
 * and passes it to dbWrapper.UpdateRow. Dictionary-backed values such as Typ, PodTyp and
 * TypOdbiorcy are resolved through SlownikHelper for the inherited StanSlownikaNaDzien. Feature
 * values need ZaladujCechy(DataView) to be called first, because PodajWartoscCechy scans the view
 * it stores.
 */
using DBWrapper;
using DBWrapper.Administracja;
using DBWrapper.CacheManager;
using System;
using System.Data;
using System.Collections;
using Model.Common;
using Model;

namespace Model.Administracja
{
    /// <summary>
    /// The whole object state is _dr: when a lookup finds nothing it stays null, CzyIstnieje is
    /// false and IsEmpty is true, and most getters then throw NullReferenceException. dbWrapper is
    /// assigned only by the parameterless constructor and by the constructors that chain to it,
    /// which are the Guid id constructor and the container constructor.
    /// </summary>
    public class Jednostka : AbstractDomainClass
    {
        /// <summary>
        /// Holds the feature rows given to ZaladujCechy(DataView); it stays null until then, and
        /// both PodajWartoscCechy overloads enumerate it.
        /// </summary>
        private DataView _daneCechyDV;
        
        /// <summary>
        /// The wrapped row, shared with the cache or table it came from. Nothing in this class
        /// reassigns it after construction.
        /// </summary>
        private DataRow _dr;
        /// <summary>
        /// Cached dictionary item for Typ. It is compared against the row's Typ_slo_ID on each
        /// read, so a changed type id triggers a fresh lookup.
        /// </summary>
        private PozycjaSlownika _typ;
        //wykonawcaconstid:specyficzne id dla wykonawcy
        public static Guid WykonawcaConstID = new Guid("1EF3DBBB-D97D-40BA-B588-B88C2E6E37CC");
        /// <summary>
        /// Dostęp do kontenera danych - struktury tabelarycznej
        /// </summary>
        public DataRow Row { get { return _dr; } }
        /// <summary>
        /// Zwraca informację o tym czy istnieje jednostka
        /// </summary>
        public bool CzyIstnieje { get { return (_dr != null); } }
        /// <summary>
        /// Chooses the column that the identifier constructor sorts and searches on: Gus uses
        /// KodGUS and Regon uses Regon.
        /// </summary>
        public enum IdentType
        {
            Gus,
            Regon
        }

        /// <summary>
        /// Konstruktor dla Singleton - nie ustawia żadnych danych
        /// </summary>
        public Jednostka() { dbWrapper = new DBJednostka(); }
        /// <summary>
        /// Konstruktor z parametrem wskazujący identyfiaktor unikalny rekordu
        /// </summary>
        /// <param name="id">Unikalny identyfiaktor</param>
        public Jednostka(Guid id) : this() { this._dr = JednostkaCache.Instance.PodajJednostke(id); }
        /// <summary>
        /// Konstruktor z parametrem wskazujący identyfiaktor unikalny rekordu i dzień stanu słownika
        /// </summary>
        /// <param name="constID">Unikalny identyfiaktor</param>
        public Jednostka(Guid constID, DateTime data)
        {
            // The view is sorted on ConstID because DataView.FindRows matches its key against the
            // current Sort columns. Without this sort the search would run on whatever column the
            // view was last sorted by.
            DataView dv = JednostkaCache.Instance.PodajViewJednostek(data);
            dv.Sort = NameFactory.ad_Jednostka.ConstID;
            // Stored before the lookup so that Typ, PodTyp, TypOdbiorcy and JednostkaNadrzedna
            // later resolve dictionaries for the same day as the unit version.
            StanSlownikaNaDzien = data;
            // Several rows may share one ConstID; the first row of the view's match is taken.
            DataRowView[] c = dv.FindRows(constID);
            if (c.Length > 0)
            {
                this._dr = c[0].Row;
            }
            else
            {
                // This fallback runs only when the cached view for that day has no row with this
                // ConstID. It asks the database through "PodajJednostkePoConstID" with the ConstID
                // and the date, and when no row comes back _dr stays null.
                var dbjednostka = new DBJednostka();
                var spc = new Velletec.Library.DbWrapper.SimpleParameterCollection();
                spc.Add("constID", constID);
                spc.Add("data", data);
                var jednostkaTable = dbjednostka.GetExtendedTable(spc, "PodajJednostkePoConstID");
                if (jednostkaTable.Rows.Count > 0)
                {
                    this._dr = jednostkaTable.Rows[0];
                }
            }
        }
        /// <summary>
        /// Identyfikuje jednostkę po nr GUS i ew. REGON'ie, korzysta z listy jednostek zawartych w cache'u
        /// </summary>
        /// <param name="idtype">Typ identyfikatora</param>
        /// <param name="ident">Tekst identyfikatora</param>
        /// <param name="data">Dzień stanu słownika</param>
		public Jednostka(IdentType idtype, string ident, DateTime data) : this(idtype, ident, data, new ArrayList()) { }
        /// <summary>
        /// Identyfikuje jednostkę po nr GUS i ew. REGON'ie, korzysta z listy jednostek zawartych w cache'u
        /// </summary>
        /// <param name="idtype">Typ identyfikatora</param>
        /// <param name="ident">Tekst identyfikatora</param>
        /// <param name="data">Dzień stanu słownika</param>
        /// <param name="typy">Lista typów jednostek kolejności malejącej waźności, na wypadek gdyby było więcej jednostek o tym samym koniEm GUS</param>
		public Jednostka(IdentType idtype, string ident, DateTime data, ArrayList typy)
        {
            // The day is set first, so a later Typ or TypOdbiorcy read uses it whether or not a
            // row is found.
            this.StanSlownikaNaDzien = data;
            // The type list goes to the cache together with the day; the three-argument overload
            // passes an empty ArrayList here.
            DataView dv = JednostkaCache.Instance.PodajViewJednostek(data, typy);
            // The two checks are independent and each sets Sort for one enum value. FindRows on
            // the next line then compares ident against that column as text.
            if (idtype == IdentType.Gus) { dv.Sort = NameFactory.ad_Jednostka.KodGUS; }
            if (idtype == IdentType.Regon) { dv.Sort = NameFactory.ad_Jednostka.Regon; }
            // When several units carry the same code, the first row in the view's order is the one
            // kept. When none carries it, _dr stays null.
            DataRowView[] rv = dv.FindRows(ident);
            if (rv.Length > 0)
            {
                this._dr = rv[0].Row;
            }
        }

        /// <summary>
        /// Wraps the given row as is, with no lookup. This constructor sets neither dbWrapper nor
        /// StanSlownikaNaDzien, so both keep their initial values.
        /// </summary>
        public Jednostka(DataRow dr)
        {
            this._dr = dr;
        }

        /// <summary>
        /// Builds a detached row with the empty table's schema. It stays outside any table's Rows
        /// until ZapiszDane adds it. Nullable container fields become DBNull.Value, while ID,
        /// ConstID, the names, Wersja, DataOd, Atrybut and the bool flags are copied directly. The
        /// office address, Kierownik and StareID columns are not written, so they keep whatever the
        /// new row holds by default.
        /// </summary>
        public Jednostka(JednostkaContainer jednostkaContainer) : this()
        {
            _dr = dbWrapper.GetEmptyTable().NewRow();
            _dr[NameFactory.ad_Jednostka.ID] = jednostkaContainer.ID;
            _dr[NameFactory.ad_Jednostka.ConstID] = jednostkaContainer.ConstID;
            _dr[NameFactory.ad_Jednostka.NazwaSkr] = jednostkaContainer.NazwaSkr;
            _dr[NameFactory.ad_Jednostka.Nazwa] = jednostkaContainer.Nazwa;
            _dr[NameFactory.ad_Jednostka.WK] = jednostkaContainer.WK == null ? (object)DBNull.Value : jednostkaContainer.WK;
            _dr[NameFactory.ad_Jednostka.PK] = jednostkaContainer.PK == null ? (object)DBNull.Value : jednostkaContainer.PK;
            _dr[NameFactory.ad_Jednostka.GK] = jednostkaContainer.GK == null ? (object)DBNull.Value : jednostkaContainer.GK;
            _dr[NameFactory.ad_Jednostka.GT] = jednostkaContainer.GT == null ? (object)DBNull.Value : jednostkaContainer.GT;
            _dr[NameFactory.ad_Jednostka.PT] = jednostkaContainer.PT == null ? (object)DBNull.Value : jednostkaContainer.PT;
            _dr[NameFactory.ad_Jednostka.Typ_slo_ID] = jednostkaContainer.TypID == null ? (object)DBNull.Value : jednostkaContainer.TypID;
            _dr[NameFactory.ad_Jednostka.Podtyp_slo_ID] = jednostkaContainer.PodtypID == null ? (object)DBNull.Value : jednostkaContainer.PodtypID;
            _dr[NameFactory.ad_Jednostka.KodGUS] = jednostkaContainer.KodGUS == null ? (object)DBNull.Value : jednostkaContainer.KodGUS;
            _dr[NameFactory.ad_Jednostka.KodMSWiA] = jednostkaContainer.KodMSWiA == null ? (object)DBNull.Value : jednostkaContainer.KodMSWiA;
            _dr[NameFactory.ad_Jednostka.Regon] = jednostkaContainer.Regon == null ? (object)DBNull.Value : jednostkaContainer.Regon;
            _dr[NameFactory.ad_Jednostka.RegonUrzedu] = jednostkaContainer.RegonUrzedu == null ? (object)DBNull.Value : jednostkaContainer.RegonUrzedu;
            _dr[NameFactory.ad_Jednostka.NIP] = jednostkaContainer.NIP == null ? (object)DBNull.Value : jednostkaContainer.NIP;
            _dr[NameFactory.ad_Jednostka.Wersja] = jednostkaContainer.Wersja;
            _dr[NameFactory.ad_Jednostka.DataOd] = jednostkaContainer.DataOd;
            _dr[NameFactory.ad_Jednostka.DataDo] = jednostkaContainer.DataDo == null ? (object)DBNull.Value : jednostkaContainer.DataDo;
            _dr[NameFactory.ad_Jednostka.Atrybut] = jednostkaContainer.Atrybut;
            _dr[NameFactory.ad_Jednostka.AdrNazwa] = jednostkaContainer.AdresNazwa == null ? (object)DBNull.Value : jednostkaContainer.AdresNazwa;
            _dr[NameFactory.ad_Jednostka.AdrNazwaOdbiorca] = jednostkaContainer.AdresNazwaOdbiorca == null ? (object)DBNull.Value : jednostkaContainer.AdresNazwaOdbiorca;
            _dr[NameFactory.ad_Jednostka.AdrMiejscowosc] = jednostkaContainer.AdresMiejscowosc == null ? (object)DBNull.Value : jednostkaContainer.AdresMiejscowosc;
            _dr[NameFactory.ad_Jednostka.AdrKodPocztowy] = jednostkaContainer.AdresKodPocztowy == null ? (object)DBNull.Value : jednostkaContainer.AdresKodPocztowy;
            _dr[NameFactory.ad_Jednostka.AdrUlica] = jednostkaContainer.AdresUlica == null ? (object)DBNull.Value : jednostkaContainer.AdresUlica;
            _dr[NameFactory.ad_Jednostka.AdrTelefon] = jednostkaContainer.AdresTelefon == null ? (object)DBNull.Value : jednostkaContainer.AdresTelefon;
            _dr[NameFactory.ad_Jednostka.AdrFax] = jednostkaContainer.AdresFax == null ? (object)DBNull.Value : jednostkaContainer.AdresFax;
            _dr[NameFactory.ad_Jednostka.AdrEmail] = jednostkaContainer.AdresEmail == null ? (object)DBNull.Value : jednostkaContainer.AdresEmail;
            _dr[NameFactory.ad_Jednostka.OsobaKontaktowa] = jednostkaContainer.OsobaKontaktowa == null ? (object)DBNull.Value : jednostkaContainer.OsobaKontaktowa;
            _dr[NameFactory.ad_Jednostka.TelefonDoKontaktu] = jednostkaContainer.TelefonOsobyKontaktowej == null ? (object)DBNull.Value : jednostkaContainer.TelefonOsobyKontaktowej;
            _dr[NameFactory.ad_Jednostka.PrzewRady] = jednostkaContainer.PrzewodniczacyRady == null ? (object)DBNull.Value : jednostkaContainer.PrzewodniczacyRady;
            _dr[NameFactory.ad_Jednostka.PrzewZarzadu] = jednostkaContainer.PrzewodniczacyZarzadu == null ? (object)DBNull.Value : jednostkaContainer.PrzewodniczacyZarzadu;
            _dr[NameFactory.ad_Jednostka.Skarbnik] = jednostkaContainer.Skarbnik == null ? (object)DBNull.Value : jednostkaContainer.Skarbnik;
            _dr[NameFactory.ad_Jednostka.PoprzedniaWersja_jst_ID] = jednostkaContainer.PoprzedniaWersjaID == null ? (object)DBNull.Value : jednostkaContainer.PoprzedniaWersjaID;
            _dr[NameFactory.ad_Jednostka.dz_ID] = jednostkaContainer.DzialID == null ? (object)DBNull.Value : jednostkaContainer.DzialID;
            _dr[NameFactory.ad_Jednostka.roz_ID] = jednostkaContainer.RozdzialID == null ? (object)DBNull.Value : jednostkaContainer.RozdzialID;
            _dr[NameFactory.ad_Jednostka.TypOdbiorcy_slo_ID] = jednostkaContainer.TypOdbiorcyID == null ? (object)DBNull.Value : jednostkaContainer.TypOdbiorcyID;
            // The container's JednostkaNadrzednaConstID goes into JednostkaNadrzedna_jst_ID. The
            // JednostkaNadrzedna getter later passes this value to the (constID, date)
            // constructor.
            _dr[NameFactory.ad_Jednostka.JednostkaNadrzedna_jst_ID] = jednostkaContainer.JednostkaNadrzednaConstID == null ? (object)DBNull.Value : jednostkaContainer.JednostkaNadrzednaConstID;
            _dr[NameFactory.ad_Jednostka.NumerRachunku] = jednostkaContainer.NumerRachunku == null ? (object)DBNull.Value : jednostkaContainer.NumerRachunku;
            _dr[NameFactory.ad_Jednostka.Bank] = jednostkaContainer.Bank == null ? (object)DBNull.Value : jednostkaContainer.Bank;
            _dr[NameFactory.ad_Jednostka.NazwaRachunku] = jednostkaContainer.NazwaRachunku == null ? (object)DBNull.Value : jednostkaContainer.NazwaRachunku;
            _dr[NameFactory.ad_Jednostka.CzescBudzetowa] = jednostkaContainer.CzescBudzetowa == null ? (object)DBNull.Value : jednostkaContainer.CzescBudzetowa;
            _dr[NameFactory.ad_Jednostka.OrganWykonawczy_slo_ID] = jednostkaContainer.OrganWykonawczyID == null ? (object)DBNull.Value : jednostkaContainer.OrganWykonawczyID;
            _dr[NameFactory.ad_Jednostka.Aktywna] = jednostkaContainer.Aktywna;
            _dr[NameFactory.ad_Jednostka.PodlegaLikwidacji] = jednostkaContainer.PodlegaLikwidacji;
            _dr[NameFactory.ad_Jednostka.DataLikwidacji] = jednostkaContainer.DataLikwidacji == null ? (object)DBNull.Value : jednostkaContainer.DataLikwidacji;
            _dr[NameFactory.ad_Jednostka.API_Regon] = jednostkaContainer.API_Regon;
            _dr[NameFactory.ad_Jednostka.ZamknietaSystemowo] = jednostkaContainer.ZamknietaSystemowo;
        }

        /// <summary>
        /// A row flagged isGhost is filled from the database before its columns are read. The
        /// Zaznacz value is captured before the reload and written back after it, so the fill
        /// cannot replace the selection state. Both columns must exist and hold bool, because the
        /// casts throw on DBNull.
        /// </summary>
        private void _ensureDataIsLoaded()
        {
            if ((bool)_dr["isGhost"] == true)
            {
                bool zaznaczona = false;
                if ((bool)_dr["Zaznacz"] == true)
                {
                    zaznaczona = true;
                }
                _zaladujWszystkieDane();
                if (zaznaczona)
                {
                    _dr["Zaznacz"] = true;
                }
                else
                {
                    _dr["Zaznacz"] = false;
                }
            }
        }

        private void _zaladujWszystkieDane()
        {
            // Fills the row's own table through "getFullObjectByID" using this.ID, which is read
            // from the row. The row therefore must already hold a valid ID column.
            new DBJednostka().FillExtendedItem("getFullObjectByID", this.ID, _dr.Table);
        }

        /// <summary>
        /// This overload has an empty body: _daneCechyDV is left as it was, so after only this call
        /// PodajWartoscCechy still has no view to scan.
        /// </summary>
        public void ZaladujCechy()
        {
        }

        /// <summary>
        /// Stores the view reference itself. It must expose dce_ID, DataOd, DataDo, Wartosc,
        /// WartoscNumeryczna and the definition columns Typ_slo_ID and Nazwa, because
        /// PodajWartoscCechy reads all of them.
        /// </summary>
        public void ZaladujCechy(DataView daneCechy)
        {
            this._daneCechyDV = daneCechy;
        }

        /// <summary>
        /// Returns false when there is no row. Otherwise it saves the row through dbWrapper and
        /// converts the UpdateRow result with Convert.ToBoolean. This uses dbWrapper, which only
        /// some constructors assign.
        /// </summary>
        public bool ZapiszDane()
        {
            if (this.Row != null)
            {
                // A row made by the container constructor is detached, and Rows.Add moves it to
                // the Added state. Without this step the update would receive a row that belongs
                // to no table's Rows collection.
                if (this.Row.RowState == DataRowState.Detached)
                {
                    this.Row.Table.Rows.Add(this.Row);
                }
                return Convert.ToBoolean(dbWrapper.UpdateRow(this._dr));
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the row into the container. ID, ConstID, NazwaSkr, Nazwa, Wersja, DataOd,
        /// Atrybut, Aktywna and ZamknietaSystemowo are cast directly and throw InvalidCastException
        /// on DBNull. All other fields are copied as raw objects, so DBNull.Value reaches the
        /// container unchanged. It reads the office address columns that the container constructor
        /// does not write.
        /// </summary>
        public void WypelnijJednostkaContainer(JednostkaContainer jednostkaContainer)
        {
            jednostkaContainer.ID = (Guid)this._dr[NameFactory.ad_Jednostka.ID];
            jednostkaContainer.ConstID = (Guid)this._dr[NameFactory.ad_Jednostka.ConstID];
            jednostkaContainer.NazwaSkr = (string)this._dr[NameFactory.ad_Jednostka.NazwaSkr];
            jednostkaContainer.Nazwa = (string)this._dr[NameFactory.ad_Jednostka.Nazwa];
            jednostkaContainer.WK = this._dr[NameFactory.ad_Jednostka.WK];
            jednostkaContainer.PK = this._dr[NameFactory.ad_Jednostka.PK];
            jednostkaContainer.GK = this._dr[NameFactory.ad_Jednostka.GK];
            jednostkaContainer.GT = this._dr[NameFactory.ad_Jednostka.GT];
            jednostkaContainer.PT = this._dr[NameFactory.ad_Jednostka.PT];
            jednostkaContainer.TypID = this._dr[NameFactory.ad_Jednostka.Typ_slo_ID];
            jednostkaContainer.PodtypID = this._dr[NameFactory.ad_Jednostka.Podtyp_slo_ID];
            jednostkaContainer.KodGUS = this._dr[NameFactory.ad_Jednostka.KodGUS];
            jednostkaContainer.KodMSWiA = this._dr[NameFactory.ad_Jednostka.KodMSWiA];
            jednostkaContainer.Regon = this._dr[NameFactory.ad_Jednostka.Regon];
            jednostkaContainer.RegonUrzedu = this._dr[NameFactory.ad_Jednostka.RegonUrzedu];
            jednostkaContainer.NIP = this._dr[NameFactory.ad_Jednostka.NIP];
            jednostkaContainer.Wersja = (int)this._dr[NameFactory.ad_Jednostka.Wersja];
            jednostkaContainer.DataOd = (DateTime)this._dr[NameFactory.ad_Jednostka.DataOd];
            jednostkaContainer.DataDo = this._dr[NameFactory.ad_Jednostka.DataDo];
            jednostkaContainer.Atrybut = (long)this._dr[NameFactory.ad_Jednostka.Atrybut];
            jednostkaContainer.AdresNazwa = this._dr[NameFactory.ad_Jednostka.AdrNazwa];
            jednostkaContainer.AdresNazwaOdbiorca = this._dr[NameFactory.ad_Jednostka.AdrNazwaOdbiorca];
            jednostkaContainer.AdresMiejscowosc = this._dr[NameFactory.ad_Jednostka.AdrMiejscowosc];
            jednostkaContainer.AdresKodPocztowy = this._dr[NameFactory.ad_Jednostka.AdrKodPocztowy];
            jednostkaContainer.AdresUlica = this._dr[NameFactory.ad_Jednostka.AdrUlica];
            jednostkaContainer.AdresNazwaUrzedu = this._dr[NameFactory.ad_Jednostka.AdrNazwaUrzedu];
            jednostkaContainer.AdresMiejscowoscUrzedu = this._dr[NameFactory.ad_Jednostka.AdrMiejscowoscUrzedu];
            jednostkaContainer.AdresKodPocztowyUrzedu = this._dr[NameFactory.ad_Jednostka.AdrKodPocztowyUrzedu];
            jednostkaContainer.AdresUlicaUrzedu = this._dr[NameFactory.ad_Jednostka.AdrUlicaUrzedu];
            jednostkaContainer.AdresTelefon = this._dr[NameFactory.ad_Jednostka.AdrTelefon];
            jednostkaContainer.AdresFax = this._dr[NameFactory.ad_Jednostka.AdrFax];
            jednostkaContainer.AdresEmail = this._dr[NameFactory.ad_Jednostka.AdrEmail];
            jednostkaContainer.OsobaKontaktowa = this._dr[NameFactory.ad_Jednostka.OsobaKontaktowa];
            jednostkaContainer.TelefonOsobyKontaktowej = this._dr[NameFactory.ad_Jednostka.TelefonDoKontaktu];
            jednostkaContainer.PrzewodniczacyRady = this._dr[NameFactory.ad_Jednostka.PrzewRady];
            jednostkaContainer.PrzewodniczacyZarzadu = this._dr[NameFactory.ad_Jednostka.PrzewZarzadu];
            jednostkaContainer.Skarbnik = this._dr[NameFactory.ad_Jednostka.Skarbnik];
            jednostkaContainer.PoprzedniaWersjaID = this._dr[NameFactory.ad_Jednostka.PoprzedniaWersja_jst_ID];
            jednostkaContainer.DzialID = this._dr[NameFactory.ad_Jednostka.dz_ID];
            jednostkaContainer.RozdzialID = this._dr[NameFactory.ad_Jednostka.roz_ID];
            jednostkaContainer.TypOdbiorcyID = this._dr[NameFactory.ad_Jednostka.TypOdbiorcy_slo_ID];
            jednostkaContainer.JednostkaNadrzednaConstID = this._dr[NameFactory.ad_Jednostka.JednostkaNadrzedna_jst_ID];
            jednostkaContainer.NumerRachunku = this._dr[NameFactory.ad_Jednostka.NumerRachunku];
            jednostkaContainer.Bank = this._dr[NameFactory.ad_Jednostka.Bank];
            jednostkaContainer.NazwaRachunku = this._dr[NameFactory.ad_Jednostka.NazwaRachunku];
            jednostkaContainer.CzescBudzetowa = this._dr[NameFactory.ad_Jednostka.CzescBudzetowa];
            jednostkaContainer.OrganWykonawczyID = this._dr[NameFactory.ad_Jednostka.OrganWykonawczy_slo_ID];
            jednostkaContainer.Aktywna = (bool)this._dr[NameFactory.ad_Jednostka.Aktywna];
            jednostkaContainer.PodlegaLikwidacji = this._dr[NameFactory.ad_Jednostka.PodlegaLikwidacji];
            jednostkaContainer.DataLikwidacji = this._dr[NameFactory.ad_Jednostka.DataLikwidacji];
            jednostkaContainer.API_Regon = this._dr[NameFactory.ad_Jednostka.API_Regon];
            jednostkaContainer.ZamknietaSystemowo = (bool)this._dr[NameFactory.ad_Jednostka.ZamknietaSystemowo];
        }

        /// <summary>
        /// Reads the row directly; it throws when _dr is null, and the setter has an empty body.
        /// </summary>
        public Guid ID
        {
            get { return (Guid)this._dr[NameFactory.ad_Jednostka.ID]; }
            set { }
        }

        /// <summary>
        /// Any failure, such as a null row, DBNull or a missing column, is caught and reported as
        /// Guid.Empty rather than thrown.
        /// </summary>
        public Guid ConstID
        {
            get
            {
                try
                {
                    return (Guid)this._dr[NameFactory.ad_Jednostka.ConstID];
                }
                catch (Exception)
                {
                    return Guid.Empty;
                }
            }
            set { }
        }
        /// <summary>
        /// Like the contact getters that follow, this loads a ghost row first and then maps DBNull
        /// to null. It reads AdrNazwa, while AdresatUrzedu reads AdrNazwaUrzedu.
        /// </summary>
        public string NazwaUrzedu
        {
            get
            {
                _ensureDataIsLoaded();
                if (_dr[NameFactory.ad_Jednostka.AdrNazwa] == DBNull.Value)
                {
                    return null;
                }
                else
                {
                    return (string)_dr[NameFactory.ad_Jednostka.AdrNazwa];
                }
            }
            set
            {
            }
        }

        /// <summary>
        /// Reads AdrNazwaOdbiorca after any ghost reload, and returns null for DBNull.
        /// </summary>
        public string NazwaUrzeduOdbiorca
        {
            get
            {
                _ensureDataIsLoaded();
                if (_dr[NameFactory.ad_Jednostka.AdrNazwaOdbiorca] == DBNull.Value)
                {
                    return null;
                }
                else
                {
                    return (string)_dr[NameFactory.ad_Jednostka.AdrNazwaOdbiorca];
                }
            }
            set
            {
            }
        }

        public string Miejscowosc
        {
            get
            {
                _ensureDataIsLoaded();
                if (_dr[NameFactory.ad_Jednostka.AdrMiejscowosc] == DBNull.Value)
                {
                    return null;
                }
                else
                {
                    return (string)_dr[NameFactory.ad_Jednostka.AdrMiejscowosc];
                }
            }
            set
            {
            }
        }

        public string KodPocztowy
        {
            get
            {
                _ensureDataIsLoaded();
                if (_dr[NameFactory.ad_Jednostka.AdrKodPocztowy] == DBNull.Value)
                {
                    return null;
                }
                else
                {
                    return (string)_dr[NameFactory.ad_Jednostka.AdrKodPocztowy];
                }
            }
            set
            {
            }
        }

        public string Ulica
        {
            get
            {
                _ensureDataIsLoaded();
                if (_dr[NameFactory.ad_Jednostka.AdrUlica] == DBNull.Value)
                {
                    return null;
                }
                else
                {
                    return (string)_dr[NameFactory.ad_Jednostka.AdrUlica];
                }
            }
            set
            {
            }
        }

        /// <summary>
        /// Reads AdrNazwaUrzedu, the office name column, which is a separate column from the
        /// AdrNazwa returned by NazwaUrzedu.
        /// </summary>
        public string AdresatUrzedu
        {
            get
            {
                _ensureDataIsLoaded();
                if (_dr[NameFactory.ad_Jednostka.AdrNazwaUrzedu] == DBNull.Value)
                {
                    return null;
                }
                else
                {
                    return (string)_dr[NameFactory.ad_Jednostka.AdrNazwaUrzedu];
                }
            }
            set
            {
            }
        }

        /// <summary>
        /// This and the next two getters read the office address columns, which the container
        /// constructor leaves unset.
        /// </summary>
        public string MiejscowoscUrzedu
        {
            get
            {
                _ensureDataIsLoaded();
                if (_dr[NameFactory.ad_Jednostka.AdrMiejscowoscUrzedu] == DBNull.Value)
                {
                    return null;
                }
                else
                {
                    return (string)_dr[NameFactory.ad_Jednostka.AdrMiejscowoscUrzedu];
                }
            }
            set
            {
            }
        }

        public string KodPocztowyUrzedu
        {
            get
            {
                _ensureDataIsLoaded();
                if (_dr[NameFactory.ad_Jednostka.AdrKodPocztowyUrzedu] == DBNull.Value)
                {
                    return null;
                }
                else
                {
                    return (string)_dr[NameFactory.ad_Jednostka.AdrKodPocztowyUrzedu];
                }
            }
            set
            {
            }
        }

        public string UlicaUrzedu
        {
            get
            {
                _ensureDataIsLoaded();
                if (_dr[NameFactory.ad_Jednostka.AdrUlicaUrzedu] == DBNull.Value)
                {
                    return null;
                }
                else
                {
                    return (string)_dr[NameFactory.ad_Jednostka.AdrUlicaUrzedu];
                }
            }
            set
            {
            }
        }

        public string Telefon
        {
            get
            {
                _ensureDataIsLoaded();
                if (_dr[NameFactory.ad_Jednostka.AdrTelefon] == DBNull.Value)
                {
                    return null;
                }
                else
                {
                    return (string)_dr[NameFactory.ad_Jednostka.AdrTelefon];
                }
            }
            set
            {
            }
        }

        public string Fax
        {
            get
            {
                _ensureDataIsLoaded();
                if (_dr[NameFactory.ad_Jednostka.AdrFax] == DBNull.Value)
                {
                    return null;
                }
                else
                {
                    return (string)_dr[NameFactory.ad_Jednostka.AdrFax];
                }
            }
            set
            {
            }
        }

        public string Email
        {
            get
            {
                _ensureDataIsLoaded();
                if (_dr[NameFactory.ad_Jednostka.AdrEmail] == DBNull.Value)
                {
                    return null;
                }
                else
                {
                    return (string)_dr[NameFactory.ad_Jednostka.AdrEmail];
                }
            }
            set
            {
            }
        }

        public string OsobaKontaktowa
        {
            get
            {
                _ensureDataIsLoaded();
                if (_dr[NameFactory.ad_Jednostka.OsobaKontaktowa] == DBNull.Value)
                {
                    return null;
                }
                else
                {
                    return (string)_dr[NameFactory.ad_Jednostka.OsobaKontaktowa];
                }
            }
            set
            {
            }
        }

        /// <summary>
        /// Reads the TelefonDoKontaktu column, which the container exposes as
        /// TelefonOsobyKontaktowej.
        /// </summary>
        public string TelefonDoKontaktu
        {
            get
            {
                _ensureDataIsLoaded();
                if (_dr[NameFactory.ad_Jednostka.TelefonDoKontaktu] == DBNull.Value)
                {
                    return null;
                }
                else
                {
                    return (string)_dr[NameFactory.ad_Jednostka.TelefonDoKontaktu];
                }
            }
            set
            {
            }
        }

        public string PrzewodniczacyRady
        {
            get
            {
                _ensureDataIsLoaded();
                if (_dr[NameFactory.ad_Jednostka.PrzewRady] == DBNull.Value)
                {
                    return null;
                }
                else
                {
                    return (string)_dr[NameFactory.ad_Jednostka.PrzewRady];
                }
            }
            set
            {
            }
        }

        /// <summary>
        /// Reads the PrzewZarzadu column, with the same ghost reload and DBNull-to-null mapping as
        /// the getters above.
        /// </summary>
        public string PrzywodniczacyZarzadu
        {
            get
            {
                _ensureDataIsLoaded();
                if (_dr[NameFactory.ad_Jednostka.PrzewZarzadu] == DBNull.Value)
                {
                    return null;
                }
                else
                {
                    return (string)_dr[NameFactory.ad_Jednostka.PrzewZarzadu];
                }
            }
            set
            {
            }
        }

        /// <summary>
        /// Unlike the address getters, an empty value comes back as an empty string rather than
        /// null.
        /// </summary>
        public string Skarbnik
        {
            get
            {
                _ensureDataIsLoaded();
                if (_dr[NameFactory.ad_Jednostka.Skarbnik] != DBNull.Value)
                {
                    return (string)_dr[NameFactory.ad_Jednostka.Skarbnik];
                }
                else
                {
                    return "";
                }

            }
            set
            {
            }
        }
        /// <summary>
        /// Like Skarbnik, this returns an empty string for DBNull, and it reads a column that the
        /// container mapping does not touch.
        /// </summary>
        public string Kierownik
        {
            get
            {
                _ensureDataIsLoaded();
                if (_dr[NameFactory.ad_Jednostka.Kierownik] != DBNull.Value)
                {
                    return (string)_dr[NameFactory.ad_Jednostka.Kierownik];
                }
                else
                {
                    return "";
                }

            }
            set
            {
            }
        }

        /// <summary>
        /// The value is cast directly, so DBNull makes this getter throw InvalidCastException after
        /// the ghost reload.
        /// </summary>
        public string NumerRachunku
        {
            get
            {
                _ensureDataIsLoaded();
                return (string)_dr[NameFactory.ad_Jednostka.NumerRachunku];
            }
            set
            {
            }
        }

        /// <summary>
        /// This is a direct cast of StareID after the ghost reload, so it throws on DBNull.
        /// </summary>
        public string StareId
        {
            get
            {
                _ensureDataIsLoaded();
                return (string)_dr[NameFactory.ad_Jednostka.StareID];
            }
            set
            {
            }
        }

        /// <summary>
        /// There is no ghost reload here, so a ghost row yields whatever partial value it currently
        /// holds.
        /// </summary>
        public string CzescBudzetowa
        {
            get
            {
                return Utils.ConvertDBNullToStr(_dr[NameFactory.ad_Jednostka.CzescBudzetowa]);
            }
        }

        /// <summary>
        /// Returns the raw column value, which may be DBNull.Value, and it is read without a ghost
        /// reload.
        /// </summary>
        public object PodlegaLikwidacji
        {
            get
            {
                return _dr[NameFactory.ad_Jednostka.PodlegaLikwidacji];
            }
            set
            {
            }
        }

        /// <summary>
        /// Compares the recipient type's Kod text with "JO". It goes through TypOdbiorcy, so an
        /// empty TypOdbiorcy_slo_ID column makes it throw.
        /// </summary>
        public bool CzyJO
        {
            get
            {
                return this.TypOdbiorcy.Kod.ToString() == "JO";
            }
        }

        /// <summary>
        /// Tests the bit with value 4 in Atrybut. For example, Atrybut 5 (binary 101) gives 5 &amp;
        /// 4 = 4, which is true, and Atrybut 3 (binary 011) gives 0, which is false.
        /// </summary>
        public bool CzyPosiadaAtrybutJednostkaSprawozdawacza
        {
            get
            {
                return ((this.Atrybut & 4L) > 0);
            }
        }

        /// <summary>
        /// This is the inverse of CzyIstnieje; both only test whether _dr is null.
        /// </summary>
        public bool IsEmpty
        {
            get { if (this._dr == null) return true; else return false; }
        }

        #region Getters
        /// <summary>
        /// Scans the stored view in order and returns the first row for this feature whose period
        /// contains the day, with DataOd &lt;= day and DataDo either empty or &gt;= day, so both
        /// ends are inclusive. For example, if one row starts after the day and a later row started
        /// before it with an empty DataDo, the first is skipped and the second is returned. The
        /// value column depends on the dictionary name of the feature type. It returns null when
        /// nothing matches, and it throws if ZaladujCechy(DataView) was never called.
        /// </summary>
        public object PodajWartoscCechy(Guid idCechy, DateTime StanNaDzien)
        {
            foreach (DataRowView drv in this._daneCechyDV)
            {
                Guid id = (Guid)drv[NameFactory.ad_CechaJst.dce_ID];
                if (id == idCechy)
                {
                    DateTime dataOd = (DateTime)drv[NameFactory.ad_CechaJst.DataOd];
                    if (dataOd <= StanNaDzien)
                    {
                        if (drv[NameFactory.ad_CechaJst.DataDo] == DBNull.Value)
                        {
                            // The type name decides the column: "Znakowe" returns the text
                            // Wartosc, and any other name returns WartoscNumeryczna.
                            if ((string)SlownikHelper.GetInstance().PodajNazwePozycjiSlownika((Guid)drv[NameFactory.ad_CechaDefinicja.Typ_slo_ID]) == "Znakowe")
                            {
                                return drv[NameFactory.ad_CechaJst.Wartosc];
                            }
                            else
                            {
                                return drv[NameFactory.ad_CechaJst.WartoscNumeryczna];
                            }
                        }
                        else
                        {
                            // This branch is reached only when DataDo is set. A row whose DataDo
                            // falls before the day is skipped and the loop continues with the next
                            // row.
                            DateTime dataDo = (DateTime)drv[NameFactory.ad_CechaJst.DataDo];
                            if (dataDo >= StanNaDzien)
                            {
                                if ((string)SlownikHelper.GetInstance().PodajNazwePozycjiSlownika((Guid)drv[NameFactory.ad_CechaDefinicja.Typ_slo_ID]) == "Znakowe")
                                {
                                    return drv[NameFactory.ad_CechaJst.Wartosc];
                                }
                                else
                                {
                                    return drv[NameFactory.ad_CechaJst.WartoscNumeryczna];
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the first row whose definition name equals Cecha, using case-sensitive string
        /// equality, and then delegates to the id overload. That overload rescans the whole view,
        /// so any row of the same feature may supply the value. It returns null when no name
        /// matches.
        /// </summary>
        public object PodajWartoscCechy(String Cecha, DateTime StanNaDzien)
        {
            foreach (DataRowView drv in this._daneCechyDV)
            {
                String nazwaCechy = (string)drv[NameFactory.ad_CechaDefinicja.Nazwa];
                if (nazwaCechy == Cecha)
                {
                    return PodajWartoscCechy((Guid)drv[NameFactory.ad_CechaJst.dce_ID], StanNaDzien);
                }
            }
            return null;
        }

        /// <summary>
        /// This overload does not use this object's row and can be called on an instance made with
        /// the parameterless constructor. It converts kod_typu to a typ id from the typyJst
        /// dictionary and returns true when PodajTakaJO returns at least one row.
        /// </summary>
        public bool CzyIstniejeTakaJednostka(Object jstconsID, string kod_typu, Object podlegaLikwidacji, DateTime StanNaDzien)
        {
            Guid typ_ID = Guid.Empty;
            typ_ID = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, kod_typu);
            DBJednostka jst = new DBJednostka();
            if (jst.PodajTakaJO(jstconsID, typ_ID, podlegaLikwidacji, StanNaDzien).Rows.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// The division and chapter ids are turned into their symbols through Klasyfikacja for
        /// StanNaDzien before the query. The result is true whenever PodajTakaJO returns any row.
        /// </summary>
        public bool CzyIstniejeTakaJednostka(Guid podtyp_slo_ID, Guid dz_ID, Guid roz_ID, string kod_typu, Object podlegaLikwidacji, DateTime StanNaDzien)
        {
            Guid typ_ID = Guid.Empty;
            typ_ID = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, kod_typu);
            string dz_symb = Klasyfikacja.GetInstance(StanNaDzien).PodajSymbolDzialu(dz_ID);
            string roz_symb = Klasyfikacja.GetInstance(StanNaDzien).PodajSymbolRozdzialu(roz_ID);
            DBJednostka jst = new DBJednostka();
            if (jst.PodajTakaJO(podtyp_slo_ID, dz_symb, roz_symb, typ_ID, podlegaLikwidacji, StanNaDzien).Rows.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// The value is cast directly to int, so DBNull throws InvalidCastException; the setter has
        /// an empty body.
        /// </summary>
        public int Wersja
        {
            get
            {
                return (int)_dr[NameFactory.ad_Jednostka.Wersja];
            }
            set { }
        }

        /// <summary>
        /// Returns the raw value, so callers must handle DBNull.Value themselves.
        /// </summary>
        public object DataDo
        {
            get
            {
                return _dr[NameFactory.ad_Jednostka.DataDo];
            }
            set { }
        }

        /// <summary>
        /// Returns the raw value, which may be DBNull.Value.
        /// </summary>
        public object DataLikwidacji
        {
            get
            {
                return _dr[NameFactory.ad_Jednostka.DataLikwidacji];
            }
            set { }
        }

        /// <summary>
        /// The value is cast directly to DateTime, so DBNull throws InvalidCastException.
        /// </summary>
        public DateTime DataOd
        {
            get
            {
                return (DateTime)_dr[NameFactory.ad_Jednostka.DataOd];
            }
            set { }
        }

        /// <summary>
        /// Holds the bit flags that CzyPosiadaAtrybutJednostkaSprawozdawacza and SprawdzAtrybut
        /// test.
        /// </summary>
        public long Atrybut
        {
            get { return (long)_dr[NameFactory.ad_Jednostka.Atrybut]; }
            set { }
        }

        /// <summary>
        /// Looks up the bit value of the attribute code in the atrybutyJednostki dictionary and
        /// ANDs it with Atrybut; any nonzero result is true. For example, bit value 4 with Atrybut
        /// 6 gives 4, which is true, and with Atrybut 3 gives 0, which is false.
        /// </summary>
        public bool SprawdzAtrybut(string kodAtrybutu)
        {
            return Convert.ToBoolean(((long)SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.atrybutyJednostki, kodAtrybutu) & this.Atrybut));
        }

        /// <summary>
        /// The value is cast directly to Guid, so a row without a previous version (DBNull) throws
        /// InvalidCastException.
        /// </summary>
        public Guid PoprzedniaWersja
        {
            get { return (Guid)_dr[NameFactory.ad_Jednostka.PoprzedniaWersja_jst_ID]; }
            set { }
        }
        public Guid IdRozdzialu
        {
            get { return (Guid)_dr[NameFactory.ad_Jednostka.roz_ID]; }
            set { }
        }
        /// <summary>
        /// The direct cast throws InvalidCastException on DBNull; WK catches that case, but PK and
        /// GK do not.
        /// </summary>
        public string KodGus
        {
            get { return (string)_dr[NameFactory.ad_Jednostka.KodGUS]; }
            set { }
        }
        /// <summary>
        /// Zwraca 2 pierwsze znaki KodGusu
        /// </summary>
        public string WK
        {
            // Takes the first two characters of KodGus, so "1234567" gives "12", and an empty code
            // gives an empty string. A one-character code makes Substring throw, and so does a
            // DBNull KodGus through its cast; the catch then returns the stored WK column as text.
            get
            {
                try
                {
                    return (KodGus.Length >= 1) ? KodGus.Substring(0, 2) : string.Empty; 
                }
                catch (Exception)
                {
                    return _dr[NameFactory.ad_Jednostka.WK].ToString();
                }
                
            }
        }
        /// <summary>
        /// Zwraca 3-4 znak KodGusu
        /// </summary>
        public string PK
        {
            get
            {
                // Characters three and four of KodGus, so "1234567" gives "34". Codes shorter than
                // four characters give an empty string.
                return (KodGus.Length >= 4) ? KodGus.Substring(2, 2) : string.Empty;
            }
        }
        /// <summary>
        /// Zwraca 5-6 znak KodGusu
        /// </summary>
        public string GK
        {
            get
            {
                // Characters five and six of KodGus, so "1234567" gives "56". Codes shorter than
                // six characters give an empty string.
                return (KodGus.Length >= 6) ? KodGus.Substring(4, 2) : string.Empty;
            }
        }
        /// <summary>
        /// Like the Regon, RegonUrzedu and NIP getters below, this passes the raw column through
        /// Utils.ConvertDBNullToStr without a ghost reload.
        /// </summary>
        public string KodMSWiA
        {
            get
            {
                return Utils.ConvertDBNullToStr(_dr[NameFactory.ad_Jednostka.KodMSWiA]);
            }
            set { }
        }
        public string Regon
        {
            get
            {
                return Utils.ConvertDBNullToStr(_dr[NameFactory.ad_Jednostka.Regon]);
            }
            set { }
        }

        public string RegonUrzedu
        {
            get
            {
                return Utils.ConvertDBNullToStr(_dr[NameFactory.ad_Jednostka.RegonUrzedu]);
            }
            set { }
        }

        public string NIP
        {
            get
            {
                return Utils.ConvertDBNullToStr(_dr[NameFactory.ad_Jednostka.NIP]);
            }
            set { }
        }
        /// <summary>
        /// GT and PT come from their own columns, whereas WK, PK and GK are cut out of KodGus.
        /// </summary>
        public string GT
        {
            get
            {
                return Utils.ConvertDBNullToStr(_dr[NameFactory.ad_Jednostka.GT]);
            }
        }
        public string PT
        {
            get
            {
                return Utils.ConvertDBNullToStr(_dr[NameFactory.ad_Jednostka.PT]);
            }
        }
        /// <summary>
        /// Returns the cached item while its ID still equals the row's Typ_slo_ID; otherwise it
        /// fetches the item again for StanSlownikaNaDzien. With no row it returns the cached value,
        /// which stays null because _dr is never set after construction.
        /// </summary>
        public PozycjaSlownika Typ
        {
            get
            {
                if (_dr != null)
                {
                    if (_typ == null || _typ.ID != (Guid)_dr[NameFactory.ad_Jednostka.Typ_slo_ID])
                    {
                        _typ = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)_dr[NameFactory.ad_Jednostka.Typ_slo_ID]);
                    }
                }
                return _typ;
            }
            set { }
        }

        public PozycjaSlownika PodTyp
        {
            get
            {
                // The "is Guid" test turns DBNull into a null result instead of a cast failure.
                // The item is looked up again on every read.
                if (_dr[NameFactory.ad_Jednostka.Podtyp_slo_ID] is Guid)
                {
                    return SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)_dr[NameFactory.ad_Jednostka.Podtyp_slo_ID]);
                }
                return null;
            }
        }

        /// <summary>
        /// Builds a new Jednostka on each call through the (constID, date) constructor, so the
        /// cache is tried first and then the database. When that lookup fails, the result is an
        /// object with CzyIstnieje false rather than null.
        /// </summary>
        public Jednostka JednostkaNadrzedna
        {
            get
            {
                if (_dr != null && _dr[NameFactory.ad_Jednostka.JednostkaNadrzedna_jst_ID] != null && _dr[NameFactory.ad_Jednostka.JednostkaNadrzedna_jst_ID] != DBNull.Value)
                {
                    return new Jednostka((Guid)this._dr[NameFactory.ad_Jednostka.JednostkaNadrzedna_jst_ID], this.StanSlownikaNaDzien);
                }
                return null;
            }
        }

        /// <summary>
        /// The value is cast directly to Guid, so DBNull throws InvalidCastException; CzyJO depends
        /// on this getter.
        /// </summary>
        public PozycjaSlownika TypOdbiorcy
        {
            get
            {
                return SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)_dr[NameFactory.ad_Jednostka.TypOdbiorcy_slo_ID]);
            }
        }
        /// <summary>
        /// Reads the same TypOdbiorcy_slo_ID column as TypOdbiorcy, so both return the same
        /// dictionary item; the setter has an empty body.
        /// </summary>
        public PozycjaSlownika TypUzytkownika
        {
            get
            {
                return SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)_dr[NameFactory.ad_Jednostka.TypOdbiorcy_slo_ID]);
            }
            set { }
        }
        
        /// <summary>
        /// The value is cast directly to string, so DBNull throws InvalidCastException, and it is
        /// read without a ghost reload.
        /// </summary>
        public string Nazwa
        {
            get { return (string)_dr[NameFactory.ad_Jednostka.Nazwa]; }
            set { }
        }
        #endregion
    }
}
