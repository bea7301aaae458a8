/*
 * Holds one version of a paragraph group as a single data row, where properties read and write
 * columns directly and checks go into ErrorList. A group is one of three kinds, statutory system,
 * regulation system or user, and the kind controls which fields apply. A statutory group has no
 * parent group and no unit. A user group needs both a parent group and a unit. Versions of one
 * group share ConstID. WeryfikujDane and CzyMoznaDodacNowaWersje compare the current row with
 * older versions that are read again from the database through DBGrupaParagrafow or the EF
 * context. Dictionary GUIDs are looked up through SlownikHelper on each access.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections;
using DBWrapper.Administracja;
using Velletec.Library.DbWrapper;
using DBWrapper;
using Model.EF;

namespace Model.Administracja
{
    /// <summary>
    /// Paragraph group entity built on AbstractSlownik. A new or existing instance is created with
    /// an id, and a list row is wrapped with the DataRow constructor.
    /// </summary>
    public class GrupaParagrafow : AbstractSlownik
    {
        public static event Common.DomainObjectChangedEventHandler DomainObjectChanged;
        public GrupaParagrafow(Guid id)
            : base(id, new DBGrupaParagrafow())
        { }

        /// <summary>
        /// Wraps a row that was already loaded, such as one from a query result, without reading it
        /// again. The wrapper is set so that saving works the same way as for an instance loaded by
        /// id.
        /// </summary>
        public GrupaParagrafow(DataRow row)
        {
            dbWrapper = new DBGrupaParagrafow();
            Row = row;
        }

        /// <summary>
        /// Picks one of four codes: system or user, crossed with revenue or expense. Both system
        /// kinds count as system. For example, a regulation group whose type is the expense GUID
        /// gives the expense system code. If TypGrupyID matches neither paragraph type, including
        /// when it is DBNull, the getter throws ArgumentOutOfRangeException.
        /// </summary>
        protected override string Kod
        {
            get
            {
                if (this.IsGrupaSystemowaZUchwaly || IsGrupaSystemowaZRozporzadzenia)
                {
                    if ((Paragraf.GuidTypuDochodowego).Equals(TypGrupyID))
                    {
                        return "GrupyParagrafowDochodowychSystemowe";
                    }
                    if ((Paragraf.GuidTypuWydatkowego).Equals(TypGrupyID))
                    {
                        return "GrupyParagrafowWydatkowychSystemowe";
                    }
                }
                else
                {
                    if ((Paragraf.GuidTypuDochodowego).Equals(TypGrupyID))
                    {
                        return "GrupyParagrafowDochodowychUzytkownika";
                    }
                    if ((Paragraf.GuidTypuWydatkowego).Equals(TypGrupyID))
                    {
                        return "GrupyParagrafowWydatkowychUzytkownika";
                    }
                }
                throw new ArgumentOutOfRangeException();
            }
        }

        public override Guid ConstID
        {
            get
            {
                return (Guid)Row[DBWrapper.NameFactory.ad_GrupaParagrafow.ConstID];
            }
            set
            {
                Row[DBWrapper.NameFactory.ad_GrupaParagrafow.ConstID] = value;
            }
        }

        public override object RozporzadzenieID
        {
            get 
            {
                return Row[DBWrapper.NameFactory.ad_GrupaParagrafow.rozp_ID];
            }
            set
            {
                Row[DBWrapper.NameFactory.ad_GrupaParagrafow.rozp_ID] = value;
            }
        }
        private DataView _rozporzadzenia = null;
        /// <summary>
        /// Built once per instance on first read, then cached, so later changes to the regulation
        /// list are not seen by this object. The view is sorted by the DziennikUstaw column and
        /// stays bound to the table of the list, which is closed once the view is taken.
        /// </summary>
        public override System.Data.DataView Rozporzadzenia
        {
            get
            {
                if (_rozporzadzenia == null)
                {
                    ListaRozporzadzen r = new ListaRozporzadzen();
                    DataView view = r.Tabela.DefaultView;
                    view.Sort = DBWrapper.NameFactory.ad_Rozporzadzenie.DziennikUstaw;
                    _rozporzadzenia = view;
                    r.Close();
                }
                return _rozporzadzenia;
            }

        }
       
        public Object JstID
        {
            get
            {
                return Row[DBWrapper.NameFactory.ad_GrupaParagrafow.jst_ID];
            }
            set
            {
                Row[DBWrapper.NameFactory.ad_GrupaParagrafow.jst_ID] = value;
            }
        }

        /// <summary>
        /// Keeps jst_ID and jst_ConstID in step, so these two columns are only set together.
        /// </summary>
        public Object JstConstID
        {
            get
            {
                return Row[DBWrapper.NameFactory.ad_GrupaParagrafow.jst_ConstID];
            }
            set
            {
                // A string here means no unit was picked. It records a validation error and clears
                // both unit columns.
                if (value is string)
                {
                    ErrorList.Add(new Model.Common.Error("Wybierz właściwą jednostkę", "JstConstId"));
                    Row[DBWrapper.NameFactory.ad_GrupaParagrafow.jst_ID] = DBNull.Value;
                    Row[DBWrapper.NameFactory.ad_GrupaParagrafow.jst_ConstID] = DBNull.Value;
                }
                else if(value is Guid)
                {
                    // Resolves the unit version valid on StanSlownikaNaDzien, so jst_ID points to
                    // that version's row while jst_ConstID keeps the constant id that was passed
                    // in.
                    Jednostka jst = new Jednostka((Guid)value, StanSlownikaNaDzien);
                    Row[DBWrapper.NameFactory.ad_GrupaParagrafow.jst_ID] = jst.ID;
                    Row[DBWrapper.NameFactory.ad_GrupaParagrafow.jst_ConstID] = value;
                }
                else
                {
                    // Any other value, such as null or DBNull, clears both unit columns.
                    Row[DBWrapper.NameFactory.ad_GrupaParagrafow.jst_ID] = DBNull.Value;
                    Row[DBWrapper.NameFactory.ad_GrupaParagrafow.jst_ConstID] = DBNull.Value;
                }
            }
        }
        public override string Symbol
        {
            get
            {
                return (string)Row[DBWrapper.NameFactory.ad_GrupaParagrafow.Symbol];
            }
            set
            {
                Row[DBWrapper.NameFactory.ad_GrupaParagrafow.Symbol] = value;
            }
        }
        public override string Tekst
        {
            get
            {
                return (string)Row[DBWrapper.NameFactory.ad_GrupaParagrafow.Tekst];
            }
            set
            {
                Row[DBWrapper.NameFactory.ad_GrupaParagrafow.Tekst] = value;
            }
        }
        public Object RodzajGrupyID
        {
            get
            {
                return Row[DBWrapper.NameFactory.ad_GrupaParagrafow.RodzajGrupy_slo_ID];
            }
            set
            {
                // Switching to the statutory kind clears the parent group and the unit.
                // GrupaParagrafowID ignores writes once the group is statutory, so it is cleared
                // before the new kind is stored in the next lines. Reversing the order would leave
                // the old parent in place.
                if (GrupaParagrafow.GuidGrupySystemowejUstawa.Equals(value))
                {
                    //czyszczę zaznaczone jednostki
                    GrupaParagrafowID = DBNull.Value;
                    Row[DBWrapper.NameFactory.ad_GrupaParagrafow.jst_ID] = DBNull.Value;
                    Row[DBWrapper.NameFactory.ad_GrupaParagrafow.jst_ConstID] = DBNull.Value;
                }
                Row[DBWrapper.NameFactory.ad_GrupaParagrafow.RodzajGrupy_slo_ID] = value;
                onPropertyChanged();
            }
        }
        public string RodzajGrupy
        {
            get
            {
                // Casts RodzajGrupyID to Guid, so an unset kind (DBNull) throws
                // InvalidCastException. The name comes from the dictionary as of
                // StanSlownikaNaDzien.
                return SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)RodzajGrupyID).Nazwa;
            }
        }
        /// <summary>
        /// Określa, czy grupa jest grupą systemową z ustawy. Uwaga! nie posiada wówczas ani jednostki JST_ID, JST_ConstID, ani nadrzędnej grupy paragrafów GP_ID
        /// </summary>
        public bool IsGrupaSystemowaZUchwaly
        {
            get
            {
                if (GrupaParagrafow.GuidGrupySystemowejUstawa.Equals(RodzajGrupyID))
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Określa, czy grupa jest grupą systemową z rl.
        /// </summary>
        public bool IsGrupaSystemowaZRozporzadzenia
        {
            get
            {
                if (GrupaParagrafow.GuidGrupySystemowejRozporzadzenie.Equals(RodzajGrupyID))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True for both regulation and user groups. Only the statutory kind has no parent.
        /// </summary>
        public bool CzyDostepnaGrupaNadrzedna
        {
            get
            {
                return !(this.IsGrupaSystemowaZUchwaly);
            }
        }

        /// <summary>
        /// True whenever the kind is neither system GUID. This includes an unset kind, which
        /// affects the unit check in WeryfikujDane.
        /// </summary>
        public bool IsGrupaUzytkownika
        {
            get
            {
                if(!IsGrupaSystemowaZUchwaly && !IsGrupaSystemowaZRozporzadzenia)
                {
                    return true;
                }
                return false;
            }
        }
        public Object TypGrupyID
        {
            get
            {
                return Row[DBWrapper.NameFactory.ad_GrupaParagrafow.TypGrupy_slo_ID];
            }
            set
            {
                Row[DBWrapper.NameFactory.ad_GrupaParagrafow.TypGrupy_slo_ID] = value;
            }
        }
        public string TypGrupy
        {
            get
            {
                // Same rule as RodzajGrupy: an unset type throws on the Guid cast.
                return SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)TypGrupyID).Nazwa;
            }
        }
        public override Object Uwagi
        {
            get
            {
                return Row[DBWrapper.NameFactory.ad_GrupaParagrafow.Uwagi];
            }
            set
            {
                Row[DBWrapper.NameFactory.ad_GrupaParagrafow.Uwagi] = value;
            }
        }
        protected override AbstractSlownik PodajSlownikODanymSymbolu(Guid rozporzadzenieID, string symbol)
        {
            return GrupaParagrafow.PodajGrupeParagrafowODanymSymbolu(rozporzadzenieID, symbol);
        }
        /// <summary>
        /// Looks up a group by regulation and symbol. Returns the first row of the result, or null
        /// when the query returns no table or an empty one.
        /// </summary>
        public static GrupaParagrafow PodajGrupeParagrafowODanymSymbolu(Guid rozporzadzenieID, string symbol)
        {
            DataTable grupy = (new DBGrupaParagrafow()).PodajGrupeParagrafow(rozporzadzenieID, symbol);
            
            if (grupy != null && grupy.Rows.Count > 0)
            {
                return new GrupaParagrafow(grupy.Rows[0]);
            }
            return null;
        }
        public override int Wersja
        {
            get
            {
                return (Int32)Row[DBWrapper.NameFactory.ad_GrupaParagrafow.Wersja];
            }
            set
            {
                Row[DBWrapper.NameFactory.ad_GrupaParagrafow.Wersja] = value;
            }
        }

        protected override string NazwaObiektu
        {
            get
            {
                return "Grupa paragrafów";
            }
        }

        public override DateTime DataOd
        {
            get
            {
                return (DateTime)Row[DBWrapper.NameFactory.ad_GrupaParagrafow.DataOd];
            }
            set
            {
                Row[DBWrapper.NameFactory.ad_GrupaParagrafow.DataOd] = value;
            }
        }

        public override Object DataDo
        {
            get
            {
                return Row[DBWrapper.NameFactory.ad_GrupaParagrafow.DataDo];
            }
            set
            {
                Row[DBWrapper.NameFactory.ad_GrupaParagrafow.DataDo] = value;
            }
        }

        public override long Atrybut
        {
            get
            {
                return (Int64)Row[DBWrapper.NameFactory.ad_GrupaParagrafow.Atrybut];
            }
            set
            {
                Row[DBWrapper.NameFactory.ad_GrupaParagrafow.Atrybut] = value;
            }
        }

        public override long WystepujeWTypieJednostki
        {
            get
            {
                return (Int64)Row[DBWrapper.NameFactory.ad_GrupaParagrafow.WystepujeWTypieJednostki];
            }
            set
            {
                Row[DBWrapper.NameFactory.ad_GrupaParagrafow.WystepujeWTypieJednostki] = value;
            }
        }
        /// <summary>
        /// Runs a new query on each read, with no caching. Callers that read it more than once pay
        /// for each query.
        /// </summary>
        public DataTable GrupyPodrzedne
        {
            get
            {
                return new DBGrupaParagrafow().PodajListeGrupPodrzednych(this.ID);
            }
        }

        /// <summary>
        /// Grupy, pod którymi może być ta grupa (z rozporządzenia albo użytkownika): ustawowe jej typu.
        /// </summary>
        public DataView GrupyNadrzedne
        {
            get
            {
                // Possible parents are the newest statutory groups of the same type. TypGrupyID
                // must be set, or the cast throws.
                return new DBGrupaParagrafow().PodajGrupyParagrafowZNajnowszaDataDlaTypuIRodzaju((Guid)TypGrupyID, GuidGrupySystemowejUstawa).DefaultView;
            }
        }

        public bool GrupaParagrafowIDVisible
        {
            get { return CzyDostepnaGrupaNadrzedna; }
        }

        public bool JstConstIDVisible
        {
            get { return IsGrupaUzytkownika; }
        }

        public DataTable Paragrafy
        {
            get
            {
                return new DBParagraf().PodajListeParagrafowDanejGrupy(this.ID);
            }
        }

        /// <summary>
        /// Przypisanie paragrafów do tej grupy (jej rodzaju, typu i jednostki); grupa inna niż ustawowa bierze paragrafy
        /// zapisanej grupy nadrzędnej, więc bez niej przypisania nie ma.
        /// </summary>
        public PrzypisanieParagrafowDoGrup PrzypisanieParagrafow()
        {
            // Loads the group again by ID, so only a parent that was already saved counts; a
            // parent picked but not saved is ignored. When the parent is missing, the user is
            // warned and null is returned, so callers must handle null.
            if (CzyDostepnaGrupaNadrzedna && !(new GrupaParagrafow(ID).GrupaParagrafowID is Guid))
            {
                onDomainDialog("Nie wybrano grupy nadrzędnej", Common.DomainDialog.MessageType.warning);
                return null;
            }
            // A group with no unit passes Guid.Empty as WybraneJstConstID.
            return new PrzypisanieParagrafowDoGrup((Guid)TypGrupyID)
            {
                RodzajGrupyID = (Guid)RodzajGrupyID,
                WybranaGrupaParagrafow = ID,
                WybraneJstConstID = JstConstID is Guid ? (Guid)JstConstID : Guid.Empty
            };
        }

        public override DataView DostepneRozporzadzenia
        {
            get
            {
                // Clears any filter the base class or an earlier caller placed on the shared view,
                // so all regulations are listed each time it is read.
                base.DostepneRozporzadzenia.RowFilter = string.Empty;
                return base.DostepneRozporzadzenia;
            }
        }

        private DataView _zaznadzoneJednostki;

        public Object GrupaParagrafowID
        {
            get
            {
                return Row[DBWrapper.NameFactory.ad_GrupaParagrafow.gp_ID];
            }
            set
            {
                // Writes are ignored when the group is statutory, or when the value is a string,
                // such as text typed in place of a selection.
                if (!IsGrupaSystemowaZUchwaly && !(value is string))
                {
                    Row[DBWrapper.NameFactory.ad_GrupaParagrafow.gp_ID] = value;
                }
            }
        }
        public DataView SloZaznaczoneJednostki
        {
            get
            {
                // Built once and cached. It asks jstSelector for the selected units limited to the
                // five unit-type dictionary entries listed below.
                if (_zaznadzoneJednostki == null)
                {
                    ArrayList listOfkat = new ArrayList();
                    listOfkat.Add(SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "G").ID);
                    listOfkat.Add(SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "M").ID);
                    listOfkat.Add(SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "P").ID);
                    listOfkat.Add(SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "W").ID);
                    listOfkat.Add(SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "Z").ID);
                    _zaznadzoneJednostki = jstSelector.GetInstance().PodajZaznaczone(listOfkat);
                }
                return this._zaznadzoneJednostki;
            }
        }
        /// <summary>
        /// Defaults for a new row: today as DataOd, empty texts, version 0 and zero flags. ConstID
        /// is copied from the row's own ID, so the first version's constant id equals its row id,
        /// and later versions reuse it.
        /// </summary>
        protected override void UstawWartosciDomyslne()
        {
            Row[DBWrapper.NameFactory.ad_GrupaParagrafow.DataOd] = DateTime.Today;
            Row[DBWrapper.NameFactory.ad_GrupaParagrafow.Symbol] = "";
            Row[DBWrapper.NameFactory.ad_GrupaParagrafow.Tekst] = "";
            Row[DBWrapper.NameFactory.ad_GrupaParagrafow.Uwagi] = "";
            Row[DBWrapper.NameFactory.ad_GrupaParagrafow.Wersja] = 0;
            Row[DBWrapper.NameFactory.ad_GrupaParagrafow.ConstID] = Row[DBWrapper.NameFactory.ad_GrupaParagrafow.ID];
            Row[DBWrapper.NameFactory.ad_GrupaParagrafow.Atrybut] = 0;
            Row[DBWrapper.NameFactory.ad_GrupaParagrafow.WystepujeWTypieJednostki] = 0;
        }
        public override void OnDatabaseChanged(Common.DomainObjectChangedEventArgs dbargs)
        {
            if (DomainObjectChanged != null)
            {
                DomainObjectChanged(this, dbargs);
            }
        }
        /// <summary>
        /// Clearing first means each call reports only the current state. It also drops any error
        /// the JstConstID setter added earlier. Returns true only when no check below added an
        /// error.
        /// </summary>
        public override bool WeryfikujDane()
        {
            ErrorList.Clear();
            if ((this.RozporzadzenieID == DBNull.Value)||(this.RozporzadzenieID == null))
            {
                ErrorList.Add(new Model.Common.Error("Nie wybrano rozporządzenia", "RozporzadzenieID"));
            }
            // Length must be 3 to 5 inclusive. For example, "AB" fails and "ABCDE" passes.
            if (this.Symbol.Length < 3 || this.Symbol.Length > 5)
            {
                ErrorList.Add(new Model.Common.Error("Symbol powinien składać się z 3 - 5 znaków", "Symbol"));
            }
            // An open end date (DBNull) skips the range check. Equal start and end dates pass.
            if (!DBNull.Value.Equals(this.DataDo))
            {
                if (this.DataOd > (DateTime)this.DataDo)
                {
                    ErrorList.Add(new Model.Common.Error("Data do musi być większa od daty od", "DataDo"));
                }
            }
            if ((this.RodzajGrupyID == DBNull.Value)||(this.RodzajGrupyID == null))
            {
                ErrorList.Add(new Model.Common.Error("Nie wybrano rodzaju grupy", "RodzajGrupyID"));
            }
            if ((this.TypGrupyID == DBNull.Value)||(this.TypGrupyID == null))
            {
                ErrorList.Add(new Model.Common.Error("Nie wybrano typu grupy", "TypGrupyID"));
            }
            // The parent check runs only for the explicit user kind. The unit check below uses
            // IsGrupaUzytkownika, so it also fires when the kind is unset.
            if (GrupaParagrafow.GuidGrupyUzytkownika.Equals(this.RodzajGrupyID))
            {
                if ((this.GrupaParagrafowID == DBNull.Value)||(this.GrupaParagrafowID == null))
                {
                    ErrorList.Add(new Model.Common.Error("Nie wybrano grupy nadrzędnej", "GrupaParagrafowID"));
                }
            }
            if (this.IsGrupaUzytkownika)
            {
                if ((this.JstConstID == DBNull.Value)||(this.JstConstID == null))
                {
                    ErrorList.Add(new Model.Common.Error("Nie wybrano jednostki", "JstConstID"));
                }
            }
            if (!DBNull.Value.Equals(this.DataOd))
            {
               
                // Fails when DataOd falls inside the date range of an older version with the same
                // symbol, type and kind. The message quotes the latest end date among those older
                // versions.
                if (DataJuzJestWeWczesniejszejWersji())
                {
                    DateTime data =  DajMaxDataZWczesniejszejWersji();
                    ErrorList.Add(new Model.Common.Error("'Data od' nie może być mniejsza od maksymalnej daty z wcześniejszej wersji tego symbolu tj. " + data.ToString("dd.MM.yyyy").Substring(0, 10), "DataOd"));
                }
             
            }
            return ErrorList.Count == 0;

        }
        /// <summary>
        /// Identyfikator grypy systemowej bez żadnych dodatkowych przypisań
        /// </summary>
        public static Guid GuidGrupySystemowejUstawa
        {
            // Each read queries the dictionary again. The "Systemowa" entry is the kind treated as
            // statutory throughout this class.
            get
            {
                return SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.rodzajeGrupParagrafow, "Systemowa");
            }
        }
        /// <summary>
        /// Identyfikator grypy systemowej z przypisaną jednostką
        /// </summary>
        public static Guid GuidGrupySystemowejRozporzadzenie
        {
            get
            {
                return SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.rodzajeGrupParagrafow, "SystemowaRozporzadzenie");
            }
        }
        public static Guid GuidGrupyUzytkownika
        {
            get
            {
                return SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.rodzajeGrupParagrafow, "Uzytkownika");
            }
        }

        public override string KodSlownika
        {
            get
            {
                return "GrupyParagrafowSystemowych";
            }
        }

        /// <summary>
        /// A version with an open DataDo may always get a new version, with no query. A closed
        /// version may do so only if it is the newest version of its ConstID by Wersja. For
        /// example, with versions 0, 1 and 2 all closed, only version 2 returns true. If no rows
        /// are found, the null ID gives false.
        /// </summary>
        public override bool CzyMoznaDodacNowaWersje()
        {
            using (Entities db = new Entities(Entities.ConnectionString))
            {
                if (DataDo == DBNull.Value)
                {
                    return true;
                }

                else
                {
                    var idAktualnejWersji = db.GrupyParagrafow.Where(r => r.ConstID == this.ConstID).OrderByDescending(r => r.Wersja).FirstOrDefault()?.ID;
                    var ta = this.ID;
                    return idAktualnejWersji != null && (idAktualnejWersji != null && idAktualnejWersji == ta);

                }
            }
        }

        /// <summary>
        /// Scans versions that share the symbol, type and kind. It counts only rows with a lower
        /// Wersja whose DataOd and DataDo both parse. An open DataDo is DBNull, which becomes ""
        /// and fails TryParse, so open-ended rows never match. For example, version 1 runs from
        /// 01.01.2020 to 31.12.2020, and this version 2 starts on 15.06.2020. That date lies within
        /// both inclusive bounds, so the method returns true.
        /// </summary>
        private bool DataJuzJestWeWczesniejszejWersji()
        {
            DateTime dataOd = this.DataOd;
            DateTime dataDo1, dataOd1;
            bool juzJestaWczWersji = false;
            DBWrapper.Administracja.DBGrupaParagrafow dbGP = new DBWrapper.Administracja.DBGrupaParagrafow();
            DataTable wczesniejszeWersje = dbGP.PodajGrupeParagrafowDlaSymbolTypRodzaj(this.Symbol, this.TypGrupyID, this.RodzajGrupyID);

            if (wczesniejszeWersje != null)
            {
                if (wczesniejszeWersje.Rows.Count > 0)
                {
                    foreach (DataRow r in wczesniejszeWersje.Rows)
                    {
                          if(   DateTime.TryParse(r[DBWrapper.NameFactory.ad_GrupaParagrafow.DataDo].ToString(), out dataDo1) 
                             && DateTime.TryParse(r[DBWrapper.NameFactory.ad_GrupaParagrafow.DataOd].ToString(), out dataOd1)
                             && (Convert.ToInt32(r[DBWrapper.NameFactory.ad_GrupaParagrafow.Wersja]) < this.Wersja) 
                             && (dataOd >= dataOd1) 
                             && (dataOd <= dataDo1))
                            {
                                juzJestaWczWersji = true;
                                break;
                            }  
                    }
                }
            }
            return juzJestaWczWersji;
        }

        /// <summary>
        /// Uses the same filter as DataJuzJestWeWczesniejszejWersji, minus the date-range test, and
        /// returns the latest DataDo. If no row qualifies, it returns the starting value of 1
        /// January 1800. WeryfikujDane calls it only after the range test found a match, so at
        /// least one row qualifies there.
        /// </summary>
        public DateTime DajMaxDataZWczesniejszejWersji()
        {
            DateTime maxData = new DateTime(1800,1,1,0,0,0);
            DateTime dataDo1,dataOd1;
            DBWrapper.Administracja.DBGrupaParagrafow dbGP = new DBWrapper.Administracja.DBGrupaParagrafow();
            DataTable wczesniejszeWersje = dbGP.PodajGrupeParagrafowDlaSymbolTypRodzaj(this.Symbol, this.TypGrupyID, this.RodzajGrupyID);

            if (wczesniejszeWersje != null)
            {
                if (wczesniejszeWersje.Rows.Count > 0)
                {
                    foreach (DataRow r in wczesniejszeWersje.Rows)
                    {
                        if (DateTime.TryParse(r[DBWrapper.NameFactory.ad_GrupaParagrafow.DataDo].ToString(), out dataDo1)
                           && DateTime.TryParse(r[DBWrapper.NameFactory.ad_GrupaParagrafow.DataOd].ToString(), out dataOd1)
                           && (Convert.ToInt32(r[DBWrapper.NameFactory.ad_GrupaParagrafow.Wersja]) < this.Wersja)
                           && (maxData < dataDo1))
                        {
                            maxData = dataDo1;                            
                        }
                    }
                }
            }
            return maxData;
        }
    }
}
