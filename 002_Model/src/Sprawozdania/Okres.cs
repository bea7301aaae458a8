/*
 * Wraps one reporting-period row (year, period dictionary entry, period kind, closing date), which
 * the base Element reads through a DBOkres wrapper, and validates a new period before it is saved.
 * When the database reports the row as added, it generates the period's reports. Static helpers
 * compute a period's last day from dictionary codes, delete a period or its reports with progress
 * events, and raise the static OkresChanged event plus a tree-refresh notification. The
 * CzyMoznaZainicjowac... checks decide from existing periods and the current date whether a
 * quarterly or monthly period may be opened, recording refusals in ErrorList. XML exchange for
 * ISkladnikPaczkiKom is delegated to SerializatorOkres.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Model.Administracja;
using Model.Common;
using Model.EF;
using Jednostka = Model.Administracja.Jednostka;
using PozycjaSlownika = Model.Administracja.PozycjaSlownika;
using Model.Sprawozdania.Serializacja;
using Velletec.Library.UserAccess;
using Velletec.Library.UserAccess.AclElements;

namespace Model.Sprawozdania
{
    /// <summary>
    /// Every value property reads and writes the base DataRow Row directly. Each setter first
    /// clears the ErrorList entry named after its property, so a validation error shown for a field
    /// goes away as soon as that field is assigned again. Null-like input, as judged by CzyNull, is
    /// stored as DBNull.Value, which WeryfikujDane then treats as not filled in.
    /// </summary>
    public class Okres : Element, ISkladnikPaczkiKom
    {
        private DataView _okresyDataView;
        private DataView _okresyKwDataView;
        private Guid _okresGuid;
        /// <summary>
        /// Backing field for ZbudowanyZXmlWSkrzynce; this class only stores and returns it.
        /// </summary>
        private bool _zaladowanyZXml;

        /// <summary>
        /// When true, RokEnabled and OkresSprEnabled both report false, so a bound form keeps year
        /// and period read-only and only the closing date stays editable. The two-argument
        /// constructor sets it.
        /// </summary>
        public bool TrybEdycjiDatyZamkniecia { get; set; }

        public object Rok
        {
            get { return Row[DBWrapper.NameFactory.sb_OkresSprawozdawczy.Rok]; }
            set
            {
                // Any non-null input is run through Convert.ToInt32, so a string such as "2024" or
                // a long is stored as int. Later code casts Rok directly with (int), which works
                // only because of this conversion or DBNull.
                ErrorList.ClearErrorForProperty("Rok");
                if (!CzyNull(value))
                    Row[DBWrapper.NameFactory.sb_OkresSprawozdawczy.Rok] = Convert.ToInt32(value);
                else
                    Row[DBWrapper.NameFactory.sb_OkresSprawozdawczy.Rok] = DBNull.Value;
            }
        }

        /// <summary>
        /// Year editing is disabled while only the closing date is being edited.
        /// </summary>
        public bool RokEnabled => !TrybEdycjiDatyZamkniecia;

        /// <summary>
        /// The closing date is shown only for the ZBiorczeSprawozdaniaJO and RIO licence unit
        /// types; the same two types make GenerujSprawozdaniaDlaOkresu return early.
        /// </summary>
        public bool DataZamknieciaVisible
            => Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.ZBiorczeSprawozdaniaJO ||
               Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO;

        public object DataZamkniecia
        {
            get { return Row[DBWrapper.NameFactory.sb_OkresSprawozdawczy.DataZamkniecia]; }
            set
            {
                ErrorList.ClearErrorForProperty("DataZamkniecia");
                // Unlike Rok, the value is stored exactly as given, without conversion.
                if (!CzyNull(value))
                    Row[DBWrapper.NameFactory.sb_OkresSprawozdawczy.DataZamkniecia] = value;
                else
                    Row[DBWrapper.NameFactory.sb_OkresSprawozdawczy.DataZamkniecia] = DBNull.Value;
            }
        }

        public DateTime? DataKoncaOkresu
        {
            // Computed by the database wrapper from ID on every read rather than taken from Row,
            // so it reflects the stored period even when Row has unsaved edits; the nullable type
            // allows the wrapper to return no date.
            get { return ((DBWrapper.Sprawozdania.DBOkres)dbWrapper).PodajDateKoncaOkresu(ID); }
        }

        /// <summary>
        /// Upper bound for the year picker, two years past the clock's current year; run in 2025 it
        /// yields 2027.
        /// </summary>
        public int RokMaksymalny => DateTime.Now.Year + 2;

        /// <summary>
        /// Holds the GUID of a dictionary entry from okresyMF or miesiace;
        /// PodajDateOstatniegoDniaOkresuSprawozdawczego turns that GUID into the period's last
        /// month.
        /// </summary>
        public object OkresSpr
        {
            get { return Row[DBWrapper.NameFactory.sb_OkresSprawozdawczy.Okres_slo_ID]; }
            set
            {
                ErrorList.ClearErrorForProperty("OkresSpr");
                if (!CzyNull(value))
                    Row[DBWrapper.NameFactory.sb_OkresSprawozdawczy.Okres_slo_ID] = value;
                else
                    Row[DBWrapper.NameFactory.sb_OkresSprawozdawczy.Okres_slo_ID] = DBNull.Value;
            }
        }

        public bool OkresSprEnabled => !TrybEdycjiDatyZamkniecia;

        /// <summary>
        /// Holds the GUID of the period kind; the initiation checks compare it with the
        /// typyOkresowSprawozdawczych entries "Miesiac" and "OkresMF".
        /// </summary>
        public object TypOkresu
        {
            get { return Row[DBWrapper.NameFactory.sb_OkresSprawozdawczy.TypOkresu_slo_ID]; }
            set
            {
                ErrorList.ClearErrorForProperty("TypOkresu");
                if (!CzyNull(value))
                    Row[DBWrapper.NameFactory.sb_OkresSprawozdawczy.TypOkresu_slo_ID] = value;
                else
                    Row[DBWrapper.NameFactory.sb_OkresSprawozdawczy.TypOkresu_slo_ID] = DBNull.Value;
            }
        }


        public DataView OkresyDataView
        {
            get { return _okresyDataView; }
            set { _okresyDataView = value; }
        }

        public DataView OkresyKwDataView
        {
            get { return _okresyKwDataView; }
            set { _okresyKwDataView = value; }
        }

        public Guid OkresGuid
        {
            get { return _okresGuid; }
            set { _okresGuid = value; }
        }
        /// <summary>
        /// OkresSpr and Rok must both be set, because both are cast without a DBNull check.
        /// </summary>
        public bool SprawdzCzyMoznaDodacMiesiecznyOkres
        {
            get
            {
                // Each PodajGuidPozycjiSlownika call looks the entry up again on every read of the
                // property.
                if (Model.Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.miesiace, "1") == (Guid)OkresSpr ||
                    Model.Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.miesiace, "11") == (Guid)OkresSpr)
                {
                    // Returns false only for the miesiace entries "1" or "11" in a year after
                    // 2013; e.g. entry "11" with Rok 2014 gives false, with Rok 2013 gives true,
                    // and every other entry gives true.
                    if ((int)Rok > 2013)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public Okres() : this(Guid.Empty) { }
        /// <summary>
        /// Default closing date proposed to the user; the two-argument constructor replaces it with
        /// January 1 of Rok whenever Rok is filled in.
        /// </summary>
        public DateTime DataZamknieciaDomyslna { get; set; } = new DateTime(2023,1,1);

        public Okres(Guid id) : base(id, new DBWrapper.Sprawozdania.DBOkres())
        {
        }


        /// <summary>
        /// Constructor used when the closing date is being edited; it sets the edit mode and
        /// derives DataZamknieciaDomyslna from the year.
        /// </summary>
        public Okres(Guid id, bool edycjaDatyZamkniecia) : base(id, new DBWrapper.Sprawozdania.DBOkres())
        {
            TrybEdycjiDatyZamkniecia = edycjaDatyZamkniecia;
            // Rok is read only after the base constructor has run, so it holds whatever the base
            // set up for this id.
            if (!CzyNull(Rok))
            {
                DataZamknieciaDomyslna = new DateTime(Convert.ToInt32(Rok), 1, 1);
            }
        }

        protected override void UstawWartosciDomyslne()
        {
            // Base hook override; the default year of a period is the current calendar year.
            Rok = DateTime.Today.Year;
        }
        public override bool ZapiszDane()
        {
            // Convert.ToInt16 bounds Rok to the short range before it widens back to int.
            int rok = Convert.ToInt16(Rok);
            // The aggregation configuration for the year is ensured before the base save; if the
            // base save then fails, the configuration row added here stays in the catalog.
            DodajBrakujacaKonfiguracjeAgregacji(rok);

            return base.ZapiszDane();
        }

        /// <summary>
        /// Makes sure a KonfiguracjaAgregacji row exists for the given year, using its own Entities
        /// context that is disposed at the end of the using block.
        /// </summary>
        public static void DodajBrakujacaKonfiguracjeAgregacji(int rok)
        {
            // Years up to 2022 need no configuration and return at once.
            if (rok <= 2022) return;
            using (Entities katalog = new Entities(Entities.ConnectionString))
            {
                // Any existing row for the year, whatever its other values, counts as present, so
                // repeated calls for the same year add at most one row: the first call for 2024
                // inserts it, the next finds it and does nothing.
                var istniejaceKonfiguracje = katalog.KonfiguracjeAgregacji.FirstOrDefault(p => p.Rok == rok);
                if (istniejaceKonfiguracje == null)
                {
                    // A new row gets a fresh GUID and WylacznieAgregacja set to true.
                    KonfiguracjaAgregacji konfiguracjaAgregacji = new KonfiguracjaAgregacji()
                    {
                        ID = Guid.NewGuid(),
                        Rok = rok,
                        WylacznieAgregacja = true
                    };
                    katalog.KonfiguracjeAgregacji.Add(konfiguracjaAgregacji);
                    katalog.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Validation runs in two phases: all field errors are collected first, and only when none
        /// were found does the JO licence backup step run, which can still cancel the save through
        /// the user's answer.
        /// </summary>
        public override bool WeryfikujDane()
        {
            if (Rok == DBNull.Value)
                ErrorList.Add(new Error("Rok musi być wypełniony!", ErrorTypes.Error, "Rok"));
            if (OkresSpr == DBNull.Value)
                ErrorList.Add(new Error("Okres musi być wypełniony!", ErrorTypes.Error, "OkresSpr"));

            // The duplicate check runs only for new rows with both fields set, passing the row's
            // own ID along with year, period entry and kind; TypOkresu is cast to Guid here, so it
            // must be set by then.
            if ((Rok != DBNull.Value) && (OkresSpr != DBNull.Value) && IsNew)
                if (((DBWrapper.Sprawozdania.DBOkres)dbWrapper).CzyIstniejeOkres((int)Rok, (Guid)OkresSpr, (Guid)TypOkresu, ID))
                    ErrorList.Add(new Error("Okres już istnieje!", ErrorTypes.Error, "OkresSpr"));

            // Opening the okresyMF entry "Z1" as a new period is refused unless the licence flag
            // CzyObslugaOkresuZlikwidowane is on.
            if (IsNew && OkresSpr != DBNull.Value && (Guid) OkresSpr == Administracja.SlownikHelper
                    .GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "Z1")
                && !Licencja.Instance.CzyObslugaOkresuZlikwidowane)
            {
                ErrorList.Add(new Error("Otwarcie okresu 'Zlikwidowane' zostało zablokowane.", ErrorTypes.Error, "OkresSpr"));
            }

            // Errors are published to the bound UI, the user gets a general message, and false
            // stops the save.
            if (ErrorList.Count > 0)
            {
                onErrorListChanged(this, new ErrorListChangedEventArgs(ErrorList));
                onDomainDialog("Nie można otworzyć okresu sprawozdawczego. Sprawdź przyczynę w komunikatach pod ikonkami błędu", DomainDialog.MessageType.error);
                return false;
            }
            else
            {
                // The backup step applies only to JO licences, only when some earlier period
                // already exists, and only when the system option AutomatycznyBackup is on.
                if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JO)
                {
                    var idSlownika=((DBWrapper.Sprawozdania.DBOkres)dbWrapper).PodajGuidSloOstatniegoOkresu();
                    if (idSlownika != null)
                    {
                        if ((DBWrapper.ACL.Manager.OpcjeSystemowe.AutomatycznyBackup))
                        {
                            // A failed backup is not fatal: the user is asked whether to continue,
                            // and only a No answer stops the save; any other answer falls through
                            // to true.
                            if (!_automatycznyBackup())
                            {

                                DomainDialogEventArgs args = new DomainDialogEventArgs("Czy chcesz mimo to otworzyć okres?", DomainDialog.MessageType.question);
                                onDomainDialog(this, args);

                                if (args.DomainDialog.DialogResult == DomainDialog.Result.No)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Runs AutoBackup named after the newest stored period, as the dictionary Nazwa of that
        /// period's entry, a space and its year, e.g. "Nazwa 2024".
        /// </summary>
        public bool _automatycznyBackup()
        {
            Guid? typOkresu = ((DBWrapper.Sprawozdania.DBOkres)dbWrapper).PodajGuidSloOstatniegoOkresu();
            int rok = ((DBWrapper.Sprawozdania.DBOkres)dbWrapper).PodajRokOstatniegoOkresu();
            // Returns false both when there is no previous period and when the backup run fails,
            // so the caller asks the user in either case.
            if (typOkresu != null)
            {
                // The dictionary is read as of StanSlownikaNaDzien, so the name uses the entry's
                // wording valid on that day.
                string NazwaBackupu = Convert.ToString(Model.Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)typOkresu).Nazwa) + " " + rok.ToString();
                var ab = new Model.Administracja.AutoBackup(NazwaBackupu);
                if (ab.Run())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false when the licence's JST still has an organisational unit of type "ZB" with
        /// jst_PodlegaLikwidacji not filled in, as of the period's last day.
        /// </summary>
        public bool SprawdzZakladyBudzetowe(int rok, Guid okresspr)
        {
            // The check applies to every year after 2010, and to 2010 only for the okresyMF
            // entries "2", "3" and "4"; e.g. 2010 with entry "1" skips it and returns true.
            if (rok > 2010 ||
                (rok == 2010 && (okresspr == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "2")
                                   || okresspr == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "3")
                                   || okresspr == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "4"))))
            {
                // Units are loaded for the licence's JstID and ConstID as they stood on the
                // period's last day, so a unit's state is judged at the period's end.
                var dt = new DBWrapper.Administracja.DBJednostka()
                                .PodajJSTzJO(Licencja.Instance.JstID, Licencja.Instance.ConstID
                                ,PodajDateOstatniegoDniaOkresuSprawozdawczego(rok,okresspr));
                var typy = new DataView(dt);
                var jos = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.typyJst, "ZB"); // zakłady budżetowe
                // The filter compares the type column with the GUID text in quotes, as the
                // DataView expression syntax expects for GUID columns.
                typy.RowFilter = " jst_Typ_slo_ID ='" + jos.ToString() + "' and jst_PodlegaLikwidacji is null";
                if (typy.Count > 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Same year and period gate as SprawdzZakladyBudzetowe; dv always receives a value, an
        /// empty DataView when the gate is not met, so callers can enumerate it safely.
        /// </summary>
        public bool SprawdzJOKtorychNiePowinnoJuzBycOd2010(int rok, Guid okresspr, out DataView dv)
        {
            dv = new DataView();
            if (rok > 2010 ||
                (rok == 2010 && (okresspr == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "2")
                                   || okresspr == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "3")
                                   || okresspr == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "4"))))
            {
                var dt = new DBWrapper.Administracja.DBJednostka()
                                .PodajJSTzJO(Licencja.Instance.JstID, Licencja.Instance.ConstID
                                ,PodajDateOstatniegoDniaOkresuSprawozdawczego(rok,okresspr));
                var typyGP = Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.typyJst, "GP"); // granice powiatów
                var typyFC = Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.typyJst, "FC"); // fundusze celowe
                var typyRDW = Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.typyJst, "RDW"); // rady dzielnic miasta w województwie zachodniopomorskim

                // When the gate is met, dv holds the offending units (types "GP", "FC", "RDW" with
                // jst_DataDo empty, i.e. not closed), sorted by name for the caller's message; any
                // row makes the result false.
                dv = new DataView(dt);
                var filtr = "( ";
                filtr += "       jst_Typ_slo_ID ='" + typyGP.ToString() + "' ";
                filtr += " or    jst_Typ_slo_ID ='" + typyFC.ToString() + "' ";
                filtr += " or    jst_Typ_slo_ID ='" + typyRDW.ToString() + "' ";
                filtr += ") ";
                filtr += " and jst_DataDo is null  ";
                dv.RowFilter = filtr;
                dv.Sort = DBWrapper.NameFactory.ad_Jednostka.Nazwa;
                if (dv.Count > 0)
                    return false;
            }
            return true;
        }
        
        /// <summary>
        /// From 2023 on, regardless of the period entry, units of types "ORG" and "WRSJO" that are
        /// still open make the result false; okresspr only sets the date at which units are loaded.
        /// </summary>
        public bool SprawdzJOKtorychNiePowinnoJuzBycOd2023(int rok, Guid okresspr, out DataView dv)
        {
            dv = new DataView();
            if (rok >= 2023)
            {
                var dt = new DBWrapper.Administracja.DBJednostka()
                                .PodajJSTzJO(Licencja.Instance.JstID, Licencja.Instance.ConstID
                                ,PodajDateOstatniegoDniaOkresuSprawozdawczego(rok,okresspr));
                var typyGP = Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.typyJst, "ORG"); // Organ
                var typWRSJ = Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.typyJst, "WRSJO"); // WRSJO


                dv = new DataView(dt);
                var filtr = "( ";
                filtr += "       jst_Typ_slo_ID ='" + typyGP.ToString() + "' ";
                filtr += " or    jst_Typ_slo_ID ='" + typWRSJ.ToString() + "' ";
                filtr += ") ";
                filtr += " and jst_DataDo is null  ";
                dv.RowFilter = filtr;
                dv.Sort = DBWrapper.NameFactory.ad_Jednostka.Nazwa;
                if (dv.Count > 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Static, so subscribers hear about changes to every period, whichever instance or static
        /// method raised them.
        /// </summary>
        public static event DomainObjectChangedEventHandler OkresChanged;

        /// <summary>
        /// Wyzwolenie zdarzenia OkresChanged()
        /// </summary>
        /// <param name="dbargs">Informacje o zdarzeniu</param>
        public void OnOkresChanged(DomainObjectChangedEventArgs dbargs)
        {
            // Forwards to the static raiser with this instance as sender.
            OnOkresChanged(this, dbargs);
        }

        /// <summary>
        /// Wyzwolenie zdarzenia OkresChanged()
        /// </summary>
        /// <param name="sender">Nazwa wywołującego obiektu</param>
        /// <param name="dbargs">Informacje o zdarzeniu</param>
        public static void OnOkresChanged(object sender, DomainObjectChangedEventArgs dbargs)
        {
            // The null check skips the call when nothing is subscribed.
            if (OkresChanged != null)
                OkresChanged(sender, dbargs);
        }

        /// <summary>
        /// Report generation runs before OkresChanged and the tree refresh, so listeners reacting
        /// to an added period already see its generated reports.
        /// </summary>
        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (dbargs.Type == DomainObjectChangedEventArgs.ActionType.added)
            {
                GenerujSprawozdaniaDlaOkresu(ID, (Guid)OkresSpr);
            }

            if (OkresChanged != null)
                OkresChanged(this, dbargs);
            Notifier.Instance.Notify(NotifyChannels.SprawozdaniaOdswiezDrzewko);
        }

        /// <summary>
        /// Generates the reports of a stored period after three unit checks; returns false with an
        /// error dialog when a check blocks it, and true without doing anything for the
        /// ZBiorczeSprawozdaniaJO and RIO licence types.
        /// </summary>
        public bool GenerujSprawozdaniaDlaOkresu(Guid oks_ID, Guid okres_slo_ID,bool wymusJOP=false)
        {
            if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.ZBiorczeSprawozdaniaJO ||
                   Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO)
                return true;
            // A fresh Okres is loaded from oks_ID, so the checks use the stored year and period
            // rather than any unsaved values of this instance.
            var okres = new Okres(oks_ID);            
            DodajBrakujacaKonfiguracjeAgregacji((int)okres.Rok);

            // Budget establishments still without a chosen state stop generation for every licence
            // type; JO licences get an extra hint to request an updated unit file.
            if (!okres.SprawdzZakladyBudzetowe((int)okres.Rok, (Guid)okres.OkresSpr))
            {
                string komunikat = "W każdej jednostce typu 'zakład budżetowy' należy wybrać z listy pozycję określającą jej stan (likwidacja w 2010 r. (ustawowa)/działa od 2011 r. (lub wcześniej)).";
                if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JO)
                    komunikat += "\nSkontaktuj się z macierzystą JST i uzyskaj odpowiednio zaktualizowany plik XML z definicją jednostki.";
                komunikat += "\nOperacja uzupełniania sprawozdań została przerwana.";
                onDomainDialog(komunikat, DomainDialog.MessageType.error);
                return false;
            }
            DataView dv = new DataView();
            // The || short-circuits: if the 2010 check fails, the 2023 check is not run and dv
            // keeps the 2010 list; if it passes, dv is replaced by the 2023 result. For non-JO
            // licences a failure here is ignored and generation continues.
            if (!okres.SprawdzJOKtorychNiePowinnoJuzBycOd2010((int)okres.Rok, (Guid)okres.OkresSpr, out dv)||
                !okres.SprawdzJOKtorychNiePowinnoJuzBycOd2023((int)okres.Rok, (Guid)okres.OkresSpr, out dv))
            {
                if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JO)
                {
                    var komunikat = "Uzyskaj plik aktualizacyjny dane następujących jednostek organizacyjnych:\n\n";
                    // Each offending unit name is listed in quotes on its own line of the message.
                    foreach (DataRowView r in dv)
                    {
                        komunikat += "'" + r[DBWrapper.NameFactory.ad_Jednostka.Nazwa].ToString() + "'";
                        komunikat += "\n";
                    }
                    komunikat += "\npochodzący z systemu BeSTi@ swojego macierzystego Urzędu.";
                    komunikat += "\nOperacja uzupełniania sprawozdań została przerwana.";
                    onDomainDialog(komunikat, DomainDialog.MessageType.error);
                    return false;
                }
            }

            var i = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)OkresSpr);
            // Reports are created with the period's last day as their cut-off date; wymusJOP is
            // passed through unchanged.
            Sprawozdanie.GenerujSprawozdaniaDlaOkresu(oks_ID, okres_slo_ID, (int)okres.Rok, PodajDateOstatniegoDniaOkresuSprawozdawczego(oks_ID),wymusJOP);
            var db = new DBWrapper.Administracja.DBRozporzadzenie();
            // After generation, the regulation wrapper runs
            // NaprawaKlasyfikacjiWNaglowkachSprawozdan over report headers.
            db.NaprawaKlasyfikacjiWNaglowkachSprawozdan();
            return true;
        }

        /// <summary>
        /// Deletes the period's reports through Sprawozdanie using the period's last day as
        /// cut-off; the result is always true.
        /// </summary>
        public bool UsunSprawozdaniaWOkresie(Guid oks_ID, Guid okres_slo_ID)
        {
            Sprawozdanie.UsunSprawozdaniaWOkresie(oks_ID, PodajDateOstatniegoDniaOkresuSprawozdawczego(oks_ID));
            return true;
        }

        /// <summary>
        /// Deletes the period through the wrapper and returns its code; only NoError raises the
        /// deleted event, with a null sender, and refreshes the report tree.
        /// </summary>
        public static DBWrapper.Sprawozdania.DBOkres.ReturnCode Usun(Guid id)
        {
            DBWrapper.Sprawozdania.DBOkres dbw = new DBWrapper.Sprawozdania.DBOkres();
            DBWrapper.Sprawozdania.DBOkres.ReturnCode result = (DBWrapper.Sprawozdania.DBOkres.ReturnCode)dbw.UsunOkres(id);
            if (result == DBWrapper.Sprawozdania.DBOkres.ReturnCode.NoError)
            {
                DomainObjectChangedEventArgs dbargs = new DomainObjectChangedEventArgs();
                dbargs.ID = id;
                dbargs.Type = DomainObjectChangedEventArgs.ActionType.deleted;
                OnOkresChanged(null, dbargs);
                Notifier.Instance.Notify(NotifyChannels.SprawozdaniaOdswiezDrzewko);
            }
            return result;
        }

        /// <summary>
        /// Removes a whole period with all its reports, provided no report in it is locked; a
        /// period with locks is refused with a message box and nothing is deleted.
        /// </summary>
        public static DBWrapper.Sprawozdania.DBOkres.ReturnCode UsunDlaSOLTENOR(DateTime StanNa, Guid id)
        {
            DBWrapper.Sprawozdania.DBOkres dbw = new DBWrapper.Sprawozdania.DBOkres();
            DBWrapper.Sprawozdania.DBSprawozdanie dbs = new DBWrapper.Sprawozdania.DBSprawozdanie();
            DBWrapper.Sprawozdania.DBOkres.ReturnCode result = (DBWrapper.Sprawozdania.DBOkres.ReturnCode)DBWrapper.Sprawozdania.DBOkres.ReturnCode.NoError;
            DBWrapper.Administracja.DBBlokada dbBlokada = new DBWrapper.Administracja.DBBlokada();

            if (dbBlokada.CzyBlokadawOkresie(id) == false)
            {
                // Only the newest period can have its reports removed here. For any other period,
                // IncorrectPeriod is passed on to UsunOkresSOLTENOR, which decides the final code.
                if (CzyMoznausunacOkres(id))
                {

                    result = (DBWrapper.Sprawozdania.DBOkres.ReturnCode)DBWrapper.Sprawozdania.DBOkres.ReturnCode.NoError;

                    // SprawozdaniaWOkresieCalosc returns every report of the period; the progress
                    // bar is started with their count and the flags passed to onProgressStart.
                    DataTable dt = dbs.SprawozdaniaWOkresieCalosc(id);

                    AbstractDomainClass.onProgressStart("Usuwanie sprawozdań", dt.Rows.Count, true,false);
                    int i = 0;
                    foreach (DataRow dr in dt.Rows)
                    {
                        var opis = _ZbudujOpis(dr);
                        // Progress is reported at i before a report is handled and at ++i after
                        // it, so the bar runs from 0 to the row count.
                        AbstractDomainClass.onProgressChanged(i, opis);

                        var spr = Sprawozdanie.PodajKonkretneSprawozdanie(StanNa, (Guid)dr[DBWrapper.NameFactory.sb_Sprawozdanie.ID],
                                                                          (Guid)dr[DBWrapper.NameFactory.sb_Sprawozdanie.TypSprawozdania_slo_ID]);
                        // A report not found with the dictionary as of StanNa is looked up again
                        // with the state one year earlier.
                        if (spr == null)
                        {
                            spr = Sprawozdanie.PodajKonkretneSprawozdanie(StanNa.AddYears(-1), (Guid)dr[DBWrapper.NameFactory.sb_Sprawozdanie.ID],
                                                                          (Guid)dr[DBWrapper.NameFactory.sb_Sprawozdanie.TypSprawozdania_slo_ID]);
                        }

                        spr.CichaZmianaStatusu = true;

                        // The report's lock is removed before the report itself is deleted.
                        ListaBlokad.UsunBlokadeSprawozdania((Guid)dr["spr_ID"]);

                        // Audit text naming the logged-in user and the report; it is passed only
                        // to the first Usun call below.
                        string IsSystem = "Użytkownik '" + ((AclDbElement)DBWrapper.ACL.Manager.Acl.LoggedUser).Name + "' usunął sprawozdanie (wraz z całym okresem) - " + spr.NazwaSzczegolowa;

                        // Each report is deleted twice: once as of StanNa with the audit text,
                        // then as of one year earlier without it.
                        Model.Sprawozdania.Sprawozdanie.Usun(StanNa, (Guid)dr["spr_ID"], (Guid)dr["spr_TypSprawozdania_slo_ID"], IsSystem);
                        Model.Sprawozdania.Sprawozdanie.Usun(StanNa.AddYears(-1), (Guid)dr["spr_ID"], (Guid)dr["spr_TypSprawozdania_slo_ID"]);
                        AbstractDomainClass.onProgressChanged(++i, opis);
                    }
                    AbstractDomainClass.onProgressStop();
                    
                    // Listeners are told the period is deleted as soon as its reports are gone,
                    // before the period row itself is removed below.
                    DomainObjectChangedEventArgs dbargs = new DomainObjectChangedEventArgs();
                    dbargs.ID = id;
                    dbargs.Type = DomainObjectChangedEventArgs.ActionType.deleted;
                    OnOkresChanged(null, dbargs);
                    Notifier.Instance.Notify(NotifyChannels.SprawozdaniaOdswiezDrzewko);
                }
                else
                {
                    result = (DBWrapper.Sprawozdania.DBOkres.ReturnCode)DBWrapper.Sprawozdania.DBOkres.ReturnCode.IncorrectPeriod;
                }

                // UsunOkresSOLTENOR receives the code chosen above and returns the final one; only
                // NoError raises the deleted event and tree refresh again.
                result = dbw.UsunOkresSOLTENOR(id, result);

                if (result == DBWrapper.Sprawozdania.DBOkres.ReturnCode.NoError)
                {
                    DomainObjectChangedEventArgs dbargs = new DomainObjectChangedEventArgs();
                    dbargs.ID = id;
                    dbargs.Type = DomainObjectChangedEventArgs.ActionType.deleted;
                    OnOkresChanged(null, dbargs);
                    Notifier.Instance.Notify(NotifyChannels.SprawozdaniaOdswiezDrzewko);
                }
            }
            else
            {
                MessageBox.Show("Nie można usunąć okresu, ponieważ okres ten posiada blokady na sprawozdaniach. Usuń blokady aby usunąć okres.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }

            return result;
        }

        /// <summary>
        /// Deletes the reports of a period without deleting the period; a report is removed when
        /// its status allows deletion, or always when force is true.
        /// </summary>
        public static bool UsunSprawozdaniaWOkresie(DateTime stanNa, Guid id, bool force)
        {
            DBWrapper.Sprawozdania.DBOkres dbw = new DBWrapper.Sprawozdania.DBOkres();
            DBWrapper.Sprawozdania.DBSprawozdanie dbs = new DBWrapper.Sprawozdania.DBSprawozdanie();
            DBWrapper.Administracja.DBBlokada dbBlokada = new DBWrapper.Administracja.DBBlokada();

            DataTable dt = dbs.SprawozdaniaWOkresieCalosc(id);

            AbstractDomainClass.onProgressStart("Usuwanie sprawozdań", dt.Rows.Count, true, false);
            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                var opis = _ZbudujOpis(dr);
                // The non-short-circuit | always runs the status query, even when force already
                // decides the outcome.
                if (dbs.CzyStatusPozwalaNaUsuniecieSprawozdania((Guid)dr[DBWrapper.NameFactory.sb_Sprawozdanie.ID]) | force)
                {
                    AbstractDomainClass.onProgressChanged(i, opis);

                    Sprawozdanie spr = Sprawozdanie.PodajKonkretneSprawozdanie(stanNa, 
                                                      (Guid)dr[DBWrapper.NameFactory.sb_Sprawozdanie.ID],
                                                      (Guid)dr[DBWrapper.NameFactory.sb_Sprawozdanie.TypSprawozdania_slo_ID]);
                    // The flag is set on the loaded report before its lock is removed and it is
                    // deleted.
                    spr.CichaZmianaStatusu = true;

                    ListaBlokad.UsunBlokadeSprawozdania((Guid)dr["spr_ID"]);

                    string IsSystem = "Użytkownik '" + ((AclDbElement)DBWrapper.ACL.Manager.Acl.LoggedUser).Name + "' usunął sprawozdanie - " + spr.NazwaSzczegolowa;

                    Model.Sprawozdania.Sprawozdanie.Usun(stanNa, (Guid)dr["spr_ID"], (Guid)dr["spr_TypSprawozdania_slo_ID"], IsSystem);
                }
                // Progress advances for every row, including reports that were skipped, so the bar
                // still reaches the row count; the method always returns true.
                AbstractDomainClass.onProgressChanged(++i, opis);
            }
            AbstractDomainClass.onProgressStop();

            return true;
        }
        /// <summary>
        /// True only when idOks is the newest period; if the wrapper returns no newest period, the
        /// nullable comparison is false.
        /// </summary>
        public static bool CzyMoznausunacOkres(Guid idOks)
        {
            DBWrapper.Sprawozdania.DBOkres dbw = new DBWrapper.Sprawozdania.DBOkres();
            Guid? maxID = (Guid?)dbw.PodajGuidOstatniegoOkresu();
            return maxID == idOks;
        }

        /// <summary>
        /// Builds the progress label for one report: the dictionary Kod of its type, followed, each
        /// after two spaces, by the division symbol, chapter symbol, grant dispenser name, task
        /// kind name and aggregated unit name, skipping any column holding DBNull; e.g. kod "K"
        /// with only a division "D" gives "K  D".
        /// </summary>
        private static string _ZbudujOpis(DataRow r)
        {
            string opis = (string)SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)r[DBWrapper.NameFactory.sb_Sprawozdanie.TypSprawozdania_slo_ID]).Kod;
            if (r[DBWrapper.NameFactory.sb_Sprawozdanie.dz_ID] != DBNull.Value)
            {
                opis += "  " + Klasyfikacja.GetInstance().PodajSymbolDzialu((Guid)r[DBWrapper.NameFactory.sb_Sprawozdanie.dz_ID]);
            }
            if (r[DBWrapper.NameFactory.sb_Sprawozdanie.roz_ID] != DBNull.Value)
            {
                opis += "  " + Klasyfikacja.GetInstance().PodajSymbolRozdzialu((Guid)r[DBWrapper.NameFactory.sb_Sprawozdanie.roz_ID]);
            }
            if (r[DBWrapper.NameFactory.sb_Sprawozdanie.DysponentDotacji_jst_ID] != DBNull.Value)
            {
                // A Jednostka is constructed for each row that has a dispenser, just to read its
                // name.
                opis += "  " + (new Jednostka((Guid)r[DBWrapper.NameFactory.sb_Sprawozdanie.DysponentDotacji_jst_ID])).Nazwa;
            }
            if (r["spr_RodzajZadania_slo_ID"] != DBNull.Value)
            {
                opis += "  " + (SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)r["spr_RodzajZadania_slo_ID"])).Nazwa;
            }
            if (r[DBWrapper.NameFactory.sb_Sprawozdanie.AgrJednostki_slo_ID] != DBNull.Value)
            {
                opis += "  " + (SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)r[DBWrapper.NameFactory.sb_Sprawozdanie.AgrJednostki_slo_ID])).Nazwa;
            }

            return opis;
        }

        /// <summary>
        /// Podaje datę ostatniego dnia wskazanego kwartału w danym roku
        /// </summary>
        /// <param name="rok"></param>
        /// <param name="kwartal"></param>
        /// <returns></returns>
        public static DateTime PodajDateOstatniegoDniaKwartalu(int rok, int kwartal)
        {
            Guid okresGuid;
            switch (kwartal)
            {
                case 1:
                    okresGuid = Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "1");
                    break;
                case 2:
                    okresGuid = Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "2");
                    break;
                case 3:
                    okresGuid = Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "3");
                    break;
                case 4:
                    okresGuid = Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "4");
                    break;
                default:
                    throw new Exception("Nieporawna wartość kwartału!");
            }

            return PodajDateOstatniegoDniaOkresuSprawozdawczego(rok, okresGuid);
        }

        /// <summary>
        /// Podaje datę graniczną roku za którą włącznie sprawozdania zaliczamy do danego okresu sprawozdawczego
        /// </summary>
        /// <param name="oks_ID"></param>
        /// <returns></returns>
        public static DateTime PodajDateOstatniegoDniaOkresuSprawozdawczego(Guid oks_ID)
        {
            // GetItem must return at least one row, because Rows[0] is read without a check, and
            // the year and period columns must not hold DBNull.
            DataTable dt = new DBWrapper.Sprawozdania.DBOkres().GetItem(oks_ID);

            int rok = (int)dt.Rows[0][DBWrapper.NameFactory.sb_OkresSprawozdawczy.Rok];
            Guid typOkresu = (Guid)dt.Rows[0][DBWrapper.NameFactory.sb_OkresSprawozdawczy.Okres_slo_ID];

            return PodajDateOstatniegoDniaOkresuSprawozdawczego( rok, typOkresu);
        }

        /// <summary>
        /// Podaje datę graniczną roku za którą włącznie sprawozdania zaliczamy do danego okresu sprawozdawczego
        /// </summary>
        /// <param name="rok"></param>
        /// <param name="okres_slo_ID"></param>
        /// <returns></returns>
        public static DateTime PodajDateOstatniegoDniaOkresuSprawozdawczego(int rok, Guid okres_slo_ID)
        {
            // miesiac stays 0 when the GUID matches no branch, and then DateTime.DaysInMonth
            // throws ArgumentOutOfRangeException, so only the entries listed here are accepted.
            int miesiac=0;
            int dzien=0;

            // "Z1" is tested in a separate if before the chain; since its GUID matches none of the
            // later entries, the chain leaves its month 12 in place.
            if(okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "Z1"))
            {
                miesiac = 12;
            }

            // Entries "1" to "4" of okresyMF map to months 3, 6, 9 and 12, the last month of each
            // quarter.
            if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "1"))
            {
                miesiac = 3;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "2"))
            {
                miesiac = 6;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "3"))
            {
                miesiac = 9;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "4"))
            {
                miesiac = 12;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "M1"))
            {
                miesiac = 1;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "M2"))
            {
                miesiac = 2;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "M4"))
            {
                miesiac = 4;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "M5"))
            {
                miesiac = 5;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "M7"))
            {
                miesiac = 7;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "M8"))
            {
                miesiac = 8;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "M10"))
            {
                miesiac = 10;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "M11"))
            {
                miesiac = 11;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "M12"))
            {
                miesiac = 12;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.miesiace, "1"))
            {
                miesiac = 1;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.miesiace, "2"))
            {
                miesiac = 2;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.miesiace, "3"))
            {
                miesiac = 3;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.miesiace, "4"))
            {
                miesiac = 4;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.miesiace, "5"))
            {
                miesiac = 5;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.miesiace, "6"))
            {
                miesiac = 6;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.miesiace, "7"))
            {
                miesiac = 7;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.miesiace, "8"))
            {
                miesiac = 8;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.miesiace, "9"))
            {
                miesiac = 9;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.miesiace, "10"))
            {
                miesiac = 10;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.miesiace, "11"))
            {
                miesiac = 11;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.miesiace, "12"))
            {
                miesiac = 12;
            }
            //okresy roczne budżetowe
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "P1"))
            {
                miesiac = 1;
            }
            else if (okres_slo_ID == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "P2"))
            {
                miesiac = 6;
            }

            // DaysInMonth accounts for leap years: month 2 gives day 29 in 2024 and 28 in 2023.
            dzien = DateTime.DaysInMonth(rok, miesiac);
            return new DateTime(rok, miesiac, dzien);
        }

        /// <summary>
        /// Asks the wrapper for the period before this one; an empty GUID from the wrapper means
        /// there is none, and null is returned.
        /// </summary>
        public Okres PodajOkresPoprzedni()
        {
            Guid oks_prev = ((DBWrapper.Sprawozdania.DBOkres)dbWrapper).PodajGuidPoprzedniegoOkresu(ID);
            if (oks_prev != Guid.Empty)
                return new Okres(oks_prev);
            else
                return null;

        }

        public Okres PodajOkresPoprzedniegoRoku()
        {
            // Rok and OkresSpr must be set; the same period entry is looked up for the year
            // before, and an empty GUID yields null.
            Guid oks_rokPrev = ((DBWrapper.Sprawozdania.DBOkres)dbWrapper).PodajGuidOkresuRokuPoprzedniego((int)Rok, (Guid)OkresSpr);
            if (oks_rokPrev != Guid.Empty)
                return new Okres(oks_rokPrev);
            else
                return null;
        }
        
        public Okres PodajIVKwartalPoprzedniegoRoku()
        {
            // The okresyMF entry "4" is passed in place of OkresSpr, so the lookup always targets
            // that entry whatever this period is.
            Guid oks_rokPrev = ((DBWrapper.Sprawozdania.DBOkres)dbWrapper).PodajGuidOkresuRokuPoprzedniego((int)Rok
                , SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4"));
            if (oks_rokPrev != Guid.Empty)
                return new Okres(oks_rokPrev);
            else
                return null;
        }
        
        /// <summary>
        /// Finds the period with the same year and kind whose entry is okresyMF "P1"; both a null
        /// and an empty GUID from the wrapper give null.
        /// </summary>
        public Okres PodajOkresPodatkowyA()
        {
            var kod = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "P1");
            var podatkowyA = ((DBWrapper.Sprawozdania.DBOkres)dbWrapper).PodajGuidOkresu((int)Rok, (Guid)TypOkresu, kod);
            if (null != podatkowyA)
            {
                if ((Guid) podatkowyA != Guid.Empty)
                    return new Okres((Guid) podatkowyA);
            }

            return null;
        }

        public static object PodajNajnowszyRok()
        {
            var dbw = new DBWrapper.Sprawozdania.DBOkres();
            return dbw.PodajNajnowszyRok();
        }

        public static object PodajGuidRodzajuOkresu(Guid oks_id)
        {
            var dbw = new DBWrapper.Sprawozdania.DBOkres();
            return dbw.PodajGuidRodzajOkresu(oks_id);
        }

        /// <summary>
        /// Decides whether this quarterly or monthly MF period may be opened by naming the period
        /// or periods that must already exist, then querying for them. Entries with neither the
        /// "Kwartal" attribute nor an "M" code skip all checks and return true.
        /// </summary>
        public bool CzyMoznaZainicjowacOkresKwartalny()
        {
            int selectedRok = (int)Rok;
            int selectedRokOrg = (int)Rok;
            Guid selectedKwartalGuid = Guid.Empty;
            Guid? selectedKwartalGuid2 = null;
            int iSelectedKwartalOrMiesiac = 0;


            PozycjaSlownika pozycjaSelectedOkresSpr = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)OkresSpr);
            // For codes starting with "M" the numeric rest is parsed, e.g. "M11" gives 11; a
            // failed parse leaves 0, which is then treated like a quarter entry.
            if (pozycjaSelectedOkresSpr.Kod.ToString().StartsWith("M"))
            {
                Int32.TryParse(pozycjaSelectedOkresSpr.Kod.ToString().Substring(1), out iSelectedKwartalOrMiesiac);
            }

            int iSelectedKwartal = 0;
            if (SlownikHelper.GetInstance(StanSlownikaNaDzien).SprawdzAtrybutPozycjiSlownika(pozycjaSelectedOkresSpr, "Kwartal") || iSelectedKwartalOrMiesiac > 0)
            {
                if (iSelectedKwartalOrMiesiac == 0)
                {
                    // Quarter entries must carry numeric codes. Quarter 1 needs "4" of the year
                    // before or "M1" of the same year; 2 needs "1"; 3 needs "2"; 4 needs "M11" or
                    // "M12". E.g. Rok 2024 quarter 1 checks "4" in 2023, then "M1" in 2024.
                    iSelectedKwartal = Convert.ToInt32(pozycjaSelectedOkresSpr.Kod);
                    if (iSelectedKwartal == 1)
                    {
                        selectedRok--;
                        selectedKwartalGuid = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4");
                        selectedKwartalGuid2 = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "M1");
                    }
                    else if (iSelectedKwartal == 2)
                    {
                        selectedKwartalGuid = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "1");
                    }
                    else if (iSelectedKwartal == 3)
                    {
                        selectedKwartalGuid = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "2");
                    }
                    else if (iSelectedKwartal == 4)
                    {
                        selectedKwartalGuid = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "M11");
                        selectedKwartalGuid2 = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "M12");
                    }
                }
                else
                {
                    // For month codes, iSelectedKwartal takes the month number: M1 needs "4" of
                    // the year before or "1" of the same year, M11 needs "3", M12 needs "M11" or
                    // "4"; any other month leaves selectedKwartalGuid empty.
                    Int32.TryParse(pozycjaSelectedOkresSpr.Kod.ToString().Substring(1), out iSelectedKwartal);
                    if (iSelectedKwartal == 1)
                    {
                        selectedRok--;
                        selectedKwartalGuid = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4");
                        selectedKwartalGuid2 = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "1");
                    }
                    else if (iSelectedKwartal == 11)
                    {
                        selectedKwartalGuid = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "3");
                    }
                    else if (iSelectedKwartal == 12)
                    {
                        selectedKwartalGuid = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "M11");
                        selectedKwartalGuid2 = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4");
                    }
                }

                // When any OkresMF period exists, the answer depends only on the existence checks;
                // the first candidate is searched in selectedRok, which may have been moved to the
                // year before, the second always in the original year.
                Guid selectedRodzajOkresu = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF");
                //sprawdzam czy istnieje kwartał
                if (((DBWrapper.Sprawozdania.DBOkres)dbWrapper).CzyKwartalIstnieje(selectedRodzajOkresu))
                {
                    //sprawdzam czy istnieje wybrany okres sprawozdawczy
                    if (((DBWrapper.Sprawozdania.DBOkres)dbWrapper).CzyIstniejeOkres(selectedRok, selectedKwartalGuid, selectedRodzajOkresu, Guid.Empty))
                    {
                        return true;
                    }
                    else
                    {
                        return selectedKwartalGuid2 != null && ((DBWrapper.Sprawozdania.DBOkres)dbWrapper).CzyIstniejeOkres(selectedRokOrg, (Guid)selectedKwartalGuid2, selectedRodzajOkresu, Guid.Empty);
                    }
                }
                else
                {
                    // The first period of a database follows none.
                    if (((DBWrapper.Sprawozdania.DBOkres)dbWrapper).PodajIloscOkresow() == 0)
                        return true;
                    //pobieram ostatni okres sprawozdawczy
                    Guid typyOkresu = (Guid)((DBWrapper.Sprawozdania.DBOkres)dbWrapper).PodajGuidSloOstatniegoOkresu();
                    // Without OkresMF periods, the newest period decides: if it is of kind
                    // "Miesiac", its numeric code must be one of the two months listed for the
                    // selected quarter, else the existence checks apply; any other kind falls
                    // through to true.
                    Guid rodzajOkresu = (Guid)((DBWrapper.Sprawozdania.DBOkres)dbWrapper).PodajGuidTypuOstatniegoOkresu();

                    if (rodzajOkresu == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "Miesiac"))
                    {
                        int iOstatniOkres = Convert.ToInt32(SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(typyOkresu).Kod);

                        // For month codes iSelectedKwartal holds the month, so M1 uses the
                        // quarter-1 pair and M11 or M12 match no pair and go straight to the
                        // existence checks.
                        if (iSelectedKwartal == 1)
                        {
                            if (iOstatniOkres == 1 || iOstatniOkres == 2)
                            {
                                return true;
                            }
                        }
                        else if (iSelectedKwartal == 2)
                        {
                            if (iOstatniOkres == 4 || iOstatniOkres == 5)
                            {
                                return true;
                            }
                        }
                        else if (iSelectedKwartal == 3)
                        {
                            if (iOstatniOkres == 7 || iOstatniOkres == 8)
                            {
                                return true;
                            }
                        }
                        else if (iSelectedKwartal == 4 || iSelectedKwartal == 5)
                        {
                            if (iOstatniOkres == 10 || iOstatniOkres == 11)
                            {
                                return true;
                            }
                        }

                        Guid rodzajOkresuKW = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF");
                        //sprawdzam czy istnieje wybrany okres sprawozdawczy
                        if (((DBWrapper.Sprawozdania.DBOkres)dbWrapper).CzyIstniejeOkres(selectedRok, selectedKwartalGuid, rodzajOkresuKW, Guid.Empty))
                        {
                            return true;
                        }
                        else
                        {
                            return selectedKwartalGuid2 != null && ((DBWrapper.Sprawozdania.DBOkres)dbWrapper).CzyIstniejeOkres(selectedRokOrg, (Guid)selectedKwartalGuid2, rodzajOkresuKW, Guid.Empty);
                        }

                    }
                }
            }

            return true;

        }

        /// <summary>
        /// Refuses a period whose time has not come yet, judged against the time from Komunikacja
        /// when PobierzCzas succeeds and the local clock otherwise; a refusal adds an error to
        /// ErrorList and returns false.
        /// </summary>
        public bool CzyMoznaZainicjowacOkresKwartalnyWedlugDatyBiezacej()
        {
            DateTime? dataBiezaca = null;


            DateTime dbNow;
            if (Komunikacja.Komunikacja.Instance.KomunikacjaMng.PobierzCzas(out dbNow))
                dataBiezaca = dbNow;
            else
                dataBiezaca = DateTime.Now;
            bool czyZBiezacegoRoku = true;
            int ostatniRokZawartosci = ((DBWrapper.Sprawozdania.DBOkres)dbWrapper).PodajRokOstatniegoOkresu();
            int iSelectedKwartalOrMiesiac = 0;
            PozycjaSlownika pozycjaSelectedOkresSpr = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)OkresSpr);
            int iSelectedKwartal = 0;
            // A "Kwartal" entry must have a numeric code; any other entry must have a
            // one-character prefix followed by a number, e.g. "M12" gives 12.
            if (SlownikHelper.GetInstance(StanSlownikaNaDzien).SprawdzAtrybutPozycjiSlownika(pozycjaSelectedOkresSpr, "Kwartal")) // sprawdzenie czy to kwartał
            {
                iSelectedKwartal = Convert.ToInt32(pozycjaSelectedOkresSpr.Kod);
            }
            else
            {
                iSelectedKwartalOrMiesiac = Convert.ToInt32((pozycjaSelectedOkresSpr.Kod.ToString()).Substring(1)); // miesiąc
            }
            // The date gates are turned off only when the newest stored period's year is behind
            // the current year and Rok is not the year right after it; e.g. now 2025, newest 2023:
            // Rok 2024 keeps the gates, Rok 2023 drops them.
            if (ostatniRokZawartosci < dataBiezaca.Value.Year)
            {
                if (((int)Rok - ostatniRokZawartosci) != 1)
                {
                    czyZBiezacegoRoku = false;
                }

            }

            // Quarters 1 to 3 open from the month after the quarter ends (months 4, 7, 10);
            // quarter 4 only once the current year is past Rok. Quarter 2 checked in month 6 is
            // refused.
            if (iSelectedKwartalOrMiesiac == 0)// kwartał
            {
                if (iSelectedKwartal == 1 && czyZBiezacegoRoku && dataBiezaca.Value.Month < 4)
                {
                    ErrorList.Add(new Error("Ten kwartał będzie można zainicjować od 01.04", ErrorTypes.Error, "OkresSpr"));
                    return false;
                }
                else if (iSelectedKwartal == 2 && czyZBiezacegoRoku && dataBiezaca.Value.Month < 7)
                {
                    ErrorList.Add(new Error("Ten kwartał będzie można zainicjować od 01.07", ErrorTypes.Error, "OkresSpr"));
                    return false;
                }
                else if (iSelectedKwartal == 3 && czyZBiezacegoRoku && dataBiezaca.Value.Month < 10)
                {
                    ErrorList.Add(new Error("Ten kwartał będzie można zainicjować od 01.10", ErrorTypes.Error, "OkresSpr"));
                    return false;
                }
                else if (iSelectedKwartal == 4 && czyZBiezacegoRoku && dataBiezaca.Value.Year <= (int)Rok)
                {
                    ErrorList.Add(new Error("Ten kwartał będzie można zainicjować od 01.01 następnego roku", ErrorTypes.Error, "OkresSpr"));
                    return false;
                }
            }
            else //miesiąc
            {
                // Only months 1, 11 and 12 have date gates here; every other month code passes.
                if (iSelectedKwartalOrMiesiac == 1 && czyZBiezacegoRoku && dataBiezaca.Value.Month < 2)
                {
                    ErrorList.Add(new Error("Ten miesiąc będzie można zainicjować od 01.02", ErrorTypes.Error, "OkresSpr"));
                    return false;
                }
                else if (iSelectedKwartalOrMiesiac == 11 && czyZBiezacegoRoku && dataBiezaca.Value.Month < 12)
                {
                    ErrorList.Add(new Error("Ten miesiąc będzie można zainicjować od 01.12", ErrorTypes.Error, "OkresSpr"));
                    return false;
                }
                else if (iSelectedKwartalOrMiesiac == 12 && czyZBiezacegoRoku && dataBiezaca.Value.Year <= (int)Rok)
                {
                    ErrorList.Add(new Error("Ten miesiąc będzie można zainicjować od 01.01 następnego roku", ErrorTypes.Error, "OkresSpr"));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Allows a month only when the matching quarterly period already exists, or when the month
        /// directly follows the only stored monthly period; with no periods at all it returns true.
        /// </summary>
        public bool CzyMoznaZainicjowacOkresMiesieczny()
        {
            int selectedRok = (int)Rok;
            int selectedRokOrg = (int)Rok;
            Guid selectedKwartalGuid;
            object selectedKwartalGuid2 = null;

            // The first period of a database follows none.
            if (((DBWrapper.Sprawozdania.DBOkres)dbWrapper).PodajIloscOkresow() == 0)
                return true;
            Guid typyOkresu = (Guid)((DBWrapper.Sprawozdania.DBOkres)dbWrapper).PodajGuidSloOstatniegoOkresu();
            Guid rodzajOkresu = (Guid)((DBWrapper.Sprawozdania.DBOkres)dbWrapper).PodajGuidTypuOstatniegoOkresu();

            PozycjaSlownika pozycjaSelectedOkresSpr = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)OkresSpr);
            int iSelectedMiesiac;
            // A "Miesiac" kind has numeric codes; any other kind is read as a prefix plus number,
            // e.g. "M4" gives 4.
            if ((Guid)TypOkresu == SlownikHelper.GetInstance(StanSlownikaNaDzien)
                .PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "Miesiac"))
            {
                iSelectedMiesiac = Convert.ToInt32(pozycjaSelectedOkresSpr.Kod);
            }
            else
            {
                iSelectedMiesiac = Convert.ToInt32((pozycjaSelectedOkresSpr.Kod.ToString()).Substring(1));
            }
            // Shortcut when exactly one period exists and it is monthly: the selected month must
            // be exactly one after it, e.g. stored 3 and selected 4.
            if (((DBWrapper.Sprawozdania.DBOkres)dbWrapper).PodajIloscOkresow() == 1)
            {
                if(rodzajOkresu==SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "Miesiac"))
                {
                    int iOstatniOkres = Convert.ToInt32(SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(typyOkresu).Kod);
                    if (iSelectedMiesiac - iOstatniOkres == 1)
                    {
                        return true;
                    }
                }
            }

            // Months 1 and 2 need "4" of the year before or "M1" of Rok; 4 and 5 need "1"; 7 and 8
            // need "2"; every other month, including 3, 6, 9 and 12, needs "3". E.g. month 8 needs
            // entry "2" in Rok.
            if (iSelectedMiesiac == 1 || iSelectedMiesiac == 2)
            {
                selectedRok--;
                selectedKwartalGuid = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4");
                selectedKwartalGuid2 = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "M1");
            }
            else if (iSelectedMiesiac == 4 || iSelectedMiesiac==5)
            {
                selectedKwartalGuid = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "1");
            }
            else if (iSelectedMiesiac == 7 || iSelectedMiesiac==8)
            {
                selectedKwartalGuid = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "2");
            }
            else
            {
                selectedKwartalGuid = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "3");
            }

            Guid selectedRodzajOkresu = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF");
            //sprawdzam czy istnieje wybrany okres sprawozdawczy
            if (((DBWrapper.Sprawozdania.DBOkres)dbWrapper).CzyIstniejeOkres(selectedRok, selectedKwartalGuid, selectedRodzajOkresu, Guid.Empty))
            {
                return true;
            }
            else
            {
                // When the first candidate is missing and a second exists, the second lookup's
                // result is returned as is.
                if (selectedKwartalGuid2 != null)
                {
                    return ((DBWrapper.Sprawozdania.DBOkres)dbWrapper).CzyIstniejeOkres(selectedRokOrg, (Guid)selectedKwartalGuid2, selectedRodzajOkresu, Guid.Empty);
                }
            }


            ErrorList.Add(new Error("Ten okres miesięczny będzie można zainicjować dopiero po inicjalizacji odpowiedniego okresu kwartalnego!", ErrorTypes.Error, "OkresSpr"));
            return false;
        }

        /// <summary>
        /// Date gate for monthly periods using only the local clock: with no periods it returns
        /// true, and the same one-period adjacency shortcut applies. A refused month gets an error
        /// in ErrorList and false.
        /// </summary>
        public bool CzyMoznaZainicjowacOkresMiesiecznyWedlugDatyBiezacej()
        {
            bool czyZBiezacegoRoku = true;
            DateTime dataBiezaca = DateTime.Now;
            // The first period of a database follows none.
            if (((DBWrapper.Sprawozdania.DBOkres)dbWrapper).PodajIloscOkresow() == 0)
                return true;
            Guid typyOkresu = (Guid)((DBWrapper.Sprawozdania.DBOkres)dbWrapper).PodajGuidSloOstatniegoOkresu();
            Guid rodzajOkresu = (Guid)((DBWrapper.Sprawozdania.DBOkres)dbWrapper).PodajGuidTypuOstatniegoOkresu();
            int ostatniRokZawartosci = ((DBWrapper.Sprawozdania.DBOkres)dbWrapper).PodajRokOstatniegoOkresu();
            PozycjaSlownika pozycjaSelectedOkresSpr = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)OkresSpr);
            int iSelectedMiesiac;
            if ((Guid)TypOkresu == SlownikHelper.GetInstance(StanSlownikaNaDzien)
                .PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "Miesiac"))
            {
                iSelectedMiesiac = Convert.ToInt32(pozycjaSelectedOkresSpr.Kod);
            }
            else
            {
                iSelectedMiesiac = Convert.ToInt32((pozycjaSelectedOkresSpr.Kod.ToString()).Substring(1));
            }
            // Same rule as in the quarterly date check for dropping the gates when Rok is behind
            // the current year.
            if (ostatniRokZawartosci < DateTime.Now.Year)
            {
                if (((int)Rok - ostatniRokZawartosci) != 1)
                {
                    czyZBiezacegoRoku = false;
                }

            }

            if (((DBWrapper.Sprawozdania.DBOkres)dbWrapper).PodajIloscOkresow() == 1)
            {
                if (rodzajOkresu == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "Miesiac"))
                {
                    int iOstatniOkres = Convert.ToInt32(SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(typyOkresu).Kod);
                    if (iSelectedMiesiac - iOstatniOkres == 1)
                    {
                        return true;
                    }
                }
            }

            // Months 1, 2, 4, 5, 7, 8, 10 and 11 open from the following calendar month, e.g.
            // month 5 not before month 6; months 3, 6, 9 and 12 have no gate and pass.
            if (iSelectedMiesiac == 1 || iSelectedMiesiac == 2)
            {
                if (czyZBiezacegoRoku)
                {
                    if (iSelectedMiesiac == 1 && dataBiezaca.Month < 2)
                    {
                        ErrorList.Add(new Error("Ten miesiąc będzie można zainicjować od 01.02", ErrorTypes.Error, "OkresSpr"));
                        return false;
                    }
                    else if (iSelectedMiesiac == 2 && dataBiezaca.Month < 3)
                    {
                        ErrorList.Add(new Error("Ten miesiąc będzie można zainicjować od 01.03", ErrorTypes.Error, "OkresSpr"));
                        return false;
                    }
                }

            }
            else if (iSelectedMiesiac == 4 || iSelectedMiesiac == 5)
            {
                if (czyZBiezacegoRoku)
                {
                    if (iSelectedMiesiac == 4 && dataBiezaca.Month < 5)
                    {
                        ErrorList.Add(new Error("Ten miesiąc będzie można zainicjować od 01.05", ErrorTypes.Error, "OkresSpr"));
                        return false;
                    }
                    else if (iSelectedMiesiac == 5 && dataBiezaca.Month < 6)
                    {
                        ErrorList.Add(new Error("Ten miesiąc będzie można zainicjować od 01.06", ErrorTypes.Error, "OkresSpr"));
                        return false;
                    }
                }
            }
            else if (iSelectedMiesiac == 7 || iSelectedMiesiac == 8)
            {
                if (czyZBiezacegoRoku)
                {
                    if (iSelectedMiesiac == 7 && dataBiezaca.Month < 8)
                    {
                        ErrorList.Add(new Error("Ten miesiąc będzie można zainicjować od 01.08", ErrorTypes.Error, "OkresSpr"));
                        return false;
                    }
                    else if (iSelectedMiesiac == 8 && dataBiezaca.Month < 9)
                    {
                        ErrorList.Add(new Error("Ten miesiąc będzie można zainicjować od 01.09", ErrorTypes.Error, "OkresSpr"));
                        return false;
                    }
                }
            }
            else
            {
                if (czyZBiezacegoRoku)
                {
                    if (iSelectedMiesiac == 10 && dataBiezaca.Month < 11)
                    {
                        ErrorList.Add(new Error("Ten miesiąc będzie można zainicjować od 01.11", ErrorTypes.Error, "OkresSpr"));
                        return false;
                    }
                    else if (iSelectedMiesiac == 11 && dataBiezaca.Month < 12)
                    {
                        ErrorList.Add(new Error("Ten miesiąc będzie można zainicjować od 01.12", ErrorTypes.Error, "OkresSpr"));
                        return false;
                    }
                }
            }

            Guid selectedRodzajOkresu = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF");
            return true;
        }

        public void PobierzXml(XmlWriter xml)
        {
            try
            {
                // Writing is delegated to SerializatorOkres, which serialises this instance into
                // the given writer.
                SerializatorOkres.ZapiszXmlZObiektu(this, xml);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public void WczytajZXml(XmlReader xml, int WersjaSkladnika)
        {
            try
            {
                // SerializatorOkres fills this instance from the reader.
                SerializatorOkres.ZaladujObiektZXmla(this, xml);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public string PobierzNazwe()
        {
            // Display name built from the dictionary Nazwa of OkresSpr and the year, e.g. "Okres
            // sprawozdawczy Nazwa 2024"; OkresSpr must be set.
            return "Okres sprawozdawczy " + Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)OkresSpr).Nazwa + " " +
            Rok.ToString();
        }

        public string PobierzNazweKlasy()
        {
            // Delegates to ToString.
            return ToString();
        }

        public object Przetworz(PrzetworzInfo info)
        {
            // Saves the period only when no row with this ID exists yet, so an already stored
            // period is left as it is; the result is always null.
            if (!new DBWrapper.Sprawozdania.DBOkres().CzyOkresIstniejeGuid(ID))
            {
                ZapiszDane();
            }
            return null;
        }

        public int PobierzWersje()
        {
            return 68;
        }

        /// <summary>
        /// Plain flag kept in _zaladowanyZXml; it is set by callers of this component.
        /// </summary>
        public bool ZbudowanyZXmlWSkrzynce
        {
            get
            {
                return _zaladowanyZXml;
            }
            set
            {
                _zaladowanyZXml = value;
            }
        }

        public bool DostepnyPodglad
        {
            get
            {
                // Preview is never offered for this component.
                return false;
            }
        }
    }
}
