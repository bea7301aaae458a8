/*
 * Represents one versioned paragraph entry (an ad_Paragraf row) as an AbstractSlownik, exposing
 * typed row properties and overriding the hooks the base uses. Kod maps TypSlownikaID to one of
 * four dictionary codes, PodajSlownikODanymSymbolu looks an entry up by regulation and symbol, and
 * ZapiszDoBazy runs the base save inside a DBParagraf transaction, but only after WeryfikujDane
 * passes. Versions of one entry share ConstID and differ by Wersja. The Entity Framework methods
 * query Model.EF.Entities for earlier versions to decide whether a new version may be added and
 * whether DataOd falls inside an earlier version's range. Rozporzadzenia and
 * GrupyParagrafowHierarchicznie are loaded lazily and cached per instance.
 */
using System;
using System.Linq;
using System.Data;
using Velletec.Library.DbWrapper;
using DBWrapper;
using DBWrapper.Administracja;
using Velletec.Library;
using Model.Common;


namespace Model.Administracja
{
    public class Paragraf : AbstractSlownik
    {
        #region Zdarzenia

        /// <summary>
        /// Static, so it reports changes from every Paragraf instance.
        /// </summary>
        public static event DomainObjectChangedEventHandler DomainObjectChanged;

        #endregion

        #region Konstruktory

        /// <summary>
        /// Loads the row for the given id through DBParagraf.
        /// </summary>
        public Paragraf(Guid id)
            : base(id, new DBParagraf())
        {
        }
        
        /// <summary>
        /// Wraps an existing row without loading it; dbWrapper is set here so that a later save
        /// still has a database wrapper.
        /// </summary>
        public Paragraf(DataRow row)
        {
            dbWrapper = new DBParagraf();
            Row = row;
        }

        #endregion

        #region Właściwości

        protected override string Kod
        {
            get
            {
                // Each comparison looks up a Guid from SlownikHelper. Guid.Equals(object) is false
                // for DBNull or for any other Guid, so an unset or unknown type throws
                // ArgumentOutOfRangeException.
                if (GuidTypuDochodowego.Equals(this.TypSlownikaID))
                    return "ParagrafyDochodowe";
                else if (GuidTypuPrzychodowego.Equals(this.TypSlownikaID))
                    return "ParagrafyPrzychodowe";
                else if (GuidTypuRozchodowego.Equals(this.TypSlownikaID))
                    return "ParagrafyRozchodowe";
                else if (GuidTypuWydatkowego.Equals(this.TypSlownikaID))
                    return "ParagrafyWydatkowe";
                else
                    throw new ArgumentOutOfRangeException();
            }
        }

        public override Guid ConstID
        {
            get { return (Guid)Row[NameFactory.ad_Paragraf.ConstID]; }
            set { Row[NameFactory.ad_Paragraf.ConstID] = value; }
        }

        /// <summary>
        /// Like ConstID, Tekst, Wersja, DataOd, Atrybut, WystepujeWTypieJednostki and Kategoria,
        /// this getter casts directly and throws InvalidCastException on DBNull;
        /// UstawWartosciDomyslne fills all of them for new rows.
        /// </summary>
        public override string Symbol
        {
            get { return (string)Row[NameFactory.ad_Paragraf.Symbol]; }
            set { Row[NameFactory.ad_Paragraf.Symbol] = value; }
        }

        public override string Tekst
        {
            get { return (string)Row[NameFactory.ad_Paragraf.Tekst]; }
            set { Row[NameFactory.ad_Paragraf.Tekst] = value; }
        }

        public override object Uwagi
        {
            get { return Row[NameFactory.ad_Paragraf.Uwagi]; }
            set { Row[NameFactory.ad_Paragraf.Uwagi] = value; }
        }

        protected override AbstractSlownik PodajSlownikODanymSymbolu(
            Guid rozporzadzenieID,
            string symbol
        )
        {
            return PodajParagrafODanymSymbolu(rozporzadzenieID, symbol);
        }

        public static Paragraf PodajParagrafODanymSymbolu(
            Guid rozporzadzenieID,
            string symbol
        )
        {
            // When several rows match, the first one returned by PodajParagraf is used; a null
            // table or an empty result gives null.
            DataTable table = (new DBParagraf()).PodajParagraf(rozporzadzenieID, symbol);
            if (table != null && table.Rows.Count > 0)
            {
                return new Paragraf(table.Rows[0]);
            }
            else
            {
                return null;
            }
        }

        public override int Wersja
        {
            get { return (int)Row[NameFactory.ad_Paragraf.Wersja]; }
            set { Row[NameFactory.ad_Paragraf.Wersja] = value; }
        }

        protected override string NazwaObiektu
        {
            get { return "Paragraf"; }
        }

        public override DateTime DataOd
        {
            get { return (DateTime)Row[NameFactory.ad_Paragraf.DataOd]; }
            set { Row[NameFactory.ad_Paragraf.DataOd] = value; }
        }

        public override object DataDo
        {
            get { return Row[NameFactory.ad_Paragraf.DataDo]; }
            set { Row[NameFactory.ad_Paragraf.DataDo] = value; }
        }

        public override long Atrybut
        {
            get { return (long)Row[NameFactory.ad_Paragraf.Atrybut]; }
            set { Row[NameFactory.ad_Paragraf.Atrybut] = value; }
        }

        public override long WystepujeWTypieJednostki
        {
            get { return (long)Row[NameFactory.ad_Paragraf.WystepujeWTypieJednostki]; }
            set { Row[NameFactory.ad_Paragraf.WystepujeWTypieJednostki] = value; }
        }

        public override object RozporzadzenieID
        {
            get { return Row[NameFactory.ad_Paragraf.rozp_ID]; }
            set { Row[NameFactory.ad_Paragraf.rozp_ID] = value; }
        }

        private DataView _rozporzadzenia;
        public override DataView Rozporzadzenia
        {
            get
            {
                if (_rozporzadzenia == null) // poniewaz podajemy liste ktora nie zmienia sie
                {                           //podczas dzialania programu, a jej wczytanie zajmuje
                                            //nieco czasu, wczytujemy wiec tabele z bazy raz tylko
                                            //odswiezenie danych nastapi przy restarcie programu
                    ListaRozporzadzen lista = new ListaRozporzadzen();
                    DataView dv = lista.Tabela.DefaultView;
                    // Keeps regulations whose DataWejscia is later than RozporzadzeniaNowszeOd,
                    // inserted as a quoted literal into the filter expression.
                    dv.RowFilter = String.Concat(
                        NameFactory.ad_Rozporzadzenie.DataWejscia,
                        " > '",
                        this.RozporzadzeniaNowszeOd,
                        "'");
                    // The filter is built only on the first read, so IsNew at that moment decides
                    // whether approved regulations are hidden; the cached view keeps that filter
                    // even after the paragraph is saved.
                    if (this.IsNew)
                    {                        
                        dv.RowFilter += " AND NOT " + NameFactory.ad_Rozporzadzenie.Status_slo_ID +
                            "='" + Rozporzadzenie.GuidStatusuZatwierdzonego + "'";
                    }

                    dv.Sort = NameFactory.ad_Rozporzadzenie.DziennikUstaw;
                    _rozporzadzenia = dv;
                    // The view was taken from lista.Tabela before Close and still refers to that
                    // table.
                    lista.Close();
                }
                return _rozporzadzenia;
            }
        }
        
        public Object TypSlownikaID
        {
            get { return Row[NameFactory.ad_Paragraf.Typ_slo_ID]; }
            set { Row[NameFactory.ad_Paragraf.Typ_slo_ID] = value; }
        }

        public Int64 Kategoria
        {
            get { return (Int64)Row[NameFactory.ad_Paragraf.Kategoria]; }
            set { Row[NameFactory.ad_Paragraf.Kategoria] = value; }
        }

        #endregion

        #region Metody prywatne

        protected override void UstawWartosciDomyslne()
        {
            // DataOd starts as today and Wersja as 0.
            Row[NameFactory.ad_Paragraf.DataOd] = DateTime.Today;
            Row[NameFactory.ad_Paragraf.Symbol] = "";
            Row[NameFactory.ad_Paragraf.Tekst] = "";
            Row[NameFactory.ad_Paragraf.Uwagi] = "";
            Row[NameFactory.ad_Paragraf.Wersja] = 0;
            // ConstID is copied from the row's own ID, so a first version identifies its own
            // version group; the Entity Framework queries below group versions by ConstID.
            Row[NameFactory.ad_Paragraf.ConstID] = Row[NameFactory.ad_Paragraf.ID];
            Row[NameFactory.ad_Paragraf.Atrybut] = 0;
            Row[NameFactory.ad_Paragraf.Kategoria] = 0;
            Row[NameFactory.ad_Paragraf.WystepujeWTypieJednostki] = 0;
        }

        private DataTable _grupyParagrafowhierarchicznie;
        public DataTable GrupyParagrafowHierarchicznie
        {
            get
            {
                // Loaded for this.ID on the first read. Assigning null through the setter makes
                // the next read load the data again.
                if (_grupyParagrafowhierarchicznie == null)
                    _grupyParagrafowhierarchicznie = (new DBGrupaParagrafow()).PodajGrupyParagrafowDanegoParagrafuHierarchicznie(this.ID);

                return _grupyParagrafowhierarchicznie;
            }
            set { _grupyParagrafowhierarchicznie = value; }
        }

        #endregion

        #region Metody publiczne

        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (DomainObjectChanged != null)
            {
                DomainObjectChanged.Invoke(this, dbargs);
            }
        }

        protected override bool ZapiszDoBazy()
        {
            // Validation runs before any transaction is opened, so invalid data never reaches the
            // database.
            if (WeryfikujDane())
            {
                DBParagraf db = (DBParagraf)dbWrapper;
                try
                {
                    // The transaction is begun on the same dbWrapper that base.ZapiszDoBazy uses,
                    // so the base save runs inside it.
                    db.RozpocznijTranzakcje();
                    base.ZapiszDoBazy();
                    db.ZatwierdzTranzakcje();
                }
                catch
                {
                    // Any exception from the save rolls the transaction back and is swallowed, so
                    // callers see only false.
                    db.AnulujTranzakcje();
                    return false;
                }
                return true;
            }
            else
                return false;
        }

        public override bool WeryfikujDane()
        {
            // The whole list is cleared and then every check runs, so one call reports all
            // problems together.
            ErrorList.Clear();
            // The symbol must be exactly three characters; for example "01" or "0101" adds an
            // error.
            if (this.Symbol.Length != 3)
            {
                ErrorList.Add(new Error("Symbol powinien mieć 3 znaki", "Symbol"));
            }
            // Checked only when DataDo is set; equal dates pass, and a DataDo one day before
            // DataOd fails.
            if (!DBNull.Value.Equals(this.DataDo) && this.DataOd > (DateTime)this.DataDo)
            {
                ErrorList.Add(new Error("Data do musi być większa od daty od", "DataDo"));
            }

            Guid g = Guid.Empty;
            if (g.Equals(this.RozporzadzenieID)
                || DBNull.Value.Equals(this.RozporzadzenieID)
                )
            {
                ErrorList.Add(new Error("Nie wybrano rozporządzenia", "RozporzadzenieID"));
            }

            // Comparing with == works here because DBNull.Value is a single shared instance.
            if (this.TypSlownikaID == DBNull.Value || this.TypSlownikaID == null)
            {
                ErrorList.Add(new Error("Nie wybrano typu", "TypSlownikaID"));
            }

            // This check and the date lookup after it each open their own context and query
            // earlier versions.
            if (this.DataJuzJestWeWczesniejszejWersji())
            {
                DateTime date = this.DajMaxDataZWczesniejszejWersji();
                ErrorList.Add(new Error("'Data od' nie może być mniejsza od maksymalnej daty z wcześniejszej wersji tego symbolu "+
                    "tj. " + date.ToString("dd.MM.yyyy").Substring(0,10), "DataOd"));
            }

            return ErrorList.Count == 0;
        }

        #endregion

        #region Guidy Helpery

        public static Guid GuidTypuWydatkowego
        {
            // These getters query SlownikHelper by dictionary code and item name on every access;
            // Kod can call up to four of them.
            get { return SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyParagrafów, "Wydatkowy"); }
        }

        public static Guid GuidTypuDochodowego
        {
            get { return SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyParagrafów, "Dochodowy"); }
        }

        public static Guid GuidTypuPrzychodowego
        {
            get { return SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyParagrafów, "Przychodowy"); }
        }

        public static Guid GuidTypuRozchodowego
        {
            get { return SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyParagrafów, "Rozchodowy"); }
        }

        #endregion

        #region EF

        public override bool CzyMoznaDodacNowaWersje()
        {
            using (Model.EF.Entities en = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
            {
                // An entry with no DataDo allows a new version; otherwise only the stored version
                // with the highest Wersja for this ConstID does. For example, with versions 0, 1
                // and 2 all closed, only version 2 returns true, and an ID not yet in the database
                // gives false.
                if (this.DataDo == DBNull.Value)
                    return true;

                return en.Paragrafy.Where(p => p.ConstID == this.ConstID).OrderByDescending(p => p.Wersja).FirstOrDefault()?.ID 
                    == this.ID;
            }
        }

        public bool DataJuzJestWeWczesniejszejWersji()
        {
            bool wynik = false;
            using (Model.EF.Entities en = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
            {
                DateTime? dt = this.DataOd;
                if (!dt.HasValue)
                    return false;
                // Only versions with a lower Wersja and the same ConstID are considered. A match
                // needs DataOd within the earlier range, both ends inclusive. For example, with an
                // earlier range from day 1 to day 10, DataOd on day 10 matches and day 11 does
                // not. A null p.DataDo makes the lifted comparison false, so open-ended earlier
                // versions never match.
                foreach (Model.EF.Paragraf p in en.Paragrafy.Where(f => f.ConstID == this.ConstID && f.Wersja < this.Wersja))
                {
                    if (dt >= p.DataOd)
                        if (dt <= p.DataDo)
                        {
                            wynik = true;
                            break;
                        }
                }
            }
            return wynik;
        }

        public DateTime DajMaxDataZWczesniejszejWersji()
        {
            // 1 January 1800 is the floor returned when no earlier version has a DataDo; the
            // method is called only after an overlap was found, and an overlap needs a non-null
            // DataDo.
            DateTime dt = new DateTime(1800,1,1,0,0,0);
            using (Model.EF.Entities en = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
            {
                foreach(Model.EF.Paragraf p in 
                    en.Paragrafy.Where(f => f.ConstID == this.ConstID && f.Wersja < this.Wersja ))
                    {
                        // Versions with a null DataDo are skipped; the result is the latest DataDo
                        // among the rest.
                        if (p.DataDo != null)
                            if (dt < p.DataDo)
                                dt = (DateTime) p.DataDo;
                    }
            }
            return dt;
        }

        #endregion
               
    }
}
