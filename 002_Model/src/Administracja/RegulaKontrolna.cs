/*
 * Stores one control rule as a row of the rule table and exposes its columns as properties, some
 * of which check their value when set. It also loads the lookup views that the rule's properties
 * page binds to, and it is the base for running checks against a verifiable object. During a
 * check, the caller puts the checked object in Obiekt and the run context in weryfikator. The
 * DodajBlad and DodajInformacje overloads pass each finding to that context, together with the
 * checked object's ID and the rule held in _przetwarzanaRegula. Tabela, RejestrujTabele,
 * UstawObiekt and PodajObiekt read and write tables and values kept by the same context, so a
 * later call with the same key reuses what an earlier call stored. The Test methods compare
 * amounts between the financial forecast, resolution documents and budget reports, or check report
 * headers and unit lists, and report mismatches through DodajBlad.
 */
using System;
using System.Data;
using Model.Uchwaly;
using Model.EF;
using Dokument = Model.Uchwaly.Dokument;
using System.Linq;

namespace Model.Administracja
{
	/// <summary>
	/// The rule's data lives in the inherited _row, and almost every property indexes a column
	/// named in DBWrapper.NameFactory.ad_RegulaKontrolna. A property is therefore only usable once
	/// a row is in place.
	/// </summary>
	public class RegulaKontrolna: Common.Element
	{
       //słowniki wykorzystane w zakładce "Właściwości"
        private DataView _sloKategorie;
        /// <summary>
        /// This view and the five after it are filled together by inicjalizujSlowniki and exposed
        /// through the Slo... properties. The parameterless constructor never calls it, so it
        /// leaves all six null.
        /// </summary>
        private DataView _sloStatusy;
        private DataView _sloObiekty;
        private DataView _sloAtrybuty;
        private DataView _sloTypyWynikow;
        private DataView _sloTypyJednostek;
        /// <summary>
        /// The event is static, so one subscriber hears about database changes of every rule
        /// instance. OnDatabaseChanged raises it with the changed instance as sender.
        /// </summary>
        public static event Model.Common.DomainObjectChangedEventHandler Changed;
        /// <summary>
        /// The object being checked. Every DodajBlad and DodajInformacje overload reads its ID, and
        /// the no-typJst check helpers read its unit type.
        /// </summary>
        private Common.IObiektWeryfikowalny _obiekt;
        /// <summary>
        /// Passed to each weryfikator call as the rule a finding belongs to. Test8 writes its
        /// TypWyniku just before reporting, and that change stays on this object after the call.
        /// </summary>
        protected RegulaKontrolna _przetwarzanaRegula;
        /// <summary>
        /// The run context that holds the registered tables, the key/value store and the collected
        /// findings. Every helper below dereferences it without a null check.
        /// </summary>
        private Weryfikator _weryfikator;

		#region Konstruktory i metody przeciazone

        /// <summary>
        /// Setting this replaces the row that all column properties read and write. It does not
        /// update ID, which the DataRow constructor takes from the row only once.
        /// </summary>
        public DataRow Row { get { return _row; } set { _row = value; } }

        /// <summary>
        /// Forwards the base class's change notification to the static Changed event, so listeners
        /// do not need to subscribe per instance.
        /// </summary>
        public override void OnDatabaseChanged(Common.DomainObjectChangedEventArgs dbargs)
        {
            // Without subscribers the event is null, and invoking it would throw a
            // NullReferenceException.
            if (RegulaKontrolna.Changed != null)
            {
                RegulaKontrolna.Changed(this, dbargs);
            }
        }

		/// <summary>
		/// Leaves both the row and the dictionaries unset. Any column property throws a
		/// NullReferenceException until Row is assigned.
		/// </summary>
		public RegulaKontrolna()
		{
		}

        /// <summary>
        /// Builds the rule through the base constructor with its id and a rule-table wrapper. It
        /// then loads the dictionaries and, for a new rule, presets the object type.
        /// </summary>
        public RegulaKontrolna(Guid id)
            : base(id, new DBWrapper.Administracja.DBRegulaKontrolna())
        {
            // Runs after the base constructor, so the dictionary date read inside
            // inicjalizujSlowniki is whatever state the base left behind.
            inicjalizujSlowniki();
            // A new rule takes its object type from the list's current position when one is set.
            // Because this goes through the TypObiektuID setter, a non-Guid position also records
            // a validation error at once.
            if (CzyNowy && ListaRegulKontrolnych.AkutalnaPozycja != null)
                this.TypObiektuID = ListaRegulKontrolnych.AkutalnaPozycja;
        }

        /// <summary>
        /// Wraps a row that was already loaded instead of going through the id-based base
        /// constructor. The second parameter is never read; it only sets this overload apart from
        /// others.
        /// </summary>
        public RegulaKontrolna(DataRow dr, object notUsed)
            : base(DBWrapper.ACL.Administracja_RegulaKontrolna.Domain)
        {
            // The dictionaries load before _row is set, which is fine because inicjalizujSlowniki
            // reads only StanSlownikaNaDzien and not the row.
            inicjalizujSlowniki();
            dbWrapper = new DBWrapper.Administracja.DBRegulaKontrolna();
            _row = dr;
            // The ID comes straight from the row's ID column. The unboxing cast throws
            // InvalidCastException if that column is DBNull.
            ID = (Guid)dr[DBWrapper.NameFactory.ad_RegulaKontrolna.ID];
        }

        /// <summary>
        /// Takes one SlownikHelper for the rule's dictionary date and pulls each view by its code.
        /// All views therefore reflect the same dictionary state.
        /// </summary>
        private void inicjalizujSlowniki()
        {
            SlownikHelper sh = SlownikHelper.GetInstance(this.StanSlownikaNaDzien);
            _sloAtrybuty = sh.PodajSlownik(SlownikHelper.Kod.atrybutyRegulKontrolnych);
            _sloKategorie = sh.PodajSlownik(SlownikHelper.Kod.kategorieRegulKontrolnych);
            _sloObiekty = sh.PodajSlownik(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji);
            _sloStatusy = sh.PodajSlownik(SlownikHelper.Kod.statusyRegulKontrolnych);
            _sloTypyWynikow = sh.PodajSlownik(SlownikHelper.Kod.typyWynikowWeryfikacji);
            _sloTypyJednostek = sh.PodajSlownik(SlownikHelper.Kod.typyJst);
        }

        #endregion

		#region Funkcje wymagane przez implementowany interfejs IElement
        /// <summary>
        /// Clears ErrorList and rebuilds it from a full pass, so errors left behind by earlier
        /// setter calls are replaced rather than added to. It returns true only when no check
        /// fired. For example, a rule with an empty Nazwa and a DBNull category gets two errors and
        /// returns false.
        /// </summary>
        public override bool WeryfikujDane()
        {
            ErrorList.Clear();
            // The pattern `is Guid == false` catches both DBNull and any value that is not a Guid,
            // such as a string id.
            if (this.Kategoria is Guid == false)
            {
                ErrorList.Add(new Common.Error("Wybierz kategorę z listy", "Kategoria"));
            }

            // Only an exactly empty string fails here. A name made of spaces passes.
            if (this.Nazwa == string.Empty)
            {
                ErrorList.Add(new Common.Error("Pole nazwa nie może być puste", "Nazwa"));
            }

            // DataDo is optional: both null and DBNull skip the range check. If DataDo is one day
            // before DataOd, "Zły zakres dat" is recorded against DataDo.
            if (this.DataDo != null && this.DataDo != DBNull.Value && (DateTime)this.DataDo < this.DataOd)
            {
                ErrorList.Add(new Common.Error("Zły zakres dat", "DataDo"));
            }

            if (this.Status is Guid == false)
            {
                ErrorList.Add(new Common.Error("Wybierz status z listy", "Status"));
            }

            if (this.TypObiektuID is Guid == false)
            {
                ErrorList.Add(new Common.Error("Wybierz obiekt z listy", "Obiekt"));
            }

            // Reads the result-type column directly from the row rather than through the TypWyniku
            // property. The DBNull test and the Guid test both lead to the same error.
            if (this.Row[DBWrapper.NameFactory.ad_RegulaKontrolna.TypWyniku_Slo_ID] == DBNull.Value || 
                this.Row[DBWrapper.NameFactory.ad_RegulaKontrolna.TypWyniku_Slo_ID] is Guid == false)
            {
                ErrorList.Add(new Common.Error("Wybierz typ wyniku z listy", "TypWyniku"));
            }

            // Any entry in ErrorList, including one with an empty message, makes the whole check
            // fail.
            if (ErrorList.Count > 0)
                return false;
            return true;
        }

        /// <summary>
        /// Sets defaults for a new rule. These are needed because the Atrybut,
        /// AtrybutWykonujDlaTypowJednostek and DataOd getters unbox their columns directly and
        /// would throw InvalidCastException on DBNull. Algorytm starts as an empty string rather
        /// than DBNull.
        /// </summary>
        protected override void UstawWartosciDomyslne()
        {
            this.DataOd = DateTime.Today;
            this.Atrybut = 0;
            this.AtrybutWykonujDlaTypowJednostek = 0;
            this.Algorytm = String.Empty;
        }
	#endregion

        #region Wlasciwosci publiczne
        /// <summary>
        /// Writes go straight to the row with no check; emptiness is only tested in WeryfikujDane.
        /// </summary>
        public string Nazwa
        {
            get { return Common.Utils.ConvertDBNullToStr(this.Row[DBWrapper.NameFactory.ad_RegulaKontrolna.Nazwa]); }
            set
            {
                this.Row[DBWrapper.NameFactory.ad_RegulaKontrolna.Nazwa] = value;
            }
        }
        /// <summary>
        /// The setter checks the value as soon as it is set. It first clears any earlier Kategoria
        /// error, adds one if the value is not a Guid, and then stores the value anyway. Setting
        /// DBNull.Value, for example, leaves DBNull in the row and one error in ErrorList.
        /// </summary>
        public object Kategoria
        {
            get { return this.Row[DBWrapper.NameFactory.ad_RegulaKontrolna.Kategoria_slo_ID]; }
            set
            {
                ErrorList.ClearErrorForProperty("Kategoria");
                if (value is System.Guid == false)
                {
                    ErrorList.Add(new Common.Error("Wybierz kategorię z listy", "Kategoria"));
                } 
                this.Row[DBWrapper.NameFactory.ad_RegulaKontrolna.Kategoria_slo_ID] = value;
            }
        }
        /// <summary>
        /// Uses the same set-then-validate pattern as Kategoria. An invalid value is still written
        /// to the row, so the row and ErrorList must be read together.
        /// </summary>
        public object Status
        {
            get { return this.Row[DBWrapper.NameFactory.ad_RegulaKontrolna.Status_slo_ID]; }
            set {
                ErrorList.ClearErrorForProperty("Status");
                if (value is System.Guid == false)
                {
                    ErrorList.Add(new Common.Error("Wybierz status z listy", "Status"));
                } 
                this.Row[DBWrapper.NameFactory.ad_RegulaKontrolna.Status_slo_ID] = value;
            }
        }
        /// <summary>
        /// The unboxing cast requires the column to hold an Int64. A DBNull or an Int32 value
        /// throws InvalidCastException, which is why UstawWartosciDomyslne writes 0.
        /// </summary>
        public long Atrybut
        {
            get { return (long)this.Row[DBWrapper.NameFactory.ad_RegulaKontrolna.Atrybut]; }
            set
            {
                this.Row[DBWrapper.NameFactory.ad_RegulaKontrolna.Atrybut] = value;
            }
        }
        /// <summary>
        /// Same unboxing as Atrybut, with the same Int64 requirement and the same DBNull failure.
        /// </summary>
        public long AtrybutWykonujDlaTypowJednostek
        {
            get { return (long)this.Row[DBWrapper.NameFactory.ad_RegulaKontrolna.AtrybutWykonujDlaTypowJednostek]; }
            set
            {
                this.Row[DBWrapper.NameFactory.ad_RegulaKontrolna.AtrybutWykonujDlaTypowJednostek] = value;
            }
        }
        /// <summary>
        /// The unboxing cast fails on DBNull, so a new rule relies on the default written in
        /// UstawWartosciDomyslne.
        /// </summary>
        public DateTime DataOd
        {
            get { return (DateTime)this.Row[DBWrapper.NameFactory.ad_RegulaKontrolna.DataOd]; }
            set
            {
                this.Row[DBWrapper.NameFactory.ad_RegulaKontrolna.DataOd] = value;
            }
        }
        /// <summary>
        /// Typed as object so it can carry DBNull for an open-ended rule. Callers that need a
        /// DateTime must first rule out null and DBNull, as WeryfikujDane does.
        /// </summary>
        public object DataDo
        {
            get { return (object)this.Row[DBWrapper.NameFactory.ad_RegulaKontrolna.DataDo]; }
            set
            {
                this.Row[DBWrapper.NameFactory.ad_RegulaKontrolna.DataDo] = value;
            }
        }
        /// <summary>
        /// Writes are unchecked. UstawWartosciDomyslne initialises the value to an empty string for
        /// new rules.
        /// </summary>
        public string Algorytm
        {
            get { return Common.Utils.ConvertDBNullToStr(this.Row[DBWrapper.NameFactory.ad_RegulaKontrolna.Algorytm]); }
            set
            {
                this.Row[DBWrapper.NameFactory.ad_RegulaKontrolna.Algorytm] = value;
            }
        }
        public string PodstawaPrawna
        {
            get { return Common.Utils.ConvertDBNullToStr(this.Row[DBWrapper.NameFactory.ad_RegulaKontrolna.PodstawaPrawna]); }
            set
            {
                this.Row[DBWrapper.NameFactory.ad_RegulaKontrolna.PodstawaPrawna] = value;
            }
        }
        /// <summary>
        /// Backed by the TypDokumentu_slo_ID column, despite the property name. Like Kategoria, the
        /// setter records an error for a non-Guid value but still stores it.
        /// </summary>
        public object TypObiektuID
        {
            get { return (object)Row[DBWrapper.NameFactory.ad_RegulaKontrolna.TypDokumentu_slo_ID]; }
            set
            {
                ErrorList.ClearErrorForProperty("TypObiektuID");
                if (value is System.Guid == false)
                {
                    ErrorList.Add(new Common.Error("Wybierz obiekt z listy", "TypObiektuID"));
                } 
                this.Row[DBWrapper.NameFactory.ad_RegulaKontrolna.TypDokumentu_slo_ID] = value;
            }
        }
        /// <summary>
        /// Test8 writes this property on _przetwarzanaRegula with a Guid looked up from the
        /// result-type dictionary. That is the only write shown outside the properties page.
        /// </summary>
        public object TypWyniku
        {
            get { return (object)Row[DBWrapper.NameFactory.ad_RegulaKontrolna.TypWyniku_Slo_ID]; }
            set
            {
                ErrorList.ClearErrorForProperty("TypWyniku");
                if (value is System.Guid == false)
                {
                    ErrorList.Add(new Common.Error("Wybierz typ wyniku z listy", "TypWyniku"));
                }
                this.Row[DBWrapper.NameFactory.ad_RegulaKontrolna.TypWyniku_Slo_ID] = value;
            }
        }
        /// <summary>
        /// Read-only: the version column is never written through this class.
        /// </summary>
        public object Wersja
        {
            get { return (object)Row[DBWrapper.NameFactory.ad_RegulaKontrolna.Wersja]; }
        }

        //dostęp do słowników
        public DataView SloAtrybuty
        {
            get { return this._sloAtrybuty; }
            set { this._sloAtrybuty = value; }
        }
        public DataView SloObiekty
        {
            get { return this._sloObiekty; }
            set { this._sloObiekty = value; }
        }
        public DataView SloStatusy
        {
            get { return this._sloStatusy; }
            set { this._sloStatusy = value; }
        }
        public DataView SloKategorie
        {
            get { return this._sloKategorie; }
            set { this._sloKategorie = value; }
        }
        public DataView SloTypyWynikow
        {
            get { return this._sloTypyWynikow; }
            set { this._sloTypyWynikow = value; }
        }

        public DataView SloTypyJednostek
        {
            get { return this._sloTypyJednostek; }
            set { this._sloTypyJednostek = value; }
        }

        #endregion

        #region Implementacja funkcji do wykonania dla reguł

        //domyślnie pusta implementacja funkcji wykonania reguły
        public virtual void Weryfikuj() { }
        /// <summary>
        /// Both overloads are virtual and empty, so calling them on this class reports nothing. Any
        /// behaviour comes only from an override.
        /// </summary>
        public virtual void Weryfikuj(RegulaKontrolna regula) { }

        /// <summary>
        /// Must be set before any check helper runs, because DodajBlad, DodajInformacje and the
        /// unit-type lookups dereference it without a null check.
        /// </summary>
        public Model.Common.IObiektWeryfikowalny Obiekt
        {
            get { return this._obiekt; }
            set { this._obiekt = value; }
        }

        /// <summary>
        /// The run context that all table, object-store and finding helpers delegate to. It must be
        /// set before any check runs.
        /// </summary>
        public Weryfikator weryfikator
        {
            get { return _weryfikator; }
            set { _weryfikator = value; }
        }


        /// <summary>
        /// Returns whatever the context holds under this name. Test17 and later methods compare the
        /// result with null to find out whether an attachment is present on the form.
        /// </summary>
        public Common.BestiaTableWrapper Tabela(string nazwa)
        {
            return weryfikator.Tabela(nazwa);
        }

        /// <summary>
        /// Registers a table under a key in the shared context, so a later Tabela call with that
        /// key finds it instead of loading it again.
        /// </summary>
        public void RejestrujTabele(DataTable table, string key)
        {
            weryfikator.RejestrujTabele(table, key);
        }

        /// <summary>
        /// Reports a document-level error: no position id, and an empty place and field.
        /// </summary>
        public void DodajBlad(string komunikat)
        {
            weryfikator.DodajBlad(this.Obiekt.ID, null, "", komunikat, "", _przetwarzanaRegula);

        }
        
        /// <summary>
        /// Same as the one-argument form, but also records the place the error was raised.
        /// </summary>
        public void DodajBlad(string komunikat, string miejscePostawnia)
        {
            weryfikator.DodajBlad(this.Obiekt.ID, null, miejscePostawnia, komunikat, "", _przetwarzanaRegula);
        }
        /// <summary>
        /// Ties the error to one position and field, so the finding can point at a specific cell.
        /// </summary>
        public void DodajBlad(object idPozycji, string miejscePostawnia, string komunikat, string polePozycji)
        {
            weryfikator.DodajBlad(this.Obiekt.ID, idPozycji, miejscePostawnia, komunikat, polePozycji, _przetwarzanaRegula);
        }
        /// <summary>
        /// Same as the four-argument form, but with an empty field name.
        /// </summary>
        public void DodajBlad(object idPozycji, string miejscePostawnia, string komunikat)
        {
            weryfikator.DodajBlad(this.Obiekt.ID, idPozycji, miejscePostawnia, komunikat, "", _przetwarzanaRegula);
        }
        /// <summary>
        /// Also passes an amount. The checks use this to carry the computed difference, such as
        /// roznica, along with the finding.
        /// </summary>
        public void DodajBlad(object idPozycji, string miejscePostawnia, string komunikat, string polePozycji, decimal kwota)
        {
            weryfikator.DodajBlad(this.Obiekt.ID, idPozycji, miejscePostawnia, komunikat, polePozycji, _przetwarzanaRegula, kwota);
        }

        /// <summary>
        /// An information entry at document level, with the same empty position, place and field
        /// defaults as the one-argument DodajBlad.
        /// </summary>
        public void DodajInformacje(string komunikat)
        {
            weryfikator.DodajInformacje(this.Obiekt.ID, null, "", komunikat, "", _przetwarzanaRegula);

        }

        /// <summary>
        /// An information entry tied to one position and field.
        /// </summary>
        public void DodajInformacje(object idPozycji, string miejscePostawnia, string komunikat, string polePozycji)
        {
            weryfikator.DodajInformacje(this.Obiekt.ID, idPozycji, miejscePostawnia, komunikat, polePozycji, _przetwarzanaRegula);

        }

        /// <summary>
        /// Stores a value in the context's key/value store. Test14, Test15 and Test28 use it to
        /// remember loaded plan data across calls.
        /// </summary>
        public void UstawObiekt(string key, object value)
        {
            weryfikator.UstawObiekt(key, value);
        }

        /// <summary>
        /// Returns what UstawObiekt stored under the key. The checks treat null as "not loaded
        /// yet".
        /// </summary>
        public object PodajObiekt(string key)
        {
            return weryfikator.PodajObiekt(key);
        }

        /// <summary>
        /// Uses the checked object's unit type, so Obiekt.Jednostka and its Typ must be set.
        /// </summary>
        public bool SprawdzCzyPoprawnyDzial(Guid dzial)
        {
            return SprawdzCzyPoprawnyDzial(dzial, this.Obiekt.Jednostka.Typ.ID);
        }
        /// <summary>
        /// Loads the valid divisions into the context the first time, under the fixed key "dzialy".
        /// Because the key does not include typJst, the first call decides the cached rows, and a
        /// later call with another typJst is still checked against them.
        /// </summary>
        public bool SprawdzCzyPoprawnyDzial(Guid dzial, Guid typJst)
        {
            if (weryfikator.Tabela("dzialy") == null)
            {
                weryfikator.RejestrujTabele(Klasyfikacja.GetInstance().PodajDzialyDlaTypuJST(typJst), "dzialy");
            }
            // Rows.Find searches by primary key, so the registered table needs one on the id
            // column. A missing id gives null, and the method returns false.
            if (weryfikator.Tabela("dzialy").Table.Rows.Find(dzial) != null) return true;
            else return false; 
        }
        /// <summary>
        /// Uses the checked object's unit type; the same preconditions as SprawdzCzyPoprawnyDzial
        /// apply.
        /// </summary>
        public bool SprawdzCzyPoprawnyRozdzial(Guid rozdzial)
        {
            return SprawdzCzyPoprawnyRozdzial(rozdzial, this.Obiekt.Jednostka.Typ.ID);
        }
        /// <summary>
        /// Cached under "rozdzialy" in the same way as the division check. The first typJst seen
        /// decides which rows are searched.
        /// </summary>
        public bool SprawdzCzyPoprawnyRozdzial(Guid rozdzial, Guid typJst)
        {
            if (weryfikator.Tabela("rozdzialy") == null)
            {
                weryfikator.RejestrujTabele(Klasyfikacja.GetInstance().PodajRozdzialyDlaTypuJST(typJst), "rozdzialy");
            }
            if (weryfikator.Tabela("rozdzialy").Table.Rows.Find(rozdzial) != null) return true;
            else return false; 
        }
        /// <summary>
        /// Uses the checked object's unit type; the same preconditions as the other helpers apply.
        /// </summary>
        public bool SprawdzCzyPoprawnyParagraf(Guid paragraf)
        {
            return SprawdzCzyPoprawnyParagraf(paragraf, this.Obiekt.Jednostka.Typ.ID);
        }
        /// <summary>
        /// Cached under "paragrafy". The first typJst seen decides which rows later calls are
        /// checked against.
        /// </summary>
        public bool SprawdzCzyPoprawnyParagraf(Guid paragraf, Guid typJst)
        {
            if (weryfikator.Tabela("paragrafy") == null)
                weryfikator.RejestrujTabele(Klasyfikacja.GetInstance().PodajParagrafyDlaTypuJST(typJst), "paragrafy");
            if (weryfikator.Tabela("paragrafy").Table.Rows.Find(paragraf) != null) return true;
            else return false; 
        }
        /// <summary>
        /// The group table is cached under the single key "paragrafywgrupie", whatever symbolgrupy
        /// is. After the first call, a different group symbol is still checked against the first
        /// group's rows.
        /// </summary>
        public bool SprawdzCzyGrupaSystemowaZawieraParagraf(string symbolgrupy, Guid paragraf)
        {
            if (weryfikator.Tabela("paragrafywgrupie") == null)
                weryfikator.RejestrujTabele(Klasyfikacja.GetInstance().PodajParagrafyWGrupieSystemowej(symbolgrupy), "paragrafywgrupie");
            if (weryfikator.Tabela("paragrafywgrupie").Table.Rows.Find(paragraf) != null) return true; 
            else return false;
        }
        /// <summary>
        /// Uses the checked object's unit type; the same preconditions as the other helpers apply.
        /// </summary>
        public bool SprawdzCzyPoprawneFinansowanieParagrafu(Guid finansowanie)
        {
            return SprawdzCzyPoprawneFinansowanieParagrafu(finansowanie, this.Obiekt.Jednostka.Typ.ID);
        }
        /// <summary>
        /// Cached under "finansowania", keyed only by name. The first typJst seen decides which
        /// rows later calls are checked against.
        /// </summary>
        public bool SprawdzCzyPoprawneFinansowanieParagrafu(Guid finansowanie, Guid typJst)
        {
            if (weryfikator.Tabela("finansowania") == null)
            {
                weryfikator.RejestrujTabele(Klasyfikacja.GetInstance().PodajFinansowaniaDlaTypuJST(typJst), "finansowania");
            }
            if (weryfikator.Tabela("finansowania").Table.Rows.Find(finansowanie) != null) return true;
            else return false; 
        }

        /// <summary>
        /// Looks up a report id for the checked object's unit and dictionary date, with the given
        /// report type and period.
        /// </summary>
        public object PodajIDSprawozdania(string typSpr, Sprawozdania.Okres okres)
        {
            return Sprawozdania.Sprawozdanie.PodajIDSprawozdania(this.Obiekt.StanSlownikaNaDzien, this.Obiekt.Jednostka.ConstID, typSpr, okres);
        }

        /// <summary>
        /// Returns a new table holding copies of the rows that match swhere; the source table is
        /// not changed.
        /// </summary>
        public DataTable WybranePozycjeZTabeli(DataTable dt, string swhere)
        {
            // Clone copies only the schema, so the result starts empty but keeps the same columns
            // and constraints.
            DataTable wybranePozycje = dt.Clone();
            // An empty filter selects every row. A malformed expression makes Select throw before
            // anything is copied.
            DataRow[] dataRowCollection = dt.Select(swhere);
            foreach (DataRow dataRow in dataRowCollection)
            {
                // ImportRow copies the values and row state into the new table; the original row
                // stays in dt.
                wybranePozycje.ImportRow(dataRow);
            }
            return wybranePozycje;
        }

        #region Przykładowe reguły weryfikujące

        /// <summary>
        /// Compares forecast item 1.1.4's actuals for 7, 6, 5 and 4 years before the budget year
        /// with the sum of column DW in the matching Rb-27s Q4 reports, over a fixed list of
        /// paragraphs. It runs only for the no-seven-year-average option, and only after several
        /// guard checks pass.
        /// </summary>
        public void Test()
        {
            // Each cast throws InvalidCastException if the checked object is not a resolution
            // document with forecast parts of these types.
            Model.Uchwaly.Dokument dok = (Model.Uchwaly.Dokument)this.Obiekt;
            int rb = dok.RokBudzetowy;
            Model.UchwalyWPF.WPF wpf = (Model.UchwalyWPF.WPF)dok.WPF;
            Model.UchwalyWPF.WPFPrzedsiewziecia wpfp = (Model.UchwalyWPF.WPFPrzedsiewziecia)dok.WPFPrzedsiewziecia;
            string nazwa = "Wieloletnia prognoza finansowa";

            string symbol;

            // For budget year 2024 only draft documents are checked; for other years drafts and
            // final documents both are.
            if (rb == 2024 && dok.CzyToProjekt == false)
                return;

            // Documents outside the forecast category are skipped.
            if (dok.CzyNadkategoriaWPF == false)
                return;

            // With no forecast, or one whose year range is not continuous, the column-per-year
            // lookups below would be meaningless, so the check stops.
            if (wpf == null || wpf.SpojnyZakresLat == false)
                return;

            // Documents of the unit whose ConstID equals this fixed Guid are skipped entirely.
            if (dok.jstConstId is Guid && (Guid)dok.jstConstId == new Guid("49b5239b-be5f-412d-a43e-f19a478fd35a"))
                return;

            // Runs only when the seven-year-average option is explicitly false. DBNull or true
            // returns early, the opposite of Test6, Test7 and Test9.
            if (dok.WyborSredniejSiedmioletniej == DBNull.Value || (bool)dok.WyborSredniejSiedmioletniej == true)
                return;

            // The number of years since 2019, used to decide which past reports can exist. For rb
            // = 2025 it is 6.
            int rokModulo = rb - 2019;
            DataRow wiersz;
            try
            {
                // The symbol is assigned inline so the error messages below can quote it. If no
                // row has symbol 1.1.4, indexing [0] throws and the catch reports missing template
                // items.
                wiersz = wpf.DetailDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + string.Format("='{0}'", (symbol = "1.1.4")))[0];
            }
            catch
            {
                DodajBlad("Brak wymaganych pozycji we wzorcu WPF");
                return;
            }
            // Only rows whose paragraph is in this fixed list are summed.
            string filtr = DBWrapper.NameFactory.sb_Rb27s.Paragraf + " IN ('200', '201', '202', '203', '204', '205', '206', '207', '208', '210', '211', '212', '213', '216', '217', '218', '221', '222', '223', '231', '232', '233', '238', '244', '246', '253', '269', '270', '271', '273', '278', '287', '288', '290')";
            // With rokModulo = 6, the 7-years-back flag is false (6 - 7 < 0) and the 6, 5 and 4
            // flags are true, so only three comparisons can run.
            bool sprawozCzyKw4Rb27s = rokModulo - 7 >= 0;
            bool sprawozCzyKw4Rb27s6 = rokModulo - 6 >= 0;
            bool sprawozCzyKw4Rb27s5 = rokModulo - 5 >= 0;
            bool sprawozCzyKw4Rb27s4 = rokModulo - 4 >= 0;
            decimal kwota;


            // Each block also requires the report to be attached. A null report skips that year
            // silently. The sum comes from the first detail table only.
            if (sprawozCzyKw4Rb27s == true && dok.SprawozdanieDlaWeryfikacjiWPF_Rb27s_7kw4 != null)
            {

                kwota = Common.Utils.ConvertObjectToDecimal(dok.SprawozdanieDlaWeryfikacjiWPF_Rb27s_7kw4.DetailDataSourceList[0].DetailDataTable.Compute("sum(" + DBWrapper.NameFactory.sb_Rb27s.DW + ")",
                        filtr));
                // Differences of up to 1 are tolerated. Forecast 1000.50 against report 999.00
                // gives 1.50 and an error, while a gap of exactly 1 passes.
                if (Math.Abs(Common.Utils.ConvertObjectToDecimal(wiersz[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie07]) - kwota) > 1)
                {
                    // The error is tied to the forecast row and to the Wykonanie07 column, and it
                    // carries the report sum as its amount.
                    DodajBlad(wiersz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID],
                        nazwa,
                        String.Format("Dla roku {0} kwota w pozycji [{1}] musi być równa kwocie wynikającej ze sprawozdania Rb-27s ({2:c})", rb - 7, symbol, kwota),
                        DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie07,
                        Common.Utils.ConvertObjectToDecimal(kwota));
                }
            }
            // Same comparison against the report from 6 years back and column Wykonanie06.
            if (sprawozCzyKw4Rb27s6 == true && dok.SprawozdanieDlaWeryfikacjiWPF_Rb27s_6kw4 != null)
            {
                kwota = Common.Utils.ConvertObjectToDecimal(dok.SprawozdanieDlaWeryfikacjiWPF_Rb27s_6kw4.DetailDataSourceList[0].DetailDataTable.Compute("sum(" + DBWrapper.NameFactory.sb_Rb27s.DW + ")",
                        filtr));
                if (Math.Abs(Common.Utils.ConvertObjectToDecimal(wiersz[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie06]) - kwota) > 1)
                {
                    DodajBlad(wiersz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID],
                        nazwa,
                        String.Format("Dla roku {0} kwota w pozycji [{1}] musi być równa kwocie wynikającej ze sprawozdania Rb-27s ({2:c})", rb - 6, symbol, kwota),
                        DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie06,
                        Common.Utils.ConvertObjectToDecimal(kwota));
                }
            }
            // Same comparison against the report from 5 years back and column Wykonanie05.
            if (sprawozCzyKw4Rb27s5 == true && dok.SprawozdanieDlaWeryfikacjiWPF_Rb27s_5kw4 != null)
            {
                kwota = Common.Utils.ConvertObjectToDecimal(dok.SprawozdanieDlaWeryfikacjiWPF_Rb27s_5kw4.DetailDataSourceList[0].DetailDataTable.Compute("sum(" + DBWrapper.NameFactory.sb_Rb27s.DW + ")",
                        filtr));
                if (Math.Abs(Common.Utils.ConvertObjectToDecimal(wiersz[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie05]) - kwota) > 1)
                {
                    DodajBlad(wiersz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID],
                        nazwa,
                        String.Format("Dla roku {0} kwota w pozycji [{1}] musi być równa kwocie wynikającej ze sprawozdania Rb-27s ({2:c})", rb - 5, symbol, kwota),
                        DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie05,
                        Common.Utils.ConvertObjectToDecimal(kwota));
                }
            }
            // Same comparison against the report from 4 years back and column Wykonanie04.
            if (sprawozCzyKw4Rb27s4 == true && dok.SprawozdanieDlaWeryfikacjiWPF_Rb27s_4kw4 != null)
            {
                kwota = Common.Utils.ConvertObjectToDecimal(dok.SprawozdanieDlaWeryfikacjiWPF_Rb27s_4kw4.DetailDataSourceList[0].DetailDataTable.Compute("sum(" + DBWrapper.NameFactory.sb_Rb27s.DW + ")",
                        filtr));
                if (Math.Abs(Common.Utils.ConvertObjectToDecimal(wiersz[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie04]) - kwota) > 1)
                {
                    DodajBlad(wiersz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID],
                        nazwa,
                        String.Format("Dla roku {0} kwota w pozycji [{1}] musi być równa kwocie wynikającej ze sprawozdania Rb-27s ({2:c})", rb - 4, symbol, kwota),
                        DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie04,
                        Common.Utils.ConvertObjectToDecimal(kwota));
                }
            }
        }

        /// <summary>
        /// Compares planned expenses in an Rb-28s report with the adopted annual plan. It works by
        /// paragraph or by paragraph group, depending on the report's group option and on detail
        /// flags in the plan comparison data.
        /// </summary>
        public void Test2()
        {
            // Throws InvalidCastException if the checked object is not a report.
            Model.Sprawozdania.Sprawozdanie s = (Model.Sprawozdania.Sprawozdanie)this.Obiekt;

            // Skips reports whose Jednostkowe is explicitly false. DBNull is treated like true,
            // and the check goes on.
            if (s.Jednostkowe != DBNull.Value && (bool)s.Jednostkowe == false)
                return;

            Guid typ = new System.Guid("f141c049-a164-48b5-9fc5-28f3ca8e5095"); //plan roczny
            // Loads the plan rows to compare against for this report and the annual-plan type.
            DataTable dt = new DBWrapper.Sprawozdania.DBSprawozdanie().PodajRb28sPorownaniePlan(s.ID, typ);

            // A filtered view over the plan rows, used later to test whether each difference key
            // exists in the plan at all.
            DataView dv = new DataView(dt);
            // DBNull is treated as "no paragraph groups", so such reports take the per-paragraph
            // path.
            bool CzyGrupyParagrafow = ((Model.Sprawozdania.Rb28s)s).DostepneGrupyParagrafow != DBNull.Value && (bool)((Model.Sprawozdania.Rb28s)s).DostepneGrupyParagrafow;
            bool CzyPoParagrafie = !CzyGrupyParagrafow;

            bool CzyAK = false;
            bool CzyFZ = false;

            // The flags come from the first row's szczegolowosc only. With an empty table both
            // stay false.
            if (dt.Rows.Count > 0)
            {
                // The unboxing cast requires an Int64. For t = 1048592, which is 1048576 + 16,
                // both CzyAK and CzyFZ become true.
                long t = (long)dt.Rows[0]["szczegolowosc"];
                CzyAK = (t & 1048576L) > 0;
                CzyFZ = (t & 16L) > 0;
            }

            bool CzyNieLiczonePoufne = !CzyAK && !CzyFZ;



            // Picks the path. With no groups and both flags clear, it compares by paragraph. With
            // groups and CzyAK set, it compares by group. Anything else, such as no groups with
            // CzyFZ set, only logs an information entry.
            if (CzyPoParagrafie & CzyNieLiczonePoufne)
            {
                // Keys report rows and plan rows by division, chapter, paragraph and financing. It
                // compares report column PL with plan column plan_kwota; each result row carries
                // ID, pole1 and pole2.
                foreach (DataRowView dv2 in Tabela("Rb-28s_Pozycje").PokazRoznice(dt, DBWrapper.NameFactory.sb_Rb28s.Dzial + "," + DBWrapper.NameFactory.sb_Rb28s.Rozdzial + "," + DBWrapper.NameFactory.sb_Rb28s.Paragraf + "," + DBWrapper.NameFactory.sb_Rb28s.FinPar,
                    "dzial,rozdzial,paragraf,finpar",
                    DBWrapper.NameFactory.sb_Rb28s.PL,
                    "plan_kwota"))
                {
                    // Narrows the plan view to the current key, so the next line can skip keys the
                    // plan does not contain.
                    dv.RowFilter = String.Format("dzial='{0}' AND rozdzial ='{1}' AND paragraf ='{2}' AND finpar ='{3}'",
                        dv2[DBWrapper.NameFactory.sb_Rb28s.Dzial],
                        dv2[DBWrapper.NameFactory.sb_Rb28s.Rozdzial],
                        dv2[DBWrapper.NameFactory.sb_Rb28s.Paragraf],
                        dv2[DBWrapper.NameFactory.sb_Rb28s.FinPar]);

                    // Differences on keys that exist only in the report are not reported by this
                    // path.
                    if (dv.Count == 0) continue;

                    // A non-null ID means the key exists in the report with a different amount.
                    // For pole1 = 500 and pole2 = 450, roznica is 50 and is reported on the PL
                    // field.
                    if (dv2["ID"] != DBNull.Value)
                    {
                        decimal wartoscPlan = (decimal)dv2["pole2"];
                        decimal roznica = (decimal)dv2["pole1"] - wartoscPlan;
                        DodajBlad(dv2["ID"],
                            "",
                            "Kwota planowanych wydatków niezgodna z uchwalonym planem(" + dv2["pole2"].ToString() + ")",
                            DBWrapper.NameFactory.sb_Rb28s.PL,
                            roznica);
                    }
                    else if (((dv2["pole2"] != DBNull.Value ? (decimal)dv2["pole2"] : 0)) != 0)
                    {
                        // The key is in the plan but not in the report. It is reported only when
                        // the plan amount is non-zero, and a DBNull plan amount counts as 0.
                        DodajBlad("Brak pozycji dział: " + dv2[DBWrapper.NameFactory.sb_Rb28s.Dzial].ToString() +
                            ", rozdział: " + dv2[DBWrapper.NameFactory.sb_Rb28s.Rozdzial].ToString() +
                            ", paragraf: " + dv2[DBWrapper.NameFactory.sb_Rb28s.Paragraf].ToString() + dv2[DBWrapper.NameFactory.sb_Rb28s.FinPar].ToString() +
                            ", która występuje w uchwalonym planie");
                    }
                }

            }
            else if (CzyGrupyParagrafow & CzyAK)
            {
                // Same comparison keyed by division, chapter and group. The two extra arguments
                // are passed to PokazRoznice as given.
                foreach (DataRowView dv2 in Tabela("Rb-28s_Pozycje").PokazRoznice(dt, DBWrapper.NameFactory.sb_Rb28s.Dzial + "," + DBWrapper.NameFactory.sb_Rb28s.Rozdzial + "," + DBWrapper.NameFactory.sb_Rb28s.Grupa,
                    "dzial,rozdzial,grupa_rozp",
                    DBWrapper.NameFactory.sb_Rb28s.PL,
                    "plan_kwota", "paragraf is null ", ""))
                {
                    dv.RowFilter = String.Format("dzial='{0}' AND rozdzial ='{1}' AND grupa_rozp ='{2}' ",
                        dv2[DBWrapper.NameFactory.sb_Rb28s.Dzial],
                        dv2[DBWrapper.NameFactory.sb_Rb28s.Rozdzial],
                        dv2[DBWrapper.NameFactory.sb_Rb28s.Grupa]);

                    if (dv.Count == 0) continue;

                    // Same handling as the per-paragraph path: an existing report row gets an
                    // amount-difference error on PL.
                    if (dv2["ID"] != DBNull.Value)
                    {
                        decimal wartoscPlan = (decimal)dv2["pole2"];
                        decimal roznica = (decimal)dv2["pole1"] - wartoscPlan;
                        DodajBlad(dv2["ID"],
                            "",
                            "Kwota planowanych wydatków niezgodna z uchwalonym planem(" + dv2["pole2"].ToString() + ")",
                            DBWrapper.NameFactory.sb_Rb28s.PL,
                            roznica);
                    }
                    else if (((dv2["pole2"] != DBNull.Value ? (decimal)dv2["pole2"] : 0)) != 0)
                    {
                        // The missing-row message names the group instead of the paragraph.
                        DodajBlad("Brak pozycji dział: " + dv2[DBWrapper.NameFactory.sb_Rb28s.Dzial].ToString() +
                            ", rozdział: " + dv2[DBWrapper.NameFactory.sb_Rb28s.Rozdzial].ToString() +
                            ", grupa paragrafów: " + dv2[DBWrapper.NameFactory.sb_Rb28s.Grupa].ToString() +
                            ", która występuje w uchwalonym planie");
                    }
                }
            }
            else
            {
                // Neither path applies to this detail level, so the rule only notes that it did
                // not run.
                DodajInformacje("Reguła nie została wykonana ze względu na brak planu w obsługiwanej szczegółowości. Spróbuj użyć raportu.");
            }
        }

        /// <summary>
        /// Checks that the yearly attachment's INF total, over rows with no symbol, equals the
        /// quarterly KIF total over rows with symbol E2.
        /// </summary>
        public void Test3()
        {
            string symbol = "E2";

            // Only reports without a SymbolJOPID are checked; reports that have one return at
            // once.
            if (((Sprawozdania.SprawozdanieJOP)this.Obiekt).SymbolJOPID != DBNull.Value)
            {
                return;
            }

            Guid[] guidSprawozRocznego;          
            decimal kwotaSprawozRocznego, kwotaSprawozKwartalnego, roznica;

            // Collects the ids of yearly rows with no symbol, so the error can be tied to the
            // first of them.
            guidSprawozRocznego = Tabela("Rb-Z_TytulyDluzneKredytyIPozyczki").Wystapienia("sw_Symbol is null");

            //kwota z załącznika dodatkowego do sprawozdania rocznego
            kwotaSprawozRocznego = Tabela("Rb-Z_TytulyDluzneKredytyIPozyczki").Suma(DBWrapper.NameFactory.sb_RbZtk.INF, "sw_Symbol is null");

            //kwota z sprawozdania kwartalnego C3
            kwotaSprawozKwartalnego = Tabela("Rb-Z_TytulyDluzne").Suma(DBWrapper.NameFactory.sb_RbZtd.KIF, "sw_Symbol = '" + symbol + "'");

            //Tab. C3 poz. Ogółem kol. 4 = Tab. A poz. E2 kol. (11)
            roznica = kwotaSprawozRocznego - kwotaSprawozKwartalnego;
            // The comparison is exact. Yearly 1000 against quarterly 900 gives roznica 100, which
            // is reported on the INF field.
            if (roznica != 0)
            {
                // If no yearly row matched, NullIfEmpty turns the empty array into null, and the
                // error is tied to no position.
                this.DodajBlad(NullIfEmpty(guidSprawozRocznego),
                    "Tytuły dłużne",
                    "Tab. C3 poz. Ogółem kol. 4 <> Tab. A poz. E2 kol. (11)",
                    DBWrapper.NameFactory.sb_RbZtk.INF, roznica);
            }
        }

        /// <summary>
        /// Same pattern as Test3, comparing the yearly PN total with the quarterly KPN total for
        /// symbol E2.
        /// </summary>
        public void Test4()
        {
            string symbol = "E2";

            if (((Sprawozdania.SprawozdanieJOP)this.Obiekt).SymbolJOPID != DBNull.Value)
            {
                return;
            }

            Guid[] guidSprawozRocznego;            
            decimal kwotaSprawozRocznego, kwotaSprawozKwartalnego, roznica;

            guidSprawozRocznego = Tabela("Rb-Z_TytulyDluzneKredytyIPozyczki").Wystapienia("sw_Symbol is null");

            //kwota z załącznika dodatkowego do sprawozdania rocznego
            kwotaSprawozRocznego = Tabela("Rb-Z_TytulyDluzneKredytyIPozyczki").Suma(DBWrapper.NameFactory.sb_RbZtk.PN, "sw_Symbol is null");

            //kwota z sprawozdania kwartalnego C3
            kwotaSprawozKwartalnego = Tabela("Rb-Z_TytulyDluzne").Suma(DBWrapper.NameFactory.sb_RbZtd.KPN, "sw_Symbol = '" + symbol + "'");

            //Tab. C3 poz. Ogółem kol. 6 = Tab. A poz. E2 kol. (12)
            roznica = kwotaSprawozRocznego - kwotaSprawozKwartalnego;
            // Exact comparison with no tolerance. The difference is reported on the PN field.
            if (roznica != 0)
            {
                this.DodajBlad(NullIfEmpty(guidSprawozRocznego),
                    "Tytuły dłużne",
                    "Tab. C3 poz. Ogółem kol. 6 <> Tab. A poz. E2 kol. (12)",
                    DBWrapper.NameFactory.sb_RbZtk.PN, roznica);
            }
        }

        /// <summary>
        /// Same pattern as Test3, but the yearly PW total is compared with the sum of three
        /// quarterly columns, KFP, KGD and KIN, for symbol E2.
        /// </summary>
        public void Test5()
        {
            string symbol = "E2";

            if (((Sprawozdania.SprawozdanieJOP)this.Obiekt).SymbolJOPID != DBNull.Value)
            {
                return;
            }

            Guid[] guidSprawozRocznego;
            decimal kwotaSprawozRocznego, kwotaSprawozKwartalnegoKW,
                kwotaSprawozKwartalnegoGD, kwotaSprawozKwartalnegoIN, roznica;

            guidSprawozRocznego = Tabela("Rb-Z_TytulyDluzneKredytyIPozyczki").Wystapienia("sw_Symbol is null");

            //kwota z załącznika dodatkowego do sprawozdania rocznego
            kwotaSprawozRocznego = Tabela("Rb-Z_TytulyDluzneKredytyIPozyczki").Suma(DBWrapper.NameFactory.sb_RbZtk.PW, "sw_Symbol is null");

            
            
            //kwota z sprawozdania kwartalnego C3
            kwotaSprawozKwartalnegoKW = Tabela("Rb-Z_TytulyDluzne").Suma(DBWrapper.NameFactory.sb_RbZtd.KFP, "sw_Symbol = '" + symbol + "'");
            kwotaSprawozKwartalnegoGD = Tabela("Rb-Z_TytulyDluzne").Suma(DBWrapper.NameFactory.sb_RbZtd.KGD, "sw_Symbol = '" + symbol + "'");
            kwotaSprawozKwartalnegoIN = Tabela("Rb-Z_TytulyDluzne").Suma(DBWrapper.NameFactory.sb_RbZtd.KIN, "sw_Symbol = '" + symbol + "'");
            //Tab. C3 poz. Ogółem kol. 7 = Tab. A poz. E2 kol. (4)+(13)+(14)
            roznica = kwotaSprawozRocznego - (kwotaSprawozKwartalnegoKW + kwotaSprawozKwartalnegoGD + kwotaSprawozKwartalnegoIN);
            if (roznica != 0)
            {
                this.DodajBlad(NullIfEmpty(guidSprawozRocznego),
                    "Tytuły dłużne",
                    "Tab. C3 poz. Ogółem kol. 7 <> Tab. A poz. E2 kol. (4)+(13)+(14)",
                    DBWrapper.NameFactory.sb_RbZtk.PW, roznica);
            }
        }

        /// <summary>
        /// Compares forecast item 9.3.1's actuals for 4 to 7 years back with Rb-28s Q4 sums of
        /// column WW, excluding listed paragraphs and keeping listed financing codes. Unlike Test,
        /// it has no year-2024 or rokModulo guard: each attached report is checked.
        /// </summary>
        public void Test6()
        {
            Model.Uchwaly.Dokument dok = (Model.Uchwaly.Dokument)this.Obiekt;
            Model.UchwalyWPF.WPF wpf = (Model.UchwalyWPF.WPF)dok.WPF;
            Model.UchwalyWPF.WPFPrzedsiewziecia wpfp = (Model.UchwalyWPF.WPFPrzedsiewziecia)dok.WPFPrzedsiewziecia;
            string nazwa = "Wieloletnia prognoza finansowa";

            string symbol;

            if (dok.CzyNadkategoriaWPF == false)
                return;

            if (wpf == null || wpf.SpojnyZakresLat == false)
                return;

            if (dok.jstConstId is Guid && (Guid)dok.jstConstId == new Guid("49b5239b-be5f-412d-a43e-f19a478fd35a"))
                return;

            // Runs only when the seven-year-average option is explicitly true; DBNull or false
            // returns early.
            if (dok.WyborSredniejSiedmioletniej == DBNull.Value || (bool)dok.WyborSredniejSiedmioletniej == false)
                return;

            DataRow wiersz;
            try
            {
                // If no row has symbol 9.3.1, indexing [0] throws and the catch reports missing
                // template items.
                wiersz = wpf.DetailDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + string.Format("='{0}'", (symbol = "9.3.1")))[0];
            }
            catch
            {
                DodajBlad("Brak wymaganych pozycji we wzorcu WPF");
                return;
            }


            // A row counts only if its paragraph is outside the first list and its financing code
            // is in the second list.
            string filtr = DBWrapper.NameFactory.sb_Rb28s.Paragraf + " NOT IN ('801', '802', '803', '804', '806', '807', '809', '811', '812', '813', '601', '603', '605', '606', '613', '614', '615', '617', '619', '620', '621', '622', '623', '625', '630', '656', '657', '658', '659', '661', '662', '663', '664', '665', '666', '669', '680') AND " +
                DBWrapper.NameFactory.sb_Rb28s.FinPar + " IN ('1', '2', '5', '6', '7', '8', '9')";

            decimal kwota;

            // A missing report for a year just skips that year. Differences of more than 1 are
            // reported on the matching Wykonanie column.
            if (dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_7kw4 != null)
            {
                kwota = Common.Utils.ConvertObjectToDecimal(dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_7kw4.DetailDataSourceList[0].DetailDataTable.Compute("sum(" + DBWrapper.NameFactory.sb_Rb28s.WW + ")", filtr));
                if (Math.Abs(Common.Utils.ConvertObjectToDecimal(wiersz[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie07]) - kwota) > 1)
                {
                    DodajBlad(wiersz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID],
                        nazwa,
                        String.Format("Dla roku {0} kwota w pozycji [{1}] musi być równa kwocie wynikającej ze sprawozdania Rb-28s ({2:c})", dok.RokBudzetowy - 7, symbol, kwota),
                        DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie07,
                        Common.Utils.ConvertObjectToDecimal(kwota));
                }
            }

            // Same comparison against the report from 6 years back and column Wykonanie06.
            if (dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_6kw4 != null)
            {
                kwota = Common.Utils.ConvertObjectToDecimal(dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_6kw4.DetailDataSourceList[0].DetailDataTable.Compute("sum(" + DBWrapper.NameFactory.sb_Rb28s.WW + ")", filtr));
                if (Math.Abs(Common.Utils.ConvertObjectToDecimal(wiersz[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie06]) - kwota) > 1)
                {
                    DodajBlad(wiersz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID],
                        nazwa,
                        String.Format("Dla roku {0} kwota w pozycji [{1}] musi być równa kwocie wynikającej ze sprawozdania Rb-28s ({2:c})", dok.RokBudzetowy - 6, symbol, kwota),
                        DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie06,
                        Common.Utils.ConvertObjectToDecimal(kwota));
                }
            }

            // Same comparison against the report from 5 years back and column Wykonanie05.
            if (dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_5kw4 != null)
            {
                kwota = Common.Utils.ConvertObjectToDecimal(dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_5kw4.DetailDataSourceList[0].DetailDataTable.Compute("sum(" + DBWrapper.NameFactory.sb_Rb28s.WW + ")", filtr));
                if (Math.Abs(Common.Utils.ConvertObjectToDecimal(wiersz[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie05]) - kwota) > 1)
                {
                    DodajBlad(wiersz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID],
                        nazwa,
                        String.Format("Dla roku {0} kwota w pozycji [{1}] musi być równa kwocie wynikającej ze sprawozdania Rb-28s ({2:c})", dok.RokBudzetowy - 5, symbol, kwota),
                        DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie05,
                        Common.Utils.ConvertObjectToDecimal(kwota));
                }
            }

            // Same comparison against the report from 4 years back and column Wykonanie04.
            if (dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_4kw4 != null)
            {
                kwota = Common.Utils.ConvertObjectToDecimal(dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_4kw4.DetailDataSourceList[0].DetailDataTable.Compute("sum(" + DBWrapper.NameFactory.sb_Rb28s.WW + ")", filtr));
                if (Math.Abs(Common.Utils.ConvertObjectToDecimal(wiersz[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie04]) - kwota) > 1)
                {
                    DodajBlad(wiersz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID],
                        nazwa,
                        String.Format("Dla roku {0} kwota w pozycji [{1}] musi być równa kwocie wynikającej ze sprawozdania Rb-28s ({2:c})", dok.RokBudzetowy - 4, symbol, kwota),
                        DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie04,
                        Common.Utils.ConvertObjectToDecimal(kwota));
                }
            }
        }

        /// <summary>
        /// Compares forecast item 2.1 with Rb-28s WW sums for 4 to 7 years back, leaving out
        /// paragraphs matched by the not(...) filter. It runs only with the seven-year-average
        /// option set, for budget years from 2020.
        /// </summary>
        public void Test7()
        {
            Model.Uchwaly.Dokument dok = (Model.Uchwaly.Dokument)this.Obiekt;
            Model.UchwalyWPF.WPF wpf = (Model.UchwalyWPF.WPF)dok.WPF;
            Model.UchwalyWPF.WPFPrzedsiewziecia wpfp = (Model.UchwalyWPF.WPFPrzedsiewziecia)dok.WPFPrzedsiewziecia;
            string nazwa = "Wieloletnia prognoza finansowa";

            string symbol;

            if (dok.CzyNadkategoriaWPF == false)
                return;

            if (wpf == null || wpf.SpojnyZakresLat == false)
                return;

            if (dok.jstConstId is Guid && (Guid)dok.jstConstId == new Guid("49b5239b-be5f-412d-a43e-f19a478fd35a"))
                return;

            if (dok.WyborSredniejSiedmioletniej == DBNull.Value || (bool)dok.WyborSredniejSiedmioletniej == false)
                return;

            // Budget years before 2020 are not checked.
            if (dok.RokBudzetowy < 2020)
                return;

            DataRow wiersz;
            try
            {
                // If no row has symbol 2.1, indexing [0] throws and the catch reports missing
                // template items.
                wiersz = wpf.DetailDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + string.Format("='{0}'", (symbol = "2.1")))[0];
            }
            catch
            {
                DodajBlad("Brak wymaganych pozycji we wzorcu WPF");
                return;
            }

            // In DataView expressions AND binds tighter than OR, so each ">= and <=" pair forms a
            // range. The comparisons are string comparisons: '620' falls in the '619'–'623' range
            // and is excluded, while '624' is kept.
            string filtr =
                "not(" +
                DBWrapper.NameFactory.sb_Rb28s.Paragraf + "='601' or " +
                DBWrapper.NameFactory.sb_Rb28s.Paragraf + "='603' or " +
                DBWrapper.NameFactory.sb_Rb28s.Paragraf + "='605' or " +
                DBWrapper.NameFactory.sb_Rb28s.Paragraf + "='606' or " +
                DBWrapper.NameFactory.sb_Rb28s.Paragraf + "='613' or " +
                DBWrapper.NameFactory.sb_Rb28s.Paragraf + "='614' or " +
                DBWrapper.NameFactory.sb_Rb28s.Paragraf + "='615' or " +
                DBWrapper.NameFactory.sb_Rb28s.Paragraf + "='617' or " +
                DBWrapper.NameFactory.sb_Rb28s.Paragraf + ">='619' and " +
                DBWrapper.NameFactory.sb_Rb28s.Paragraf + "<='623' or " +
                DBWrapper.NameFactory.sb_Rb28s.Paragraf + "='625' or " +
                DBWrapper.NameFactory.sb_Rb28s.Paragraf + "='630' or " +
                DBWrapper.NameFactory.sb_Rb28s.Paragraf + ">='656' and " +
                DBWrapper.NameFactory.sb_Rb28s.Paragraf + "<='659' or " +
                DBWrapper.NameFactory.sb_Rb28s.Paragraf + ">='661' and " +
                DBWrapper.NameFactory.sb_Rb28s.Paragraf + "<='666' or " +
                DBWrapper.NameFactory.sb_Rb28s.Paragraf + "='669' or " +
                DBWrapper.NameFactory.sb_Rb28s.Paragraf + "='680' )";

            decimal kwota;

            // A missing report skips that year. Gaps above 1 are reported on the matching
            // Wykonanie column.
            if (dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_7kw4 != null)
            {
                kwota = Common.Utils.ConvertObjectToDecimal(dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_7kw4.DetailDataSourceList[0].DetailDataTable.Compute("sum(" + DBWrapper.NameFactory.sb_Rb28s.WW + ")", filtr));
                if (Math.Abs(Common.Utils.ConvertObjectToDecimal(wiersz[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie07]) - kwota) > 1)
                {
                    DodajBlad(wiersz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID],
                        nazwa,
                        String.Format("Dla roku {0} kwota w pozycji [{1}] musi być równa kwocie wynikającej ze sprawozdania Rb-28s ({2:c})", dok.RokBudzetowy - 7, symbol, kwota),
                        DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie07,
                        Common.Utils.ConvertObjectToDecimal(kwota));
                }
            }

            // Same comparison against the report from 6 years back and column Wykonanie06.
            if (dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_6kw4 != null)
            {
                kwota = Common.Utils.ConvertObjectToDecimal(dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_6kw4.DetailDataSourceList[0].DetailDataTable.Compute("sum(" + DBWrapper.NameFactory.sb_Rb28s.WW + ")", filtr));
                if (Math.Abs(Common.Utils.ConvertObjectToDecimal(wiersz[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie06]) - kwota) > 1)
                {
                    DodajBlad(wiersz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID],
                        nazwa,
                        String.Format("Dla roku {0} kwota w pozycji [{1}] musi być równa kwocie wynikającej ze sprawozdania Rb-28s ({2:c})", dok.RokBudzetowy - 6, symbol, kwota),
                        DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie06,
                        Common.Utils.ConvertObjectToDecimal(kwota));
                }
            }

            // Same comparison against the report from 5 years back and column Wykonanie05.
            if (dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_5kw4 != null)
            {
                kwota = Common.Utils.ConvertObjectToDecimal(dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_5kw4.DetailDataSourceList[0].DetailDataTable.Compute("sum(" + DBWrapper.NameFactory.sb_Rb28s.WW + ")", filtr));
                if (Math.Abs(Common.Utils.ConvertObjectToDecimal(wiersz[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie05]) - kwota) > 1)
                {
                    DodajBlad(wiersz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID],
                        nazwa,
                        String.Format("Dla roku {0} kwota w pozycji [{1}] musi być równa kwocie wynikającej ze sprawozdania Rb-28s ({2:c})", dok.RokBudzetowy - 5, symbol, kwota),
                        DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie05,
                        Common.Utils.ConvertObjectToDecimal(kwota));
                }
            }

            // Same comparison against the report from 4 years back and column Wykonanie04.
            if (dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_4kw4 != null)
            {
                kwota = Common.Utils.ConvertObjectToDecimal(dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_4kw4.DetailDataSourceList[0].DetailDataTable.Compute("sum(" + DBWrapper.NameFactory.sb_Rb28s.WW + ")", filtr));
                if (Math.Abs(Common.Utils.ConvertObjectToDecimal(wiersz[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie04]) - kwota) > 1)
                {
                    DodajBlad(wiersz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID],
                        nazwa,
                        String.Format("Dla roku {0} kwota w pozycji [{1}] musi być równa kwocie wynikającej ze sprawozdania Rb-28s ({2:c})", dok.RokBudzetowy - 4, symbol, kwota),
                        DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie04,
                        Common.Utils.ConvertObjectToDecimal(kwota));
                }
            }
        }

        /// <summary>
        /// For Q4 reports without a SymbolJOPID, compares the REGON in row 1.1 of the unit list
        /// with the REGON of the unit that prepared the report.
        /// </summary>
        public void Test8()
        {
            // The unboxing cast to Guid throws if OkresSpr is DBNull. Any period other than the
            // dictionary's quarter "4" ends the check.
            if ((Guid)((Sprawozdania.Sprawozdanie)Obiekt).Okres.OkresSpr != SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.kwartaly, "4"))
                return;

            if (((Sprawozdania.SprawozdanieJOP)this.Obiekt).SymbolJOPID != DBNull.Value)
            {
                return;
            }

            // Creates a fresh Jednostka from the checked object's unit ID and reads its Regon;
            // Regon must not be null for the Replace call below.
            Jednostka jenostkaSporzadzajacaSprawozdanie = new Jednostka(Obiekt.Jednostka.ID);

            foreach (DataRow row in Tabela("Rb-Z_Jednostki").Rows)
            {
                // Deleted rows are skipped, and only row 1.1 is checked. REGONs are compared with
                // all spaces removed, so "123 456" equals "123456".
                if (row.RowState != DataRowState.Deleted && row["rbzjo_LP"].Equals("1.1") && 
                    !jenostkaSporzadzajacaSprawozdanie.Regon.Replace(" ", "").Equals(row["rbzjo_REGON"].ToString().Replace(" ", ""))) 
                {
                    // Before reporting, the result type of the rule being processed is switched by
                    // licence type: "Blad" for JST, "Ostrzezenie" for SO or RIO. Other licence
                    // types leave it unchanged.
                    if (Model.Common.Licencja.Instance.TypJednostki == Model.Common.Licencja.TypJednostkiEnum.JST)
                        this._przetwarzanaRegula.TypWyniku = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyWynikowWeryfikacji, "Blad");
                    else if (Model.Common.Licencja.Instance.TypJednostki == Model.Common.Licencja.TypJednostkiEnum.SO || Model.Common.Licencja.Instance.TypJednostki == Model.Common.Licencja.TypJednostkiEnum.RIO)
                        this._przetwarzanaRegula.TypWyniku = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyWynikowWeryfikacji, "Ostrzezenie");

                    // Runs only after the result type has been set, so the finding is reported
                    // with the changed rule object.
                    DodajBlad(row["rbzjo_ID"], "Jednostki", "Numer REGON w wierszu 1.1 jest inny niż REGON jednostki sporządzającej sprawozdanie.", "rbzjo_REGON");
                    
                }
            }
        }

        /// <summary>
        /// Compares forecast item 2 with Rb-28s WW totals for 4 to 7 years back over all rows. It
        /// uses the same guards as Test7.
        /// </summary>
        public void Test9()
        {
            Model.Uchwaly.Dokument dok = (Model.Uchwaly.Dokument)this.Obiekt;
            Model.UchwalyWPF.WPF wpf = (Model.UchwalyWPF.WPF)dok.WPF;
            Model.UchwalyWPF.WPFPrzedsiewziecia wpfp = (Model.UchwalyWPF.WPFPrzedsiewziecia)dok.WPFPrzedsiewziecia;
            string nazwa = "Wieloletnia prognoza finansowa";

            string symbol;

            if (dok.CzyNadkategoriaWPF == false)
                return;

            if (wpf == null || wpf.SpojnyZakresLat == false)
                return;

            if (dok.jstConstId is Guid && (Guid)dok.jstConstId == new Guid("49b5239b-be5f-412d-a43e-f19a478fd35a"))
                return;

            if (dok.WyborSredniejSiedmioletniej == DBNull.Value || (bool)dok.WyborSredniejSiedmioletniej == false)
                return;

            if (dok.RokBudzetowy < 2020)
                return;

            DataRow wiersz;
            try
            {
                // If no row has symbol "2", indexing [0] throws and the catch reports missing
                // template items.
                wiersz = wpf.DetailDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + string.Format("='{0}'", (symbol = "2")))[0];
            }
            catch
            {
                DodajBlad("Brak wymaganych pozycji we wzorcu WPF");
                return;
            }

            // An empty filter makes Compute sum WW over every row of each report's first detail
            // table.
            string filtr = "";

            decimal kwota;

            // A missing report skips that year. Gaps above 1 are reported on the matching
            // Wykonanie column.
            if (dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_7kw4 != null)
            {
                kwota = Common.Utils.ConvertObjectToDecimal(dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_7kw4.DetailDataSourceList[0].DetailDataTable.Compute("sum(" + DBWrapper.NameFactory.sb_Rb28s.WW + ")", filtr));
                if (Math.Abs(Common.Utils.ConvertObjectToDecimal(wiersz[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie07]) - kwota) > 1)
                {
                    DodajBlad(wiersz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID],
                        nazwa,
                        String.Format("Dla roku {0} kwota w pozycji [{1}] musi być równa kwocie wynikającej ze sprawozdania Rb-28s ({2:c})", dok.RokBudzetowy - 7, symbol, kwota),
                        DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie07,
                        Common.Utils.ConvertObjectToDecimal(kwota));
                }
            }

            // Same comparison against the report from 6 years back and column Wykonanie06.
            if (dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_6kw4 != null)
            {
                kwota = Common.Utils.ConvertObjectToDecimal(dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_6kw4.DetailDataSourceList[0].DetailDataTable.Compute("sum(" + DBWrapper.NameFactory.sb_Rb28s.WW + ")", filtr));
                if (Math.Abs(Common.Utils.ConvertObjectToDecimal(wiersz[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie06]) - kwota) > 1)
                {
                    DodajBlad(wiersz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID],
                        nazwa,
                        String.Format("Dla roku {0} kwota w pozycji [{1}] musi być równa kwocie wynikającej ze sprawozdania Rb-28s ({2:c})", dok.RokBudzetowy - 6, symbol, kwota),
                        DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie06,
                        Common.Utils.ConvertObjectToDecimal(kwota));
                }
            }

            // Same comparison against the report from 5 years back and column Wykonanie05.
            if (dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_5kw4 != null)
            {
                kwota = Common.Utils.ConvertObjectToDecimal(dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_5kw4.DetailDataSourceList[0].DetailDataTable.Compute("sum(" + DBWrapper.NameFactory.sb_Rb28s.WW + ")", filtr));
                if (Math.Abs(Common.Utils.ConvertObjectToDecimal(wiersz[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie05]) - kwota) > 1)
                {
                    DodajBlad(wiersz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID],
                        nazwa,
                        String.Format("Dla roku {0} kwota w pozycji [{1}] musi być równa kwocie wynikającej ze sprawozdania Rb-28s ({2:c})", dok.RokBudzetowy - 5, symbol, kwota),
                        DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie05,
                        Common.Utils.ConvertObjectToDecimal(kwota));
                }
            }

            // Same comparison against the report from 4 years back and column Wykonanie04.
            if (dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_4kw4 != null)
            {
                kwota = Common.Utils.ConvertObjectToDecimal(dok.SprawozdanieDlaWeryfikacjiWPF_Rb28s_4kw4.DetailDataSourceList[0].DetailDataTable.Compute("sum(" + DBWrapper.NameFactory.sb_Rb28s.WW + ")", filtr));
                if (Math.Abs(Common.Utils.ConvertObjectToDecimal(wiersz[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie04]) - kwota) > 1)
                {
                    DodajBlad(wiersz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID],
                        nazwa,
                        String.Format("Dla roku {0} kwota w pozycji [{1}] musi być równa kwocie wynikającej ze sprawozdania Rb-28s ({2:c})", dok.RokBudzetowy - 4, symbol, kwota),
                        DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie04,
                        Common.Utils.ConvertObjectToDecimal(kwota));
                }
            }
        }

        /// <summary>
        /// Sums every forecast value column of item 7.2 except Plan3Kwartal01 and reports the total
        /// when it is below zero. It runs for forecast documents from budget year 2020 with a
        /// continuous year range.
        /// </summary>
        public void Test10()
        {
            Model.Uchwaly.Dokument dok = (Model.Uchwaly.Dokument)this.Obiekt;
            Model.UchwalyWPF.WPF wpf = (Model.UchwalyWPF.WPF)dok.WPF;
            string nazwa = "Wieloletnia prognoza finansowa";

            string symbol;

            if (dok.CzyNadkategoriaWPF == false)
                return;

            if (wpf == null || wpf.SpojnyZakresLat == false)
                return;

            if (dok.RokBudzetowy < 2020)
                return;

            int iloscKolumn = 0;
            // KolumnyWartosci is a comma-separated list of column names. Each name must exist in
            // the forecast table, or the row lookup inside the try throws.
            string[] kolumny = wpf.KolumnyWartosci.Split(',');

            decimal suma = 0;

            DataRow wiersz;
            // The try also covers the summing loop, so a bad column name reports "Brak wymaganych
            // pozycji we wzorcu WPF" just as a missing row does.
            try
            {
                wiersz = wpf.DetailDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + string.Format("='{0}'", (symbol = "7.2")))[0];
                foreach (string kol in kolumny)
                {
                    // Plan3Kwartal01 is left out of the sum. Test11 leaves out
                    // PrzewidywaneWykonanie01 instead, so the two rules cover the two variants.
                    if (kol != DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01)
                    {
                        suma += Common.Utils.ConvertObjectToDecimal(wiersz[kol]);
                        iloscKolumn++;
                    }
                }
                // Only a negative total is reported; a total of exactly 0 passes. For values 5 and
                // -10 in the counted columns, suma is -5 and an error is raised with an empty
                // field name.
                if (suma < 0)
                {
                    DodajBlad(wiersz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID],
                    nazwa,
                    "Suma poz. 7.2 (w wariancie z wykonaniem N-1) powinna być wieksza od 0",
                    "",
                    suma
                    );
                }

            }
            catch
            {
                DodajBlad("Brak wymaganych pozycji we wzorcu WPF");
                return;
            }
        }

        /// <summary>
        /// Mirrors Test10 over item 7.2 but leaves out PrzewidywaneWykonanie01 instead of
        /// Plan3Kwartal01, so Plan3Kwartal01 is included in the sum.
        /// </summary>
        public void Test11()
        {
            Model.Uchwaly.Dokument dok = (Model.Uchwaly.Dokument)this.Obiekt;
            Model.UchwalyWPF.WPF wpf = (Model.UchwalyWPF.WPF)dok.WPF;
            string nazwa = "Wieloletnia prognoza finansowa";

            string symbol;

            if (dok.CzyNadkategoriaWPF == false)
                return;

            if (wpf == null || wpf.SpojnyZakresLat == false)
                return;

            if (dok.RokBudzetowy < 2020)
                return;

            int iloscKolumn = 0;
            string[] kolumny = wpf.KolumnyWartosci.Split(',');

            decimal suma = 0;

            DataRow wiersz;
            try
            {
                wiersz = wpf.DetailDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + string.Format("='{0}'", (symbol = "7.2")))[0];
                foreach (string kol in kolumny)
                {
                    if (kol != DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01)
                    {
                        suma += Common.Utils.ConvertObjectToDecimal(wiersz[kol]);
                        iloscKolumn++;
                    }
                }
                // A negative total is reported with the summed amount; a zero total passes.
                if (suma < 0)
                {
                    DodajBlad(wiersz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID],
                    nazwa,
                    "Suma poz. 7.2 (w wariancie z planem III kw N-1) powinna być wieksza od 0",
                    "",
                    suma
                    );
                }

            }
            catch
            {
                DodajBlad("Brak wymaganych pozycji we wzorcu WPF");
                return;
            }
        }

        /// <summary>
        /// For Q4 reports without a SymbolJOPID, checks that every unit in the JOdlaJSTiRIO table
        /// that passes the filter has a matching REGON row in the Rb-Z unit list.
        /// </summary>
        public void Test12()
        {
            if ((Guid)((Sprawozdania.Sprawozdanie)Obiekt).Okres.OkresSpr != SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.kwartaly, "4"))
                return;

            if (((Sprawozdania.SprawozdanieJOP)this.Obiekt).SymbolJOPID != DBNull.Value)
            {
                return;
            }

            DataView DVJstDoPorownania = new DataView(Tabela("JOdlaJSTiRIO").Table);
            // Keeps units whose Atrybut has the 8 bit set, whose DataOd is not after the report's
            // dictionary date, and whose Podtyp is empty. For Atrybut = 13, (13 - 5) / 8 = 1 and 1
            // % 2 = 1, so the unit is kept; for Atrybut = 5 the result is 0, so it is dropped.
            DVJstDoPorownania.RowFilter = " ( Convert((" + DBWrapper.NameFactory.ad_Jednostka.Atrybut + " - " + 
                                          DBWrapper.NameFactory.ad_Jednostka.Atrybut + " %8)/8,'System.Int32') % 2 = 1) AND " +
                                          DBWrapper.NameFactory.ad_Jednostka.DataOd + "<=#" + ((Sprawozdania.Sprawozdanie)this.Obiekt).StanSlownikaNaDzien.ToString("yyyy-MM-dd") + "#" + " and " +
                                          DBWrapper.NameFactory.ad_Jednostka.Podtyp_slo_ID + " is null";

            foreach (DataRowView DVjednostka in DVJstDoPorownania)
            {

                bool czyJednostkaIstnieje = false;
                // Linear scan over all non-deleted unit rows. REGONs are compared as exact
                // strings, spaces included, unlike Test8 which removes spaces first.
                foreach (DataRow row in Tabela("Rb-Z_Jednostki").Rows)
                {
                    if (row.RowState != DataRowState.Deleted && row["rbzjo_REGON"].ToString() == DVjednostka["jst_Regon"].ToString())
                    {
                        czyJednostkaIstnieje = true;
                        break;
                    }
                }
                if (czyJednostkaIstnieje == false)
                {
                    // Each unit is reported once, with spaces removed from its REGON in the
                    // message only.
                    DodajBlad("Jednostki o nr REGON: " + DVjednostka["jst_REGON"].ToString().Replace(" ", "") + " brak w Cz. F pomimo że jest w słowniku jednostek.",
                    "Jednostki");
                }

            }
        }

        /// <summary>
        /// The JOP counterpart of Test12. It runs only for Q4 reports that do have a SymbolJOPID,
        /// and it narrows the units to those of type JOP whose Podtyp equals that symbol.
        /// </summary>
        public void Test13()
        {
            if ((Guid)((Sprawozdania.Sprawozdanie)Obiekt).Okres.OkresSpr != SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.kwartaly, "4"))
                return;

            if (((Sprawozdania.SprawozdanieJOP)this.Obiekt).SymbolJOPID == DBNull.Value)
            {
                return;
            }

            // Resolves the JOP type from the dictionary at the rule's own dictionary date, not the
            // report's date.
            Guid typJST = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "JOP").ID;


            DataView DVJstDoPorownania = new DataView(Tabela("JOdlaJSTiRIO").Table);
            string filter = " ( Convert((" + DBWrapper.NameFactory.ad_Jednostka.Atrybut + " - " +
                            DBWrapper.NameFactory.ad_Jednostka.Atrybut + " %8)/8,'System.Int32') % 2 = 1) AND " +
                            DBWrapper.NameFactory.ad_Jednostka.DataOd + "<=#" + ((Sprawozdania.Sprawozdanie)this.Obiekt).StanSlownikaNaDzien.ToString("yyyy-MM-dd") + "#";

            // Adds the type and subtype conditions, quoted as strings, to the same attribute-bit
            // and date filter used in Test12.
            filter += string.Format(" and {0} ='{1}'  and {2} ='{3}'",
                                    DBWrapper.NameFactory.ad_Jednostka.Typ_slo_ID,
                                    typJST,
                                    DBWrapper.NameFactory.ad_Jednostka.Podtyp_slo_ID,
                                    ((Sprawozdania.SprawozdanieJOP)this.Obiekt).SymbolJOPID);

            DVJstDoPorownania.RowFilter = filter;

            foreach (DataRowView DVjednostka in DVJstDoPorownania)
            {

                bool czyJednostkaIstnieje = false;
                // Same exact, space-sensitive REGON match over non-deleted rows as in Test12.
                foreach (DataRow row in Tabela("Rb-Z_Jednostki").Rows)
                {
                    if (row.RowState != DataRowState.Deleted && row["rbzjo_REGON"].ToString() == DVjednostka["jst_Regon"].ToString())
                    {
                        czyJednostkaIstnieje = true;
                        break;
                    }
                }
                if (czyJednostkaIstnieje == false)
                {
                    DodajBlad("Jednostki o nr REGON: " + DVjednostka["jst_REGON"].ToString().Replace(" ", "") + " brak w Cz. F pomimo że jest w słowniku jednostek.",
                    "Jednostki");
                }

            }
        }

        /// <summary>
        /// Checks that Rb-NDS item D22's planned amount equals the PoZmianie sum over paragraphs
        /// 991 and 962 of the last adopted expenditure plan. It runs only when that plan lets the
        /// paragraph column be edited.
        /// </summary>
        public void Test14()
        {
            // The stored editable-columns value works as a cache flag shared with Test15.
            // Whichever rule runs first loads the plan and registers "PlanRozchody", and the other
            // reuses it.
            if (this.PodajObiekt("PlanRozchody_EdytowalneKolumny") == null)
            {
                Guid zalPlanistyczny = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Rozchody");
                Dokument dok = Model.Uchwaly.Budzet.PodajOstatniDokumentZPlanemKazdy(this.Obiekt.Jednostka.ConstID,
                    this.Obiekt.StanSlownikaNaDzien, "Uchwala", zalPlanistyczny);

                // When no plan is found, nothing is stored, so the next call repeats the lookup
                // and reports the same message again.
                if (dok == null)
                {
                    DodajBlad("Reguła nie została wykonana ze względu na brak planu");
                    return;
                }

                // Throws InvalidCastException if the returned attachment is not a Pozycje.
                this.RejestrujTabele(((Pozycje)dok.PodajZalacznik("Rozchody")).TabelaPozycji, "PlanRozchody");
                this.UstawObiekt("PlanRozchody_EdytowalneKolumny", dok.PozycjeRozchod.EdytowalneKolumny);
            }

            // If the plan's editable columns do not include the paragraph id, the plan has no
            // paragraph detail, and the check ends without a finding.
            if (!this.PodajObiekt("PlanRozchody_EdytowalneKolumny").ToString().Split(',').Contains(DBWrapper.NameFactory.uch_Pozycja.par_ID))
            {
                return;
            }

            string symbol = "D22";
            string sparagrafy = @"poz_Paragraf in ( '991','962')";
            decimal sumaPlanRb, sumaPlanUchwala, roznica;
            // Report side: column rbnds_P over rows with symbol D22. Plan side: column PoZmianie
            // over the listed paragraphs.
            sumaPlanRb = Tabela("Rb-NDS_Pozycje").Suma("rbnds_P", "sw_Symbol = '" + symbol + "'");
            sumaPlanUchwala = Tabela("PlanRozchody").Suma("PoZmianie", sparagrafy);
            // The comparison is exact. A report amount of 1200 against a plan amount of 1000 gives
            // roznica 200, which is reported on field P.
            roznica = sumaPlanRb - sumaPlanUchwala;

            if (roznica != 0)
            {
                // The error is attached to the first report row with this symbol, or to the
                // document when the report has no such row.
                Guid[] pozycjaRbkid = this.Tabela("Rb-NDS_Pozycje").Wystapienia("sw_Symbol = '" + symbol + "'");
                this.DodajBlad(NullIfEmpty(pozycjaRbkid), "", "Kwota rozchodów w pozycji '" + symbol + "' niezgodna z uchwalonym planem", DBWrapper.NameFactory.sb_RbNDS.P, roznica);
            }
        }

       /// <summary>
       /// Same as Test14 for symbol D23 and paragraphs 994, 995 and 996. It shares the same cached
       /// plan table and editable-columns flag.
       /// </summary>
       public void Test15()
        {
            if (this.PodajObiekt("PlanRozchody_EdytowalneKolumny") == null)
            {
                Guid zalPlanistyczny = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Rozchody");
                Dokument dok = Model.Uchwaly.Budzet.PodajOstatniDokumentZPlanemKazdy(this.Obiekt.Jednostka.ConstID,
                    this.Obiekt.StanSlownikaNaDzien, "Uchwala", zalPlanistyczny);

                if (dok == null)
                {
                    DodajBlad("Reguła nie została wykonana ze względu na brak planu");
                    return;
                }

                this.RejestrujTabele(((Pozycje)dok.PodajZalacznik("Rozchody")).TabelaPozycji, "PlanRozchody");
                this.UstawObiekt("PlanRozchody_EdytowalneKolumny", dok.PozycjeRozchod.EdytowalneKolumny);
            }

            if (!this.PodajObiekt("PlanRozchody_EdytowalneKolumny").ToString().Split(',').Contains(DBWrapper.NameFactory.uch_Pozycja.par_ID))
            {
                return;
            }

            string symbol = "D23";
            string sparagrafy = @"poz_Paragraf in ( '994', '995', '996')";
            decimal sumaPlanRb, sumaPlanUchwala, roznica;
            sumaPlanRb = Tabela("Rb-NDS_Pozycje").Suma("rbnds_P", "sw_Symbol = '" + symbol + "'");
            sumaPlanUchwala = Tabela("PlanRozchody").Suma("PoZmianie", sparagrafy);
            roznica = sumaPlanRb - sumaPlanUchwala;

            // An exact mismatch is tied to the first D23 report row when one exists, otherwise to
            // the document.
            if (roznica != 0)
            {
                Guid[] pozycjaRbkid = this.Tabela("Rb-NDS_Pozycje").Wystapienia("sw_Symbol = '" + symbol + "'");
                this.DodajBlad(NullIfEmpty(pozycjaRbkid), "", "Kwota rozchodów w pozycji '" + symbol + "' niezgodna z uchwalonym planem", DBWrapper.NameFactory.sb_RbNDS.P, roznica);
            }
        }

        /// <summary>
        /// For Rb-28s rows that have paragraph, financing and group ids all set, checks that the
        /// group found for the paragraph and financing pair is the group chosen on the row.
        /// </summary>
        public void Test16()
        {
            Sprawozdania.Sprawozdanie s = (Sprawozdania.Sprawozdanie)this.Obiekt;

            // A report with DBNull paragraph-group option is not checked.
            if (((Sprawozdania.Rb28s)s).DostepneGrupyParagrafow == DBNull.Value)
                return;

            // The filter skips rows missing any of the three ids, so the Guid unboxing casts below
            // cannot meet DBNull.
            foreach (DataRow row in Tabela("Rb-28s_Pozycje").Wiersze("rb28s_par_ID IS NOT NULL AND rb28s_fp_ID IS NOT NULL AND rb28s_gp_ID IS NOT NULL"))
            {
                object guidGrupy = ((Sprawozdania.Rb28s)s).PodajGuidGrupy((Guid)row[DBWrapper.NameFactory.sb_Rb28s.par_ID], (Guid)row[DBWrapper.NameFactory.sb_Rb28s.fp_ID]);
                // A null result means no group contains that paragraph and financing pair. This is
                // reported on the group column and is kept separate from the mismatch case below.
                if (guidGrupy == null)
                {
                    DodajBlad(row[DBWrapper.NameFactory.sb_Rb28s.ID], "", "Nie znaleziono grupy paragrafów zawierającej wybrany paragraf", "rb28s_Grupa");
                }
                else if ((Guid)guidGrupy != (Guid)row[DBWrapper.NameFactory.sb_Rb28s.gp_ID])
                {
                    DodajBlad(row[DBWrapper.NameFactory.sb_Rb28s.ID], "", "Wykryto niezgodność grupy paragrafów z wybranym paragrafem i finansowaniem paragrafu", "rb28s_gp_ID");
                }
            }
        }

        /// <summary>
        /// Compares total ulg effects (column SU) for paragraph 033 in Rb-27s with column U of
        /// Rb-PDP item A6.
        /// </summary>
        public void Test17()
        {
            //jeżeli na formularzu nie ma załącznika rb-pdp, to rezygnujemy z wykonania reguły
            if (Tabela("Rb-PDP_Pozycje") == null)
            {
                return;
            }

            decimal sumaRb27s, sumaRbPdp, roznica;
            // Both sums come from tables registered in the context. Rb-27s_Pozycje is assumed
            // present; only the Rb-PDP table is checked for null.
            sumaRb27s = Tabela("Rb-27s_Pozycje").Suma("rb27s_SU", "rb27s_Paragraf = '033'");
            sumaRbPdp = Tabela("Rb-PDP_Pozycje").Suma("rbpdp_U", "sw_Symbol = 'A6'");
            // The difference is PDP minus Rb-27s. PDP 500 against Rb-27s 450 gives 50.
            roznica = sumaRbPdp - sumaRb27s;
            // Exact comparison with no tolerance. The error has no position, so it is raised at
            // document level on field rb27s_SU.
            if (sumaRb27s != sumaRbPdp)
            {
                this.DodajBlad(null, "", "UU6 w sprawozdaniu Rb-PDP powinna być sumą skutków udzielonych ulg par. 033 (R8) sprawozd. o dochodach", "rb27s_SU", roznica);
            }
        }

        /// <summary>
        /// Same as Test17 for paragraph 034 against Rb-PDP item A7.
        /// </summary>
        public void Test18()
        {
            //jeżeli na formularzu nie ma załącznika rb-pdp, to rezygnujemy z wykonania reguły
            if (Tabela("Rb-PDP_Pozycje") == null)
            {
                return;
            }

            decimal sumaRb27s, sumaRbPdp, roznica;
            sumaRb27s = Tabela("Rb-27s_Pozycje").Suma("rb27s_SU", "rb27s_Paragraf = '034'");
            sumaRbPdp = Tabela("Rb-PDP_Pozycje").Suma("rbpdp_U", "sw_Symbol = 'A7'");
            roznica = sumaRbPdp - sumaRb27s;
            // Any non-zero gap is reported with the PDP-minus-Rb-27s difference as its amount.
            if (sumaRb27s != sumaRbPdp)
            {
                this.DodajBlad(null, "", "UU7 w sprawozdaniu Rb-PDP powinna być sumą skutków udzielonych ulg par.034 (R8) sprawozd. o dochodach", "rb27s_SU", roznica);
            }
        }

        /// <summary>
        /// For reports of organisational units, checks that the group-versus-paragraph detail
        /// chosen in the header matches the one set by earlier reports of the same year.
        /// </summary>
        public void Test19()
        {
            Sprawozdania.Sprawozdanie sprawozdanie = (Sprawozdania.Sprawozdanie)this.Obiekt;
            if (!sprawozdanie.CzySprawozdanieJo)
            {
                return;
            }
            
            // Without a chosen detail there is nothing to compare against, so the check ends.
            if (((Sprawozdania.Rb28s)sprawozdanie).DostepneGrupyParagrafow == DBNull.Value)
                return;

            // Okres.Rok is converted with Convert.ToInt32, which throws if it is not numeric. A
            // null result means there is no earlier setting for the year, and the check passes.
            object SzczegolowoscRb28s = Sprawozdania.Rb28s.PodajSzczegolowoscRb28sWDanymRokuSOLTENOR(Convert.ToInt32(sprawozdanie.Okres.Rok), sprawozdanie.ID);
            if (SzczegolowoscRb28s == null)
            {
                return;
            }

            // Both values are unboxed as bool. A mismatch raises a header-level error, not one
            // tied to a position.
            if ((bool)((Sprawozdania.Rb28s)sprawozdanie).DostepneGrupyParagrafow != (bool)SzczegolowoscRb28s)
            {
                this.DodajBlad("Wybrana szczegółowość jest niezgodna z ustaloną w poprzednich sprawozdaniach w tym roku!", "Nagłowek sprawozdania");
            }
        }

        /// <summary>
        /// Same as Test17 for paragraph 050 against Rb-PDP item A9.
        /// </summary>
        public void Test20()
        {
            // jeżeli na formularzu nie ma załącznika rb-pdp, to rezygnujemy z wykonania reguły
            if (Tabela("Rb-PDP_Pozycje") == null)
            {
                return;
            }

            decimal sumaRb27s, sumaRbPdp, roznica;

            // szukanie sumy paragrafu 050
            sumaRb27s = Tabela("Rb-27s_Pozycje").Suma("rb27s_SU", "rb27s_Paragraf = '050'");

            // szukanie odpowiedniej komórki w tabeli B PDP
            sumaRbPdp = Tabela("Rb-PDP_Pozycje").Suma("rbpdp_U", "sw_Symbol = 'A9'");

            // obliczenia
            roznica = sumaRbPdp - sumaRb27s;
            // Exact comparison; the error carries the PDP-minus-Rb-27s difference.
            if (sumaRb27s != sumaRbPdp)
            {
                this.DodajBlad(null, "", "UU9 w sprawozdaniu Rb-PDP powinna być sumą skutków udzielonych ulg par. 050 (R8) sprawozd. o dochodach", "rb27s_SU", roznica);
            }
        }

        /// <summary>
        /// Same pattern for paragraph 041 against Rb-PDP item A10, both on the SU and U columns.
        /// </summary>
        public void Test21()
        {
            if (Tabela("Rb-PDP_Pozycje") == null)
            {
                return;
            }

            decimal sumaRb27s, sumaRbPdp, roznica;

            // szukanie sumy paragrafu 041
            sumaRb27s = Tabela("Rb-27s_Pozycje").Suma("rb27s_SU", "rb27s_Paragraf = '041'");

            // szukanie odpowiedniej komórki w tabeli B PDP
            sumaRbPdp = Tabela("Rb-PDP_Pozycje").Suma("rbpdp_U", "sw_Symbol = 'A10'");

            // obliczenia
            roznica = sumaRbPdp - sumaRb27s;
            // Exact comparison; the error carries the PDP-minus-Rb-27s difference.
            if (sumaRb27s != sumaRbPdp)
            {
                this.DodajBlad(null, "", "Kwota udzielonych  ulg, odroczeń umorzeń, itp., z tytulu oplaty skarbowej w sprawozdaniu Rb-PDP musi  być sumą skutków udzielonych ulg par. 041 (R8) sprawozd. o dochodach", "rb27s_SU", roznica);
            }
        }

        /// <summary>
        /// Same pattern, but the Rb-27s side sums two paragraphs, 046 and 051, against Rb-PDP item
        /// A11.
        /// </summary>
        public void Test22()
        {
            if (Tabela("Rb-PDP_Pozycje") == null)
            {
                return;
            }

            decimal sumaRb27s, sumaRbPdp, roznica;
            
            // With 046 = 30 and 051 = 20, sumaRb27s is 50. It is then compared with A11's U value.
            sumaRb27s = Tabela("Rb-27s_Pozycje").Suma("rb27s_SU", "rb27s_Paragraf in ('046','051') ");
           
            sumaRbPdp = Tabela("Rb-PDP_Pozycje").Suma("rbpdp_U", "sw_Symbol = 'A11'");
            
            roznica = sumaRbPdp - sumaRb27s;
            if (sumaRb27s != sumaRbPdp)
            {
                this.DodajBlad(null, "", "Kwota udzielonych  ulg, odroczeń, umorzeń, itp., z tytulu oplaty eksploatacyjnej w sprawozdaniu Rb-PDP musi  być równa sumie skutków udzielonych ulg par. 046 i 051 (R8) sprawozd. o dochodach", "rb27s_SU", roznica);
            }
        }

        /// <summary>
        /// Compares a different column pair, Rb-27s OT and Rb-PDP R, for paragraph 041 and item
        /// A10.
        /// </summary>
        public void Test23()
        {
            if (Tabela("Rb-PDP_Pozycje") == null)
            {
                return;
            }

            decimal sumaRb27sOT, sumaRbPdpR, roznica;            
            sumaRb27sOT = Tabela("Rb-27s_Pozycje").Suma("rb27s_OT", "rb27s_Paragraf = '041'");            
            sumaRbPdpR = Tabela("Rb-PDP_Pozycje").Suma("rbpdp_R", "sw_Symbol = 'A10'");            
            roznica = sumaRbPdpR - sumaRb27sOT;
            // The difference is reported on field rb27s_OT, not rb27s_SU.
            if (sumaRb27sOT != sumaRbPdpR)
            {
                this.DodajBlad(null, "", "Dane w A10 kol. 6 w sprawozdaniu Rb-PDP powinny być zgodne z sumą kwot w Rb-27s dla par. 041 z kol. 15", "rb27s_OT", roznica);
            }
        }

        /// <summary>
        /// Compares Rb-27s UZ with Rb-PDP P for paragraph 041 and item A10.
        /// </summary>
        public void Test24()
        {
            if (Tabela("Rb-PDP_Pozycje") == null)
            {
                return;
            }

            decimal sumaRb27sUZ, sumaRbPdpP, roznica;
            sumaRb27sUZ = Tabela("Rb-27s_Pozycje").Suma("rb27s_UZ", "rb27s_Paragraf = '041'");
            sumaRbPdpP = Tabela("Rb-PDP_Pozycje").Suma("rbpdp_P", "sw_Symbol = 'A10'");

            roznica = sumaRbPdpP - sumaRb27sUZ;
            // The difference is reported on field rb27s_UZ.
            if (sumaRb27sUZ != sumaRbPdpP)
            {
                this.DodajBlad(null, "", "Dane w A10 kol. 5 w sprawozdaniu Rb-PDP  powinny być zgodne z sumą kwot w Rb-27s dla par. 041 z kol. 14", "rb27s_UZ", roznica);
            }
        }

        /// <summary>
        /// Compares Rb-27s OT with Rb-PDP R for paragraphs 046 and 051 against item A11.
        /// </summary>
        public void Test25()
        {
            if (Tabela("Rb-PDP_Pozycje") == null)
            {
                return;
            }

            decimal sumaRb27sOT, sumaRbPdpR, roznica;
            sumaRb27sOT = Tabela("Rb-27s_Pozycje").Suma("rb27s_OT", "rb27s_Paragraf in ( '046', '051') ");
            sumaRbPdpR = Tabela("Rb-PDP_Pozycje").Suma("rbpdp_R", "sw_Symbol = 'A11'");
            roznica = sumaRbPdpR - sumaRb27sOT;
            if (sumaRb27sOT != sumaRbPdpR)
            {
                this.DodajBlad(null, "", "Dane w A11 kol. 6 w sprawozdaniu Rb-PDP powinny być zgodne z sumą kwot w Rb-27s dla par. 046 i 051 z kol. 15", "rb27s_OT", roznica);
            }
        }

        /// <summary>
        /// Compares Rb-27s UZ with Rb-PDP P for paragraphs 046 and 051 against item A11.
        /// </summary>
        public void Test26()
        {
            if (Tabela("Rb-PDP_Pozycje") == null)
            {
                return;
            }

            decimal sumaRb27sUZ, sumaRbPdpP, roznica;
            sumaRb27sUZ = Tabela("Rb-27s_Pozycje").Suma("rb27s_UZ", "rb27s_Paragraf in ('046','051') ");
            sumaRbPdpP = Tabela("Rb-PDP_Pozycje").Suma("rbpdp_P", "sw_Symbol = 'A11'");
            roznica = sumaRbPdpP - sumaRb27sUZ;
            if (sumaRb27sUZ != sumaRbPdpP)
            {
                this.DodajBlad(null, "", "Dane w A11 kol. 5 w sprawozdaniu Rb-PDP powinny być zgodne z sumą kwot w Rb-27s dla par. 046 i 051 z kol. 14",
                    "rb27s_UZ", roznica);
            }
        }

        public void Test27()
        {
            Tabela("Rb-PDP_Pozycje");

        }

        /// <summary>
        /// Compares planned income in the Rb-27s report with the adopted income plan, by division,
        /// chapter, paragraph and financing. It first confirms through the EF context that an
        /// approved income resolution exists.
        /// </summary>
        public void Test28()
        {
           // The using block disposes the EF context once the existence check is done.
           using (Model.EF.Entities ctx = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
            {
                // Looks for any resolution of the unit that has the approved status bit, belongs
                // to the dictionary date's year, took effect by that date, and has income
                // positions. AsNoTracking keeps the result out of the change tracker.
                if (ctx.Dokumenty
                    .AsNoTracking()
                    .Where(d => (d.Status.Atrybut & (long)Model.EF.Atrybut.Zatwierdzony) > 0)
                    .Where(d => d.JednostkaConstID == this.Obiekt.Jednostka.ConstID)
                    .Where(d => d.Rok == this.Obiekt.StanSlownikaNaDzien.Year)
                    .Where(d => d.DataWejscia <= this.Obiekt.StanSlownikaNaDzien)
                    .Where(d => d.Typ.Kod == "Uchwala")
                    .Where(d => d.Pozycje.Any(p => p.Typ.Kod == "Dochody"))
                    .OrderByDescending(d => d.DataWejscia)
                    .ThenByDescending((d) => (int)d.Kolejnosc)
                    .FirstOrDefault() == null)
                {
                    // With no such document the rule reports it and stops before touching the plan
                    // tables.
                    this.DodajBlad("Reguła nie została wykonana ze względu na brak planu");
                    return;
                }

                Model.EF.PozycjaRb27S test = new Model.EF.PozycjaRb27S(Tabela("Rb-27s_Pozycje").Table);
            }


            // The condition holds whenever the flag is missing or false. The plan is looked up
            // again unless an earlier call stored true.
            if (PodajObiekt("istniejePlan") == null || PodajObiekt("istniejePlan") != null && (bool)PodajObiekt("istniejePlan") == false)
            {
                // A "PlanDochody" table that is already registered is reused, and no lookup
                // happens.
                if (this.Tabela("PlanDochody") == null)
                {
                    Guid zalPlanistyczny = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Dochody");
                    Dokument dok = Model.Uchwaly.Budzet.PodajOstatniDokumentZPlanem(this.Obiekt.Jednostka.ConstID,
                        this.Obiekt.StanSlownikaNaDzien, true, "Uchwala", zalPlanistyczny);

                    if (dok == null)
                    {
                        DodajBlad("Reguła nie została wykonana ze względu na brak planu");
                        // With false stored, the next call still enters this block and repeats the
                        // lookup, because the condition above also accepts false.
                        this.UstawObiekt("istniejePlan", false);
                        return;
                    }

                    // Throws InvalidCastException if the returned attachment is not a Pozycje.
                    // After this, Tabela("PlanDochody") is available to later calls.
                    this.RejestrujTabele(((Pozycje)dok.PodajZalacznik("Dochody")).TabelaPozycji, "PlanDochody");
                    this.UstawObiekt("istniejePlan", true);
                }
            }

            // Compares report column PL with plan column PoZmianie, matched on the four key
            // columns of each side. Each result row exposes ID, pole1 and pole2.
            foreach (DataRowView dv in
                Tabela("Rb-27s_Pozycje")
                .PokazRoznice(Tabela("PlanDochody").Table, DBWrapper.NameFactory.sb_Rb27s.Dzial + "," + DBWrapper.NameFactory.sb_Rb27s.Rozdzial + "," + DBWrapper.NameFactory.sb_Rb27s.Paragraf + "," + DBWrapper.NameFactory.sb_Rb27s.FinPar,
                DBWrapper.NameFactory.uch_Pozycja.Dzial + "," + DBWrapper.NameFactory.uch_Pozycja.Rozdzial + "," + DBWrapper.NameFactory.uch_Pozycja.Paragraf + "," + DBWrapper.NameFactory.uch_Pozycja.FinPar,
                DBWrapper.NameFactory.sb_Rb27s.PL,
                "PoZmianie"))
            {
                // A non-null ID means the key exists in the report with a different amount. For
                // pole1 = 800 and pole2 = 750, roznica is 50 and is reported on PL.
                if (dv["ID"] != DBNull.Value)
                {
                    decimal wartoscPlan = (decimal)dv["pole2"];
                    decimal roznica = (decimal)dv["pole1"] - wartoscPlan;
                    DodajBlad(dv["ID"],
                        "",
                        "Kwota dochodów planowanych niezgodna z uchwalonym planem(" + dv["pole2"].ToString() + ")",
                        DBWrapper.NameFactory.sb_Rb27s.PL,
                        roznica);
                }
                else if ((decimal)dv["pole2"] != 0)
                {
                    // A key found only in the plan is reported when its plan amount is non-zero,
                    // naming the division, chapter, paragraph and financing.
                    DodajBlad("Brak pozycji dział: " + dv[DBWrapper.NameFactory.sb_Rb27s.Dzial].ToString() +
                        ", rozdział: " + dv[DBWrapper.NameFactory.sb_Rb27s.Rozdzial].ToString() +
                        ", paragraf: " + dv[DBWrapper.NameFactory.sb_Rb27s.Paragraf].ToString() + dv[DBWrapper.NameFactory.sb_Rb27s.FinPar].ToString() +
                        ", która występuje w uchwalonym planie");
                }
            }

        }

        /// <summary>
        /// Turns the id array from Wystapienia into a single position id: null for an empty array,
        /// otherwise the first element. For two matches only the first is used.
        /// </summary>
        public object NullIfEmpty(Guid[] id)
        {
            if (id.Length == 0)
                return null;
            else
                return id[0];

        }

        #endregion

        /// <summary>
        /// Creates a new logger, hands it to OnObiektWystrzelony and returns the same instance to
        /// the caller.
        /// </summary>
        public Model.Common.Logger UruchomLoggera()
        {
            Model.Common.Logger res = new Model.Common.Logger();
            this.OnObiektWystrzelony(res);
            return res;
        }

        #endregion
    }
}
