/*
 * Wraps one project record held in a DataRow as an editable domain object: properties read and
 * write its columns, and most setters clear the validation error kept for their field. The
 * constructor builds two fixed lists of unit-type dictionary GUIDs and loads the linked tasks. For
 * a new record it also defaults the year range and preselects the unit when only one is available,
 * then loads the category dictionary dated to RokOd. Changing RokOd reloads both year-dependent
 * dictionaries. WeryfikujDane collects errors and may ask the user to confirm a closing year,
 * ZapiszDane strips tabs and stamps dates before the base save, and Usun and OnDatabaseChanged
 * notify static subscribers after forcing a refresh of the shared project list.
 */
using System;
using System.Data;
using Model.Common;
using DBWrapper.Uchwaly;
using DBWrapper;
using DBWrapper.UchwalyWPF;
using Model.Administracja;

namespace Model.UchwalyWPF
{
    /// <summary>
    /// Klasa identyfikująca encję przedsięwzięcia
    /// </summary>
    public class Przedsiewziecie : Model.Common.Element
    {
        /// <summary>
        /// Static, so each subscriber receives notifications from every Przedsiewziecie instance;
        /// the sender argument identifies which one changed.
        /// </summary>
        public static event DomainObjectChangedEventHandler DatabaseChanged;

        /// <summary>
        /// Indykator dostępności obiektu - używane w pracy organizacji SAMORZĄD - grupy zadań w JJO
        /// </summary>
        public bool Dostepne
        {
            get
            {
                // Purely the inverse of TylkoDoOdczytu, so it follows the same licence and
                // closing-year rules.
                return !TylkoDoOdczytu;
            }
        }

        /// <summary>
        /// Czy encja jest tylko do odczytu
        /// </summary>
        public bool TylkoDoOdczytu
        {
            get
            {
                // The licence check comes first, so under the RIO unit type the record is
                // read-only even when it is new or has no saved closing year.
                if (Model.Common.Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO)
                {
                    return true; // wszystkie przedsięwzięcia będą do podglądu tylko
                }

                // Otherwise the record is locked when the base ReadOnly flag is set, or when a
                // closing year is already stored; a closing year typed in but not yet saved does
                // not lock it.
                return (ReadOnly || !RokZamknieciaEdytowalny);
            }
        }

        /// <summary>
        /// Symbol przedsięwzięcia
        /// </summary>
        public String Symbol
        {
            // ToString turns a DBNull column into an empty string, which the empty-text checks in
            // WeryfikujDane rely on.
            get { return Row[NameFactory.uch_Przedsiewziecie.Symbol].ToString(); }
            set
            {
                Row[NameFactory.uch_Przedsiewziecie.Symbol] = value;
                // Only this field's error is cleared; messages for other fields from the last
                // validation stay until WeryfikujDane runs again.
                ErrorList.ClearErrorForProperty("Symbol");
            }
        }

        /// <summary>
        /// Nazwa przedsięwzięcia
        /// </summary>
        public String Nazwa
        {
            get { return Row[NameFactory.uch_Przedsiewziecie.Nazwa].ToString(); }
            set
            {
                Row[NameFactory.uch_Przedsiewziecie.Nazwa] = value;
                ErrorList.ClearErrorForProperty("Nazwa");
            }
        }

        /// <summary>
        /// Typy jednostek jakie mogą posiadać przełożone jednostki (JST i JO) do danego przedsięwzięcia
        /// </summary>
        private System.Collections.ArrayList typyJednostek;

        /// <summary>
        /// Typy jednostek jakie mogą posiadać przełożone jednostki (JST i JO)
        /// </summary>
        private System.Collections.ArrayList typyJO;

        private DBWrapper.Uchwaly.DBZadanie _dbZadanie;

        private System.Data.DataTable _ZadaniaPowiazane;

        /// <summary>
        /// Cached JO unit view, rebuilt by OdswiezJednostkiJO on each read of SlownikJO and on each
        /// RokOd change.
        /// </summary>
        private System.Data.DataView _slownikJO;

        /// <summary>
        /// Słownik jednostek organizacyjnych
        /// </summary>
        public System.Data.DataView SlownikJO
        {
            get
            {
                // Each read reloads the view, so it reflects the current unit and RokOd rather
                // than the state when it was first built.
                OdswiezJednostkiJO();
                return _slownikJO;
            }
        }

        /// <summary>
        /// ConstID jednostki JO do której przypisane jest przedsięwzięcie
        /// </summary>
        public object JOConstID
        {
            get { return Row[NameFactory.uch_Przedsiewziecie.JO_jst_ConstID]; }
            // Null is stored as DBNull.Value because a DataRow column cannot be assigned null.
            set { Row[NameFactory.uch_Przedsiewziecie.JO_jst_ConstID] = value == null ? System.DBNull.Value : value; }
        }

        /// <summary>
        /// ID rocznika jednostki JO do której przypisane jest przedsięwzięcie
        /// </summary>
        public object JOID
        {
            get { return Row[NameFactory.uch_Przedsiewziecie.JO_jst_ID]; }
            set { Row[NameFactory.uch_Przedsiewziecie.JO_jst_ID] = value == null? System.DBNull.Value: value; }
        }

        /// <summary>
        /// Cel przedsięwzięcia
        /// </summary>
        public String Cel
        {
            get { return Row[NameFactory.uch_Przedsiewziecie.Cel].ToString(); }
            set { Row[NameFactory.uch_Przedsiewziecie.Cel] = value; }
        }

        /// <summary>
        /// Opis przedsięwzięcia
        /// </summary>
        public String Opis
        {

            get { return Row[NameFactory.uch_Przedsiewziecie.Opis].ToString(); }
            set { Row[NameFactory.uch_Przedsiewziecie.Opis] = value; }
        }

        /// <summary>
        /// Rok od którego obowiązuje przedsięwzięcie
        /// </summary>
        public int RokOd
        {
            // Convert.ToInt32 throws on DBNull. For a new record the constructor assigns RokOd and
            // RokDo before anything else reads them.
            get { return Convert.ToInt32(Row[NameFactory.uch_Przedsiewziecie.RokOd]); }
            set
            {
                Row[NameFactory.uch_Przedsiewziecie.RokOd] = value;
                ErrorList.ClearErrorForProperty("RokOd");
                // Both year errors are cleared together because WeryfikujDane reports a bad range
                // on both fields at once.
                ErrorList.ClearErrorForProperty("RokDo");

                // Both dictionaries are dated to 1 January of RokOd, so they must be reloaded when
                // the start year changes; RokDo has no such dependency.
                OdswiezKategoriePrzedsiewziec();
                OdswiezJednostkiJO();
            }
        }

        /// <summary>
        /// Rok do którego obowiązuje przedsięwzięcie
        /// </summary>
        public int RokDo
        {
            get { return Convert.ToInt32(Row[NameFactory.uch_Przedsiewziecie.RokDo]); }
            set
            {
                Row[NameFactory.uch_Przedsiewziecie.RokDo] = value;
                ErrorList.ClearErrorForProperty("RokOd");
                ErrorList.ClearErrorForProperty("RokDo");
            }
        }

        /// <summary>
        /// Independent of TylkoDoOdczytu: only the RIO licence type locks RokDo, and a saved
        /// closing year never does.
        /// </summary>
        public bool RokDoTylkoDoOdczytu
        {
            get
            {
                if (Model.Common.Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO)
                {
                    return true; // wszystkie przedsięwzięcia będą do podglądu tylko  // RIO rok do nie musi być większy
                }

                return false;
            }
        }

        /// <summary>
        /// Rok zamknięcia przedsięwzięcia
        /// </summary>
        public object RokZamkniecia
        {
            get { return Row[NameFactory.uch_Przedsiewziecie.RokZamkniecia]; }
            set
            {
                // Stored without conversion; WeryfikujDane unboxes it with (int), so it is
                // expected to hold either an int or DBNull.
                Row[NameFactory.uch_Przedsiewziecie.RokZamkniecia] = value;
            }
        }


        /// <summary>
        /// Czy rok zamknięcia przedsięwzięcia jest edytowalny
        /// </summary>
        public bool RokZamknieciaEdytowalny
        {
            get
            {
                // Checked first, because a newly added DataRow has no Original version to read.
                if (IsNew)
                    return true;

                // Reads the value as last loaded or accepted, not the current edit. Example:
                // loaded as DBNull, user enters a year, and the field stays editable; once that
                // value becomes the Original version, this returns false.
                if (Row[NameFactory.uch_Przedsiewziecie.RokZamkniecia, System.Data.DataRowVersion.Original] == System.DBNull.Value)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Limit
        /// </summary>
        public object Limit
        {
            get { return Row[NameFactory.uch_Przedsiewziecie.Limit]; }
            set
            {
                try
                {
                    // Convert.ToDecimal accepts numbers and numeric strings, and null converts to
                    // 0. Text that cannot be parsed raises FormatException and the limit is
                    // cleared to DBNull; other conversion exceptions are not caught here.
                    Row[NameFactory.uch_Przedsiewziecie.Limit] = Convert.ToDecimal(value);
                }
                catch (System.FormatException)
                {
                    Row[NameFactory.uch_Przedsiewziecie.Limit] = System.DBNull.Value;
                }
            }
        }

        /// <summary>
        /// DataUtworzenia
        /// </summary>
        public object DataUtworzenia
        {
            get { return Row[NameFactory.uch_Przedsiewziecie.DataUtworzenia]; }
            set
            {
                ErrorList.ClearErrorForProperty("DataUtworzenia");
                Row[NameFactory.uch_Przedsiewziecie.DataUtworzenia] = value;
            }
        }

        /// <summary>
        /// DataOstAktualizacji
        /// </summary>
        public object DataOstAktualizacji
        {
            get { return Row[NameFactory.uch_Przedsiewziecie.DataOstAktualizacji]; }
            set
            {
                ErrorList.ClearErrorForProperty("DataOstAktualizacji");
                Row[NameFactory.uch_Przedsiewziecie.DataOstAktualizacji] = value;
            }
        }

        /// <summary>
        /// Czy zadania przedsięwzięcia są dostępne
        /// </summary>
        public bool ZadaniaDostepne
        {
            // Tasks are offered only once the record exists, matching OdswiezZadania, which leaves
            // the table null for a new record.
            get { return !CzyNowy; }
        }

        /// <summary>
        /// Kategoria przedsięwzięcia
        /// </summary>
        private DataView _slownikKategoriiPrzedsiewziec = null;
        public DataView SlownikKategoriiPrzedsiewziec
        {
            get { return _slownikKategoriiPrzedsiewziec; }
        }
        public object Kategoria_slo_ID
        {
            get { return Row[NameFactory.uch_Przedsiewziecie.Kategoria_slo_ID]; }
            set 
            {
                // Values that are not a Guid, including null and DBNull, are ignored silently, so
                // this setter cannot clear a chosen category.
                if( value is Guid)
                    Row[NameFactory.uch_Przedsiewziecie.Kategoria_slo_ID] = value; 
            }
        }

        /// <summary>
        /// Słownik jednostek
        /// </summary>
        public System.Data.DataView SlownikJednostek
        {
            get
            {
                // Filters the selector's chosen units by the local-government types in
                // typyJednostek; the view is requested again on every access.
                return jstSelector.GetInstance().PodajZaznaczone(typyJednostek);
            }

        }

        /// <summary>
        /// Zadania powiązane z przedsięwzięciem
        /// </summary>
        public System.Data.DataTable ZadaniaPowiazane
        {
            get
            {
                return _ZadaniaPowiazane;
            }
        }

        /// <summary>
        /// Id jednostki do przypisania przedsięwzięcia
        /// </summary>
        public object JednostkaConstID
        {
            get { return Row[NameFactory.uch_Przedsiewziecie.jst_ConstID]; }
            set { Row[NameFactory.uch_Przedsiewziecie.jst_ConstID] = value; }
        }

        /// <summary>
        /// ID rocznika jednostki do przypisania przedsięwzięcia
        /// </summary>
        public object JednostkaID
        {
            get { return Row[NameFactory.uch_Przedsiewziecie.jst_ID]; }
            set { Row[NameFactory.uch_Przedsiewziecie.jst_ID] = value; }
        }


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="ID">ID obiektu</param>
        public Przedsiewziecie(Guid ID) : base(ID, new DBPrzedsiewziecie())
        {
            // typyJednostek feeds SlownikJednostek and typyJO feeds the JO lookup; neither list
            // changes after construction.
            typyJednostek = new System.Collections.ArrayList();
            typyJednostek.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "W")); // miejsko-wiejska
            typyJednostek.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "P")); // powiatowa
            typyJednostek.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "G")); // gminna
            typyJednostek.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "M")); // miejska
            typyJednostek.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "Z")); // zwiazek powiatowi gmin

            typyJO = new System.Collections.ArrayList();
            typyJO.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JB")); // jst
            typyJO.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "ZB")); // zaklad budzetowy
            // druga faza
            typyJO.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "GP")); // gminna osoba prawna
            typyJO.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "SS")); // samodzielny samorzadowy zaklad opieki zdrowotnej
            typyJO.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "FC")); // fundusz celowy
            typyJO.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "RDW")); // regionalny zarzad gosp wodnej
            typyJO.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JP")); // jednostka pomocnicza

            // Must be created before OdswiezZadania, which uses it for existing records.
            _dbZadanie = new DBZadanie();
            OdswiezZadania();

            if (CzyNowy)
            {
                // Defaults for a new record: current year Y gives RokOd Y and RokDo Y+1, the
                // smallest gap WeryfikujDane accepts. Setting RokOd also triggers both dictionary
                // reloads.
                RokOd = DateTime.Now.Year;
                RokDo = RokOd + 1;

                // A unit is preselected only when exactly one is available; with none or several,
                // the user must choose.
                if (SlownikJednostek.Count == 1)
                {
                    // Each use of SlownikJednostek asks the selector again for its view.
                    JednostkaConstID = SlownikJednostek[0][NameFactory.ad_Jednostka.ConstID];
                    JednostkaID = SlownikJednostek[0][NameFactory.ad_Jednostka.ID];
                }
            }

            // Needed for existing records, which reach this point without running the RokOd setter
            // that would otherwise load the categories.
            OdswiezKategoriePrzedsiewziec();
        }

        /// <summary>
        /// Weryfikuje poprawność danych obiektu
        /// </summary>
        public override bool WeryfikujDane()
        {
            // Errors from earlier runs are discarded, so the result reflects only this pass.
            ErrorList.Clear();

            if (Symbol.Equals(""))
                ErrorList.Add(new Error("Podaj symbol", "Symbol"));
            if (Nazwa.Equals(""))
                ErrorList.Add(new Error("Podaj nazwę", "Nazwa"));
            // Both the category and the unit must hold a Guid; DBNull or any other type is
            // reported as missing.
            if (Kategoria_slo_ID == DBNull.Value || !(Kategoria_slo_ID is Guid))
                ErrorList.Add(new Error("Podaj kategorię", "Kategoria_slo_ID"));
            if (JednostkaConstID == DBNull.Value || !(JednostkaConstID is Guid))
                ErrorList.Add(new Error("Podaj jednostkę", "JednostkaConstID"));
            // Equal years also fail: the same year in both fields adds one error to RokOd and one
            // to RokDo.
            if (RokDo <= RokOd)
            {
                ErrorList.Add(new Error("Rok początkowy musi być minimum o 1 rok wcześniejszy niż końcowy", "RokOd"));
                ErrorList.Add(new Error("Rok końcowy musi być minimum o 1 rok późniejszy niż początkowy", "RokDo"));
            }

            // The uniqueness query runs only when every local check passed, which also guarantees
            // that the (Guid) cast on JednostkaConstID succeeds. It receives the record ID, the
            // unit and the symbol.
            if (ErrorList.Count == 0 && (dbWrapper as DBPrzedsiewziecie).IstniejeOTakimSymbolu(ID, (Guid)JednostkaConstID, Symbol))
            {
                ErrorList.Add(new Error("Istnieje już przedsięwzięcie o takim symbolu", "Symbol"));
            }

            // Required gap between RokDo and the closing year: 2 while the closing year is still
            // editable, 1 once it is saved. Example: RokDo 10 needs a closing year of at least 12
            // while editable, or 11 once saved.
            int par = 2;

            if (!RokZamknieciaEdytowalny)
                par = 1;

            // This check runs even when earlier errors exist; the (int) unbox requires the column
            // to hold an int.
            if (RokZamkniecia != System.DBNull.Value && ((int)RokZamkniecia) < RokDo + par)
            {
                ErrorList.Add(new Error(String.Format("'Rok do' nie możne być większy od pola 'Rok zamknięcia' -{0}.", par), "RokDo"));
                ErrorList.Add(new Error(String.Format("'Rok zamknięcia' nie możne być mniejszy od pola 'Rok do' +{0}.", par), "RokZamkniecia"));
            }

            // Confirmation is asked only when the record is otherwise valid and a closing year is
            // being set for the first time. A refusal returns false while ErrorList stays empty.
            if (ErrorList.Count == 0 && RokZamkniecia != System.DBNull.Value && RokZamknieciaEdytowalny)
            {
                if(onDomainDialog("UWAGA! Ustawienie roku zamknięcia jest nieodwracalne po zapisaniu, a przedsięwzięcie zostanie zablokowane do edycji. Czy kontynuować ?", DomainDialog.MessageType.question) != DomainDialog.Result.Yes)
                {
                    return false;
                }
            }

            return ErrorList.Count == 0;
        }

        public void Usun()
        {
            // The event arguments are built before the row is deleted.
            DomainObjectChangedEventArgs dbargs = new DomainObjectChangedEventArgs(ID, DomainObjectChangedEventArgs.ActionType.deleted, this);
            Row.Delete();
            // The deletion is written to the database before subscribers are notified.
            ZapiszDoBazy();
            OnDatabaseChanged( dbargs );
        }

        /// <summary>
        /// Zapisuje zdefiniowany obiekt encji
        /// </summary>
        public override bool ZapiszDane()
        {
            // Tab characters are removed from the four text fields before saving; because this
            // goes through the setters, the Symbol and Nazwa errors are also cleared.
            Symbol = Symbol.Replace("\t", "");
            Nazwa = Nazwa.Replace("\t", "");
            Cel = Cel.Replace("\t", "");
            Opis = Opis.Replace("\t", "");
            // Each save stamps only one date: the creation date for a new record, the last-update
            // date otherwise.
            if (CzyNowy)
                DataUtworzenia = DateTime.Now;
            else
                DataOstAktualizacji = DateTime.Now;
            // If the base save fails, this returns false and no property-change notification is
            // raised.
            if (base.ZapiszDane())
            {
                onPropertyChanged();
            }
            else return false;
            return true;
        }

        /// <summary>
        /// Odświeża listę zadań przypisanych do przedsięwzięcia
        /// </summary>
        public void OdswiezZadania()
        {
            if (CzyNowy)
            {
                _ZadaniaPowiazane = null;
                return;
            }

            // Loads the tasks linked to this ID as of StanSlownikaNaDzien.
            _ZadaniaPowiazane = _dbZadanie.PodajZadaniaDlaPrzedsiewziecia(StanSlownikaNaDzien, null, ID);
        }

        public void OdswiezKategoriePrzedsiewziec()
        {
            // Categories are requested as of 1 January of RokOd, so the list matches the project's
            // start year.
            object data = new DateTime(RokOd, 1, 1);
            _slownikKategoriiPrzedsiewziec = SlownikHelper.GetInstance((DateTime)data).PodajSlownik(SlownikHelper.Kod.KategoriaPrzedsiewziecia);
        }

        public void OdswiezJednostkiJO()
        {
            Guid guid;
            try
            {
                // The unit ConstID is parsed from its string form; the catch-all turns DBNull or
                // unparseable text into Guid.Empty.
                guid = new Guid(Row[NameFactory.uch_Przedsiewziecie.jst_ConstID].ToString());
            }
            catch
            {
                guid = Guid.Empty;
            }
            // The JO lookup is filtered by typyJO and the parsed unit, and dated to 1 January of
            // RokOd.
            _slownikJO = jstSelector.GetInstance().PodajJednostkiWgRoku(typyJO, guid, new DateTime(RokOd, 1, 1));
        }

        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            // The shared project classification is forced to refresh before any subscriber is
            // invoked.
            Klasyfikacja.GetInstance().WymusOdswiezeniePrzedsiewziec();

            // The null check covers the case where nothing has subscribed to the static event.
            if (DatabaseChanged != null)
            {
                DatabaseChanged.Invoke(this, dbargs);
            }

            onPropertyChanged();
        }

    }
}
