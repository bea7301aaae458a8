/*
 * Holds one planning-document layout for a unit, year, system level and layout type. It consists
 * of a header row plus one detail row per supercategory and attachment, whose WypelnianeKolumny
 * bitmask records which dictionary columns are selected. Constructors load or create the header,
 * then Inicjalizuj reads the year's dictionaries and pattern tables, and PobierzDaneZal loads the
 * detail rows with a snapshot of them. Setters, wizards, SkopiujUklad and PoprawZaznaczenieKolumn
 * edit the masks; WeryfikujDane runs year-gated rule sets that gather messages in ErrorList and
 * mark rows; ZapiszDoBazy writes header and details and retakes the snapshot. Static helpers look
 * up layouts or copy 'Projekty' layouts into 'Uchwaly' ones, and XML methods export and import a
 * layout.
 */
using System;
using System.Linq;
using System.Text;
using Model.Common;
using System.Data;
using System.Data.Entity;
using System.Windows.Forms;
using Model.Administracja;
using DBWrapper.Uchwaly;
using DBWrapper.Administracja;
using Velletec.Library.DbWrapper;
using DBWrapper;

namespace Model.Uchwaly
{
    public class UkladDokumentowPlanistycznych : Element
    {
        #region fields

        /// <summary>
        /// Working detail rows of this layout, one per supercategory/attachment pair, each with a
        /// WypelnianeKolumny bitmask of selected column bits. Every reload replaces this instance,
        /// so nothing should keep a reference to it across a reload.
        /// </summary>
        DataTable _szczegolowoscZalacznikowDataTable;
        /// <summary>
        /// Copy of the detail table as last loaded or saved. The validators search it to tell rows
        /// that already existed from new ones, and to compare old and new bitmasks.
        /// </summary>
        DataTable _szczegolowoscZalacznikowDataTablePrzedMod;
        /// <summary>
        /// View over the working table sorted by Nadkategoria_slo_ID, then Zalacznik_slo_ID, so
        /// FindRows takes a two-element key in that order. It is rebuilt together with the table on
        /// every reload.
        /// </summary>
        DataView _szczegolowoscZalacznikowDataView;

        DataView _sloZaznaczoneJednostki;

        /// <summary>
        /// Copy of the column dictionary. Each row carries a WartoscBitowa bit, a Kod, a Nazwa and
        /// the 'zaznacz' flag that the ZaznaczonyZalacznik setter rewrites.
        /// </summary>
        DataTable _kolumnyDataTable;
        /// <summary>
        /// Shows only dictionary columns whose 'zaznacz' flag is true, so after a single attachment
        /// is picked it lists the columns that attachment's dictionary entry allows.
        /// </summary>
        DataView _kolumnyDataView;

        /// <summary>
        /// Primary keys of the detail rows picked in the UI; every member that reads this array
        /// uses only its first element.
        /// </summary>
        Guid[] _zaznaczonyZalacznik;

        /// <summary>
        /// Requirement dictionaries used before 2019, looked up by attachment bit. In them Atrybut
        /// is read as the required column mask and Atrybut2 as the allowed (optional) mask.
        /// </summary>
        DataTable _dtWymaglanoscPelna;
        DataTable _dtWymaglanoscNiePelna;

        /// <summary>
        /// Pattern tables used from 2019 on, holding WymaganeKolumny, DopuszczalneKolumny and
        /// DostepneKolumny masks per supercategory and attachment; the full-detail table is used
        /// when UchwalyPelnaSzczegolowosc is true.
        /// </summary>
        DataTable _dSzczegolowoscZalacznikowWzorPelna;
        DataTable _dSzczegolowoscZalacznikowWzorNiePelna;
        

        /// <summary>
        /// Supercategory IDs resolved in Inicjalizuj from the dictionary codes 'uchwaly',
        /// 'zarzadzenia' and 'planyFinansowe'; the validators compare row supercategories with
        /// them.
        /// </summary>
        Guid _nadkategoriaUchwalyGuid;
        Guid _nadkategoriaZarzadzeniaGuid;
        Guid _nadkategoriaPlanyFinansoweGuid;

        /// <summary>
        /// When true, WeryfikujDane skips the closed-document check and every year-gated rule set,
        /// leaving only the copy and duplicate checks. The detail-flag setter's closed-document
        /// guard is skipped too.
        /// </summary>
        bool _weakvalidation;
        DataView _sloTypyUkladu;

        /// <summary>
        /// Wizard collection, created on first read by the Kreatory getter and filled by
        /// Inicjalizuj.
        /// </summary>
        KoleckcjaKreatorow _kreatory;
        /// <summary>
        /// True only while SkopiujUklad runs. During that time WeryfikujDane returns false, and the
        /// UchwalyPelnaSzczegolowosc setter keeps GrupyWPlanachFinansowych instead of resetting it.
        /// </summary>
        private bool _trwaKopiowanie;

        #endregion

        #region TworzenieKons
        /// <summary>
        /// Loads the layout stored for the given unit, year, system level and document type. When
        /// none is stored, it prepares a new unsaved row with defaults and these keys instead.
        /// </summary>
        public UkladDokumentowPlanistycznych(Guid jstConstID, int rok, Guid poziom, Guid typdokumentu)
            : base(DBWrapper.ACL.Administracja_UkladDokumentuPlanistycznego.Domain)
        {
           // The wrapper must exist before the two queries below, which both go through it.
           dbWrapper = new DBUkladDokumentowPlanistycznych();

           // One parameter collection is reused. The type lookup sees rokOd and typdokumentu, and
           // the layout query receives those plus the three parameters added after it.
           SimpleParameterCollection sc = new SimpleParameterCollection();
           sc.Add("rokOd", rok);
           sc.Add("typdokumentu", typdokumentu);
           // Maps the document type to the layout type valid for rok. The cast requires the call
           // to return a Guid, so a document type with no layout type for that year throws here.
           Guid typukladu = (Guid)((DBUkladDokumentowPlanistycznych)dbWrapper).PodajTypUkladuNaPodstawieTypuDokumentu(sc);

            sc.Add("jstConstID", jstConstID);
            sc.Add("poziom", poziom);
            sc.Add("typukladu", typukladu);
            
            // The 'PodajUkladDlaJst' query selects by unit, year, level and layout type; zero rows
            // means no saved layout exists for these keys.
            _sourceDataTable = dbWrapper.GetExtendedTable(sc,"PodajUkladDlaJst");

            if (_sourceDataTable.Rows.Count == 0)
            {

                //utworz wiersz z ustawieniami ktore nie moga byc nullem
                Row = _sourceDataTable.NewRow();

                // NewRow gives a row that is not added to the table. An empty ID is replaced,
                // because detail rows link to the layout through this ID.
                if (ID == Guid.Empty)
                    ID = Guid.NewGuid();

                // Defaults come first so the four assignments after them are not overwritten.
                // UstawWartosciDomyslne sets DataOd to today, and the RokOd assignment then moves
                // it to 1 January of rok.
                UstawWartosciDomyslne();

                Poziom = poziom;
                TypUkladu = typukladu;
                jstConstId = jstConstID;
                RokOd = rok;
            }
            else
            {

                // A stored layout is taken from the first returned row.
                Row = _sourceDataTable.Rows[0];
            }

            // Runs for loaded rows as well and moves DataOd to 1 January of rok. RokOd is
            // DataOd.Year, so Inicjalizuj and PobierzDaneZal then work with this year.
            RokOd = rok;

            // Order matters here. Inicjalizuj reads RokOd and TypUkladu from Row, and
            // PobierzDaneZal needs the ID, the year and the detail flag.
            Inicjalizuj();

            PobierzDaneZal();
        }

        /// <summary>
        /// Loads a stored layout by ID through the base class, passing the ACL domain, then builds
        /// dictionaries and detail rows as the key-based constructor does.
        /// </summary>
        public UkladDokumentowPlanistycznych(Guid id) : base(id, new DBUkladDokumentowPlanistycznych(), DBWrapper.ACL.Administracja_UkladDokumentuPlanistycznego.Domain)
        {
            Inicjalizuj();
            PobierzDaneZal();
        }

        /// <summary>
        /// Same steps as the ID constructor, except that the base class receives no ACL domain.
        /// </summary>
        public UkladDokumentowPlanistycznych(Guid id, bool import) : base(id, new DBUkladDokumentowPlanistycznych())
        {
            Inicjalizuj();
            PobierzDaneZal();
        }

        /// <summary>
        /// Builds the year-dependent state: requirement dictionaries and pattern tables,
        /// supercategory IDs, the layout-type view, the column dictionary and, from 2021, the
        /// wizards. Row must already hold DataOd, since each dated lookup uses 1 January of RokOd.
        /// </summary>
        private void Inicjalizuj()
        {
            WymusZapytanieOZapis = true;

            StanSlownikaNaDzien = new DateTime(RokOd, 1, 1);

            SlownikHelper slow_help = SlownikHelper.GetInstance(StanSlownikaNaDzien);

            // Both requirement dictionaries are loaded whatever the detail level is;
            // podajWymagalnoscDlaKategorii chooses between them per call.
            _dtWymaglanoscPelna = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajKopieSlownika(SlownikHelper.Kod.wymagalnoscKolumnWPelnejSzczegolowosci);
            _dtWymaglanoscNiePelna = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajKopieSlownika(SlownikHelper.Kod.wymagalnoscKolumnWNiepelnejSzczegolowosci);

            // The DBSzczegolowoscZalacznikowWzor loader is called with true for the full-detail
            // pattern and false for the partial-detail one; podajTabeleWzoruKonfiguracji later
            // picks one by UchwalyPelnaSzczegolowosc.
            _dSzczegolowoscZalacznikowWzorPelna = new DBSzczegolowoscZalacznikowWzor().PodajTabele(true);
            _dSzczegolowoscZalacznikowWzorNiePelna = new DBSzczegolowoscZalacznikowWzor().PodajTabele(false);

            _nadkategoriaUchwalyGuid = slow_help.PodajGuidPozycjiSlownika(SlownikHelper.Kod.nadkategorieDokumentuPlanistycznego, "uchwaly");
            _nadkategoriaZarzadzeniaGuid = slow_help.PodajGuidPozycjiSlownika(SlownikHelper.Kod.nadkategorieDokumentuPlanistycznego, "zarzadzenia");
            _nadkategoriaPlanyFinansoweGuid = slow_help.PodajGuidPozycjiSlownika(SlownikHelper.Kod.nadkategorieDokumentuPlanistycznego, "planyFinansowe");

            _sloTypyUkladu = new DataView(new DBSlownik().PodajPozycjeSlownikaDlaDanegoMetaSlownika( slow_help.PodajGiudDlaMetaslownika(SlownikHelper.Kod.typyUkladowDokumentowPlanistycznych)));

            // Units selected in the jstSelector singleton, read once here; later selection changes
            // are not reflected.
            _sloZaznaczoneJednostki = jstSelector.GetInstance().PodajZaznaczone();

            // Starts filtered to 'zaznacz = true'. The ZaznaczonyZalacznik setter rewrites these
            // flags to list the columns of the picked attachment.
            _kolumnyDataTable = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajKopieSlownika(SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych);
            _kolumnyDataView = new DataView(_kolumnyDataTable);
            _kolumnyDataView.RowFilter = "zaznacz = true";

            // These two lookups use the undated dictionary instance, unlike the lookups above,
            // which are dated to the layout's year.
            var Projekty = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyUkladowDokumentowPlanistycznych, "Projekty");
            var Uchwaly = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyUkladowDokumentowPlanistycznych, "Uchwaly");

            // Wizards exist only from 2021 on and only when a layout type is set. 'Projekty'
            // layouts get PobierzUkladPoprzRokuProjektow, every typed layout gets
            // PobierzUkladPoprzRokuUchwal, and 'Uchwaly' layouts also get
            // PobierzUkladBiezRokuProjektow.
            if (RokOd >= 2021)
            {
                if (TypUkladu != DBNull.Value)
                {
                    if ((Guid)TypUkladu == Projekty)
                    {
                        var kreator = new Kreatory.PobierzUkladPoprzRokuProjektow(this);
                        kreator.Uprawnienie = EdytowanieVerb; //to samo jak normalnego Save()
                        Kreatory.Add(kreator);
                    }
                    var kreator2 = new Kreatory.PobierzUkladPoprzRokuUchwal(this);
                    kreator2.Uprawnienie = EdytowanieVerb;//to samo jak normalnego Save()
                    Kreatory.Add(kreator2);

                    if ((Guid)TypUkladu == Uchwaly)
                    {
                        var kreator = new Kreatory.PobierzUkladBiezRokuProjektow (this);
                        kreator.Uprawnienie = EdytowanieVerb;//to samo jak normalnego Save()
                        Kreatory.Add(kreator);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the source-level project layout into a new layout at the target level. It does
        /// this only when nothing is stored for the target level with this unit and year, with
        /// typDokPlanistycznego passed as the 'typukladu' parameter.
        /// </summary>
        public static void SkopiujUkladZProjektowDoUchwal(Guid poziomSystemuZrodlowy, Guid poziomSystemuDocelowy, Guid jstConstID,int rok,Guid typDokPlanistycznego)
        {
            SimpleParameterCollection sc = new SimpleParameterCollection();
            sc.Add("jstConstID", jstConstID);
            sc.Add("rokOd", rok);
            sc.Add("poziom", poziomSystemuDocelowy);
            sc.Add("typukladu", typDokPlanistycznego);

            //Sprawdzam czy uklad jest wjuz w bazie
            if (new DBUkladDokumentowPlanistycznych().GetExtendedTable(sc,"PodajUkladDlaJst").Rows.Count == 0)
            {
                // The EF copy returns at once unless typDokPlanistycznego is the 'Uchwala'
                // document type.
                SkopiujUkladZProjektowDoUchwal_EF(poziomSystemuZrodlowy, poziomSystemuDocelowy, jstConstID, rok, typDokPlanistycznego);
            }
        }

        /// <summary>
        /// Creates the 'Uchwaly' layout at the target level from the 'Projekt' layout at the source
        /// level, writing header and attachment rows in one SaveChanges. It does nothing unless
        /// typDokPlanistycznego is 'Uchwala', the source exists and the target does not.
        /// </summary>
        private static void SkopiujUkladZProjektowDoUchwal_EF(Guid poziomSystemuZrodlowy, Guid poziomSystemuDocelowy, Guid jstConstID, int rok, Guid typDokPlanistycznego)
        {
            Guid typDokumentuProjekt = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "Projekt");
            Guid typDokumentuUchwala = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "Uchwala");
            Guid typUkladuUchwaly = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyUkladowDokumentowPlanistycznych, "Uchwaly");

            if (typDokPlanistycznego != typDokumentuUchwala)
                return;
            // pobierzUklad_EF reads through its own no-tracking contexts, so this context tracks
            // only the entities added below.
            using (var entities = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
            {
                var ukladProjektowEF = pobierzUklad_EF(poziomSystemuZrodlowy, jstConstID, rok, typDokumentuProjekt);

                var ukladUchwalEF = pobierzUklad_EF(poziomSystemuDocelowy, jstConstID, rok, typDokumentuUchwala);
                // The copy happens only when there is a source to copy from and no target to
                // overwrite.
                if (ukladProjektowEF != null && ukladUchwalEF == null)
                {
                    //Tworzę nową konfigurację dla tego typu układu

                    var nowyUkladEf = new Model.EF.UkladDokumentowPlanistycznych()
                    {
                        ID = Guid.NewGuid(),
                        UchwalyPelnaSzczegolowosc = ukladProjektowEF.UchwalyPelnaSzczegolowosc,
                        PoziomSystemuID = poziomSystemuDocelowy,
                        TypUkladuDokPlanistycznychID = typUkladuUchwaly,
                        GrupyWPlanachFinansowych = ukladProjektowEF.GrupyWPlanachFinansowych,
                        DataOd = ukladProjektowEF.DataOd,
                        JednostkaConstID = ukladProjektowEF.JednostkaConstID,
                        JednostkaID = ukladProjektowEF.JednostkaID
                    };

                    // IDs are generated client-side, so each child row can reference
                    // nowyUkladEf.ID before anything is saved.
                    entities.UkladDokumentowPlanistycznych.Add(nowyUkladEf);

                    // Each attachment row gets a new ID but keeps its supercategory, its
                    // attachment and its WypelnianeKolumny bitmask unchanged.
                    foreach (var szczegolowoscZalaczników in ukladProjektowEF.SzczegolowoscZalacznikow)
                    {
                        var nowyZalacznik = new Model.EF.SzczegolowoscZalacznikow()
                        {
                            ID = Guid.NewGuid(),
                            UkladDokumentowPlanistycznychID = nowyUkladEf.ID,
                            NadkategoriaID = szczegolowoscZalaczników.NadkategoriaID,
                            ZalacznikID = szczegolowoscZalaczników.ZalacznikID,
                            WypelnianeKolumny = szczegolowoscZalaczników.WypelnianeKolumny
                        };

                        entities.SzczegolowoscZalacznikow.Add(nowyZalacznik);
                    }
                    // Header and attachment rows are inserted together by this single SaveChanges
                    // call.
                    entities.SaveChanges();
                }
                   
            }   
        }

        /// <summary>
        /// Finds the stored layout, including its attachment rows, for a unit, level, year and
        /// document type. It returns null when no such layout exists.
        /// </summary>
        public static Model.EF.UkladDokumentowPlanistycznych pobierzUklad_EF(Guid poziomSystemu, Guid jstConstID, int rok, Guid typDokPlanistycznego )
        {
            // IDs of the layout-type and document-type dictionaries; the join below uses them to
            // restrict each side to its own dictionary.
            Guid slownik_typyUkladowDokumentowPlanistycznych = new Guid("{8093b17c-b265-4608-a0f5-16ee48b31775}");
            Guid slownik_typyDokumentowPlanistycznych = new Guid("{DF2FE14E-C566-4BDA-86F7-D1E8C98D68A2}");
            using (var entities = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
            {
                // Picks the layout type whose Atrybut bitmask shares a bit with the document
                // type's WartoscBitowa and which is valid in rok. For example, Atrybut 6 and
                // WartoscBitowa 4 give 6 & 4 = 4 > 0, a match. First throws when no layout type
                // qualifies.
                var typUkladu = (from typyUkladu in entities.PozycjeSlownika
                                 from typDokumentu in entities.PozycjeSlownika
                                 where (typyUkladu.Atrybut & typDokumentu.WartoscBitowa) > 0 
                                     && typyUkladu.SlownikID == slownik_typyUkladowDokumentowPlanistycznych 
                                     && typDokumentu.SlownikID == slownik_typyDokumentowPlanistycznych
                                     && typyUkladu.DataOd.Year <= rok
                                     && (typyUkladu.DataDo.Value.Year >= rok || typyUkladu.DataDo == null)
                                     && typDokumentu.ID == typDokPlanistycznego
                                 select typyUkladu.ID).First();

                // AsNoTracking returns detached entities, which callers only read. SingleOrDefault
                // throws if two layouts share the same unit, year, level and type.
                return entities.UkladDokumentowPlanistycznych
                    .AsNoTracking()
                    .Where(p => p.JednostkaConstID == jstConstID)
                    .Where(p => p.DataOd.Year == rok)
                    .Where(p => p.PoziomSystemuID == poziomSystemu)
                    .Where(p => p.TypUkladuDokPlanistycznychID == typUkladu)
                    .Include(p => p.SzczegolowoscZalacznikow)
                    .SingleOrDefault();
            }
        }
        /* metoda ADO zastąpiona metodą EF */
        private static void SkopiujUkladZProjektowDoUchwal_ADO(Guid poziomSystemuZrodlowy, Guid poziomSystemuDocelowy, Guid jstConstID, int rok, Guid typDokPlanistycznego)
        {
            Guid typDokumentuProjekt = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "Projekt");
            Guid typDokumentuUchwala = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "Uchwala");
            Guid typUkladuUchwaly = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyUkladowDokumentowPlanistycznych, "Uchwaly");

            if (typDokPlanistycznego != typDokumentuUchwala)
                return;

            // The loading constructor yields an unsaved object when nothing is stored, so IsNew
            // tells whether each layout exists.
            UkladDokumentowPlanistycznych ukladProjektow = new UkladDokumentowPlanistycznych(jstConstID, rok, poziomSystemuZrodlowy, typDokumentuProjekt);
            UkladDokumentowPlanistycznych ukladUchwal = new UkladDokumentowPlanistycznych(jstConstID, rok, poziomSystemuDocelowy, typDokumentuUchwala);

            if (!ukladProjektow.IsNew && ukladUchwal.IsNew)
            {
                //Tworzę nową konfigurację dla tego typu układu

                ukladUchwal.UchwalyPelnaSzczegolowosc = ukladProjektow.UchwalyPelnaSzczegolowosc;
                ukladUchwal.UzyjGrupSystemowych = ukladProjektow.UzyjGrupSystemowych;
                ukladUchwal.Poziom = poziomSystemuDocelowy;
                ukladUchwal.TypUkladu = typUkladuUchwaly;
                ukladUchwal.GrupyWPlanachFinansowych = ukladProjektow.GrupyWPlanachFinansowych;



                // Rows loaded for the new layout are dropped, so that only rows copied from the
                // project layout get saved.
                ukladUchwal.SzczegolowoscZalacznikow.Rows.Clear();

                foreach (DataRow szczegolowoscZalaczników in ukladProjektow.SzczegolowoscZalacznikow.Rows)
                {
                    DataRow nowyZalacznik = ukladUchwal.SzczegolowoscZalacznikow.NewRow();
                    // Each copy gets a new key, is flagged 'new' for the save, is made visible
                    // with ignore set to false, and is linked to the target layout's ID.
                    nowyZalacznik[NameFactory.uch_SzczegolowoscZalacznikow.ID] = Guid.NewGuid();
                    nowyZalacznik["new"] = true;
                    nowyZalacznik["ignore"] = false;
                    nowyZalacznik[NameFactory.uch_SzczegolowoscZalacznikow.udp_ID] = ukladUchwal.ID;
                    nowyZalacznik[NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID] = szczegolowoscZalaczników[NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID];

                    nowyZalacznik[NameFactory.uch_SzczegolowoscZalacznikow.Zalacznik_slo_ID] = szczegolowoscZalaczników[NameFactory.uch_SzczegolowoscZalacznikow.Zalacznik_slo_ID];
                    nowyZalacznik[NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny] = szczegolowoscZalaczników[NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny];
                    ukladUchwal.SzczegolowoscZalacznikow.Rows.Add(nowyZalacznik);
                }
                // ZapiszDane saves the header and the copied detail rows together.
                ukladUchwal.ZapiszDane();
            }
        }
        #endregion


        /// <summary>
        /// Loads the detail rows as of 1 January of RokOd and builds the sorted view. It then
        /// reloads them with the ignore flags set for the detail level, and takes the snapshot the
        /// validators compare against.
        /// </summary>
        private void PobierzDaneZal()
        {
            SimpleParameterCollection sc = new SimpleParameterCollection();
            sc.Add("IdUkladu", ID);
            sc.Add("StanNaDzien", new DateTime(RokOd, 1, 1));

            // Before 2008 the load ignores the detail level. From 2008 on,
            // UchwalyPelnaSzczegolowosc and RokOd are passed to the loader.
            if (RokOd < 2008)
            {
                _szczegolowoscZalacznikowDataTable = new DBSzczegolowoscZalacznikow().PodajTabele(sc);
            }
            else
            {
                _szczegolowoscZalacznikowDataTable = new DBSzczegolowoscZalacznikow().PodajTabele(sc, UchwalyPelnaSzczegolowosc, RokOd);
            }

            _szczegolowoscZalacznikowDataView = new DataView(_szczegolowoscZalacznikowDataTable);

            // Supercategory first, attachment second: every two-element FindRows on this view must
            // pass its keys in that order.
            _szczegolowoscZalacznikowDataView.Sort = NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID + "," + NameFactory.uch_SzczegolowoscZalacznikow.Zalacznik_slo_ID;


            // This call loads the detail table again and replaces the table and view built above,
            // then sets the 'ignore' flags.
            ustawTabeleZalacznikowJesliUchwalyWPelnejSzczegolowosci();
            // The snapshot comes last, so it holds the rows exactly as reloaded and flagged.
            ZapamietajTabeleSzczegZalPrzedMod();
        }

        /// <summary>
        /// DataTable.Copy copies schema and data, so later edits to the working table leave the
        /// snapshot unchanged until it is taken again.
        /// </summary>
        private void ZapamietajTabeleSzczegZalPrzedMod()
        {
            _szczegolowoscZalacznikowDataTablePrzedMod = _szczegolowoscZalacznikowDataTable.Copy();
        }



        /// <summary>
        /// Leaves Row, the dictionaries and the detail table unset. Members that read them need an
        /// object from one of the other constructors.
        /// </summary>
        public UkladDokumentowPlanistycznych()
        {

        }

        /// <summary>
        /// Runs the wizard registered under key and returns its result, or null when the collection
        /// yields no wizard for that key.
        /// </summary>
        public AbstractDomainClass WykonajKreator(string key)
        {
            AbstractKreator kreator = Kreatory[key];
            if (kreator != null)
                return kreator.Wykonaj();
            return null;
        }

        /// <summary>
        /// Replaces the detail flag, groups setting and column bitmasks with those of the stored
        /// layout for the same level and unit, taken from year rokZrodlowy and document type
        /// typDokZrodlowy. It returns false if that layout is missing, and throws if any of its
        /// attachment rows has no counterpart here.
        /// </summary>
        public bool SkopiujUklad(string typDokZrodlowy, int rokZrodlowy)
        {
            Guid typDokumentZrodlowy = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, typDokZrodlowy);

            using (var entities = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
            {
                // Poziom and jstConstId are cast to Guid, so both must be set before copying.
                var ukladZrodlowy = pobierzUklad_EF((Guid)Poziom, (Guid)jstConstId, rokZrodlowy, typDokumentZrodlowy);

                if (ukladZrodlowy == null)
                    return false;

                // Set before the detail flag changes, so its setter keeps
                // GrupyWPlanachFinansowych, and validation returns false until the copy ends.
                _trwaKopiowanie = true;
                // Changing the detail flag can reload the detail table and view, so the lookups
                // below search the reloaded rows.
                UchwalyPelnaSzczegolowosc = ukladZrodlowy.UchwalyPelnaSzczegolowosc;
                GrupyWPlanachFinansowych = ukladZrodlowy.GrupyWPlanachFinansowych;

                //sprawdzić zgodność z nadkategoriami i załącznikami

                foreach (var zalacznik in ukladZrodlowy.SzczegolowoscZalacznikow)
                {
                    // Keys are passed as (NadkategoriaID, ZalacznikID) to match the view's sort
                    // order.
                    DataRowView[] row = _szczegolowoscZalacznikowDataView.FindRows(new object[] { zalacznik.NadkategoriaID, zalacznik.ZalacznikID });
                    if (row.Length != 0)
                    {
                        row[0][NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny] = zalacznik.WypelnianeKolumny;
                    }
                    else
                    {
                        // The flag is cleared before throwing; bitmasks already copied stay in the
                        // working rows.
                        _trwaKopiowanie = false;
                        throw new Exception("Nie znaleziono pozycji układu szczegółowości");
                    }

                }
            }
            // A single change notification covers every copied value.
            onPropertyChanged();

            _trwaKopiowanie = false;
            return true;
        }        
        #region metdody abstract dzidziczonen

        /// <summary>
        /// Deletes the layout unless some document refers to it, then raises the static Changed
        /// event. When documents exist, it shows an error and returns false without deleting.
        /// </summary>
        public bool Usun()
        {
            using (var entities = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
            {
                // Only the count of referring documents matters here.
                var ilosc = entities.Dokumenty.Where(dokumenty => dokumenty.UkladDokumentuID == ID).Select(dokumenty => dokumenty.ID).Count();
                if (ilosc > 0)
                {
                    onDomainDialog("Nie można usunąć tego układu ponieważ w systemie istnieją dokumenty powiązane z nim.", DomainDialog.MessageType.error);
                    return false;
                }
            }

            var dbargs = new DomainObjectChangedEventArgs(ID, DomainObjectChangedEventArgs.ActionType.deleted, this);
            new DBUkladDokumentowPlanistycznych().UsunUklad(ID);
            // Listeners are told only after UsunUklad has returned.
            OnDatabaseChanged(dbargs);
            return true;
        }
        #endregion 

        /// <summary>
        /// Queries by the same four keys as the loading constructor. For a new object, true means
        /// saving would duplicate a stored layout.
        /// </summary>
        public bool SprawdzCzyIstniejeUkladWBazie()
        {
            SimpleParameterCollection sc = new SimpleParameterCollection();
            sc.Add("jstConstID", jstConstId);
            sc.Add("rokOd", RokOd);
            sc.Add("poziom", Poziom);
            sc.Add("typukladu", TypUkladu);
            DataTable dt = dbWrapper.GetExtendedTable(sc,"PodajUkladDlaJst");

            if (dt.Rows.Count == 0)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Values for a fresh row: DataOd is today (the constructor then moves it to 1 January of
        /// the requested year), system groups are on, and full detail is set. The detail flag's
        /// table-dependent steps are skipped because no detail table is loaded yet.
        /// </summary>
        protected override void UstawWartosciDomyslne()
        {
            DataOd = DateTime.Today;
            UzyjGrupSystemowych = true;
            UchwalyPelnaSzczegolowosc = true;
        }

        /// <summary>
        /// Static, so each handler hears deletions of every layout instance; the sender is the
        /// instance being deleted.
        /// </summary>
        public static event DomainObjectChangedEventHandler Changed;
        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if(Changed != null)
                Changed(this, dbargs);
        }



        /// <summary>
        /// The public entry point always runs the full rule set.
        /// </summary>
        public override bool WeryfikujDane()
        {
            return WeryfikujDane(true);
        }






        /// <summary>
        /// Guard used by the detail-flag setter. A saved layout under strong validation cannot
        /// change detail level while any closed document is based on it, and an error dialog says
        /// so.
        /// </summary>
        private bool CzyMoznaZmienicSzczegolowosc()
        {
            DBDokument db = new DBDokument();

            if (!IsNew)
            {
                if (!WeakValidation)
                {
                    if (db.PodajListeZamknietychDokumentow(ID).Rows.Count >0)
                    {
                        onDomainDialog("W systemie są już zamknięte dokumenty stworzone w oparciu o te ustawienia. Nie można zapisać ustawień.", DomainDialog.MessageType.error);
                        return false;
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Checks that every column selected and allowed in this layout's pre-existing rows is also
        /// selected in ukladdopor for the same supercategory and attachment. It stops at the first
        /// mismatch and returns its message in sError. The allowed mask is computed for
        /// ukladdopor.RokOd.
        /// </summary>
        public bool SprawdzSpojnosc(UkladDokumentowPlanistycznych ukladdopor, out string sError)
        {
            sError = string.Empty;
            long wymagalnoscGlowna = 0;

            foreach (DataRow szczegolowoscZalacznika in _szczegolowoscZalacznikowDataTable.Rows)
            {
                Guid nadkategoria = (Guid)szczegolowoscZalacznika[NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID];
                Guid zalacznik = (Guid)szczegolowoscZalacznika[NameFactory.uch_SzczegolowoscZalacznikow.Zalacznik_slo_ID];



                #region podaj wymagalnoscGlowna
                // From 2019 the allowed mask is the pattern's DopuszczalneKolumny. Earlier it is
                // Atrybut2 of the requirement row whose WartoscBitowa equals the attachment's bit,
                // and it stays unchanged when no such row is found.
                if (ukladdopor.RokOd >= 2019)
                {
                    wymagalnoscGlowna = (long)PodajKonfiguracjeDlaKategorii(nadkategoria, zalacznik, ukladdopor.RokOd)[NameFactory.uch_SzczegolowoscZalacznikowWzor.DopuszczalneKolumny];
                }
                else
                {
                    DataView dv = podajWymagalnoscDlaKategorii(nadkategoria, ukladdopor.RokOd);


                    dv.Sort = NameFactory.ad_Slownik.WartoscBitowa;
                    long parWart = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(zalacznik).WartoscBitowa;
                    DataRowView[] row = dv.FindRows(new object[] { parWart });
                    if (row.Length != 0)
                    {
                        wymagalnoscGlowna = (long)row[0][NameFactory.ad_Slownik.Atrybut2];
                    }
                }
                #endregion
                DataView dvUklUdop;

                #region podaj co aby moc dodać

                // Only rows present in the snapshot are compared; rows added since the last load
                // or save are skipped.
                dvUklUdop = new DataView(_szczegolowoscZalacznikowDataTablePrzedMod);
                dvUklUdop.Sort = NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID + ", " + NameFactory.uch_SzczegolowoscZalacznikow.Zalacznik_slo_ID;
                if (dvUklUdop.FindRows(new object[] { nadkategoria, zalacznik }).Length != 0)
                {
                    foreach (DataRow slownikKolumn in _kolumnyDataTable.Rows)
                    {
                        // Example: column bit 8, row mask 12 and allowed mask 10 give 8 & 12 = 8
                        // and 8 & 10 = 8, so column 8 must also be selected in ukladdopor.
                        bool czyZaznaczonaUdop = ((long)slownikKolumn[NameFactory.ad_Slownik.WartoscBitowa] & (long)szczegolowoscZalacznika[NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny]) > 0;
                        bool czyKolumnaMozliwa = ((long)slownikKolumn[NameFactory.ad_Slownik.WartoscBitowa] & wymagalnoscGlowna) > 0;

                        if (czyZaznaczonaUdop && czyKolumnaMozliwa)
                        {
                            if (!ukladdopor.KolumnaJestZaznaczona(nadkategoria, zalacznik, (long)slownikKolumn[NameFactory.ad_Slownik.WartoscBitowa]))
                            {
                                string kategoria = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(nadkategoria).Nazwa;
                                string Zalacznik = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(zalacznik).Nazwa;
                                string nazwaKolumny = (string)slownikKolumn[NameFactory.ad_Slownik.Nazwa];
                                sError = " Kolumna '" + nazwaKolumny + "' w gałęzi '" + kategoria + "' jest zaznaczona i jest kolumną dopuszczalną, jednak aby móc użyć kreatora należałoby zaznaczyć analogiczną kolumnę  w załączniku '" + Zalacznik + "' w projekcie";
                                return false;
                            }
                        }
                    }
                }
                #endregion
            }
            return true;
        }
        






        /// <summary>
        /// Runs the checks in order and stops at the first failing stage: copy in progress,
        /// duplicate layout, and changes against closed documents. Then, unless WeakValidation is
        /// set, come the groups setting (2019+), required columns and extra rules (2008+), and
        /// cross-supercategory consistency (2009+). Each failing stage shows its messages in a
        /// dialog.
        /// </summary>
        private bool WeryfikujDane(bool pelna)
        {
            if (this._trwaKopiowanie)
                return false;
            // Messages and row marks from an earlier run are cleared, since the later checks
            // return ErrorList.Count == 0 and would otherwise fail on leftovers.
            ErrorList.Clear();
            UsunBledy();

            //sprawdz czy nie ma ukladu z takimi danymi juz w bazie
            if (SprawdzCzyIstniejeUkladWBazie() && IsNew)
            {
                // ErrorList was just cleared, so this dialog shows only its title.
                PokazBledy("Taki układ już istnieje:\n");
                return false;
            }

            DBDokument db = new DBDokument();
            if (!IsNew)
            {
                if (!WeakValidation)
                {
                    // With closed documents based on this layout, only some edits pass: no column
                    // may be deselected, and no newly selected column may lie outside the allowed
                    // mask.
                    if (db.PodajListeZamknietychDokumentow(ID).Rows.Count > 0)
                    {

                        if (!WeryfikujCzyZmianaJestDozwolona())
                        {
                            PokazBledy("Jeśli w systemie są już zamknięte dokumenty stworzone w oparciu o te ustawienia nie jest dopuszczalne odznaczanie kolumn ani zaznaczanie kolumn, które nie są opcjonalne:\n");
                            return false;
                        }
                    }
                }
            }

            if (RokOd >= 2019)
            {

                if (pelna)
                {

                    if (!WeakValidation)
                    {

                        //zostala wyabranaWartosc
                        if (GrupyWPlanachFinansowych == DBNull.Value)
                        {
                            // From 2019 a groups setting is mandatory. The detail-flag setter
                            // leaves it DBNull in partial detail, so the user must choose a value
                            // before saving.
                            PokazBledy("Zdefiniuj szczegółowość planów finansowych:\n");
                            return false;
                        }

                        //moge sobie wyszukac tutaj czy uklad ktory zapisuje jej ktorys z systemowych
                        UkladKonfiguracjiPlanowFinansowych ukid = new UkladKonfiguracjiPlanowFinansowych(RokOd, (Guid)jstConstId);

                        // A mismatch with the sibling 'Projekty' or 'Uchwaly' configuration only
                        // warns and validation continues. The warning also lists whatever
                        // ErrorList holds at that moment.
                        if ((Guid)TypUkladu == SlownikHelper.GetInstance().PodajGuidPozycjiSlownikaWszystkie(SlownikHelper.Kod.typyUkladowDokumentowPlanistycznych, "Uchwaly"))
                        {
                            if (ukid != null)
                                if (ukid.KonfiguracjaProjektow != null)
                                    if ((bool)ukid.KonfiguracjaProjektow.GrupyWPlanachFinansowych != (bool)GrupyWPlanachFinansowych)
                                    {
                                        string mojeostrzerzenie = "W układzie konfiguracji 'Uchwały' szczegółowość planów finansowych w obrębie roku budżetowego jest inna niż w konfiguracji 'Projekty':\n";
                                        PokazOstrzerzenie(mojeostrzerzenie);
                                    }
                        }
                        if ((Guid)TypUkladu == SlownikHelper.GetInstance().PodajGuidPozycjiSlownikaWszystkie(SlownikHelper.Kod.typyUkladowDokumentowPlanistycznych, "Projekty"))
                        {
                            if (ukid != null)
                                if (ukid.KonfiguracjaUchwal != null)
                                    if ((bool)ukid.KonfiguracjaUchwal.GrupyWPlanachFinansowych != (bool)GrupyWPlanachFinansowych)
                                    {
                                        string mojeostrzerzenie = "W układzie konfiguracji 'Projekty' szczegółowość planów finansowych w obrębie roku budżetowego jest inna niż w konfiguracji 'Uchwały':\n";
                                        PokazOstrzerzenie(mojeostrzerzenie);
                                    }
                        }


                    }
                }
            }

            if (RokOd >= 2008)
            {
                if (pelna)
                {
                    if (!WeakValidation)
                    {
                        // Short-circuit: when required columns are missing, the extra rules are
                        // not evaluated in this run, so their messages appear only once the first
                        // set passes.
                        if (!WeryfikujSzczegolowoscZalacznikow() || !WeryfikujWgDodatkowychRegul())
                        {
                            PokazBledy("Wystąpiły następujące błędy:\n");
                            return false;
                        }
                    }
                }
            }



            if (RokOd >= 2009)
            {
                if (pelna)
                {
                    if (!WeakValidation)
                    {
                        // Consistency between 'uchwaly' and 'planyFinansowe' rows is enforced from
                        // 2009 only.
                        if (!SprawdzSpojnoscUstawien())
                        {
                            PokazBledy("Wystąpiły następujące błędy:\n");
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Empties the current table, which affects any view still bound to it, then reloads.
        /// PobierzDaneZal builds a new table instance and retakes the snapshot, so unsaved detail
        /// edits are lost.
        /// </summary>
        public void OdswiezPozycje()
        {
            _szczegolowoscZalacznikowDataTable.Rows.Clear();
            PobierzDaneZal();
        }
        /// <summary>
        /// Joins the title and every ErrorList message, one per line, into a single error dialog.
        /// </summary>
        private void PokazBledy(string tytul)
        {
            StringBuilder sb = new StringBuilder(tytul);

            foreach (Error err in ErrorList)
            {
                sb.Append(err.ErrorMessage + "\n");
            }

            onDomainDialog(sb.ToString(), DomainDialog.MessageType.error);
        }

        /// <summary>
        /// Same as PokazBledy, but shown as a warning, which does not stop validation.
        /// </summary>
        private void PokazOstrzerzenie(string tytul)
        {
            StringBuilder sb = new StringBuilder(tytul);

            foreach (Error err in ErrorList)
            {
                sb.Append(err.ErrorMessage + "\n");
            }

            onDomainDialog(sb.ToString(), DomainDialog.MessageType.warning);
        }

        /// <summary>
        /// Clears the per-row errors that the validators set with SetColumnError on
        /// Nadkategoria_slo_ID.
        /// </summary>
        private void UsunBledy()
        {
            foreach (DataRow row in _szczegolowoscZalacznikowDataTable.Rows)
            {
                row.ClearErrors();
            }
        }

        /// <summary>
        /// For each 'uchwaly' row whose attachment also has a 'planyFinansowe' row, every column
        /// selected and allowed in the 'uchwaly' row must also be selected in the 'planyFinansowe'
        /// row. A violation adds a message and marks the 'uchwaly' row; only rows present in the
        /// snapshot are checked.
        /// </summary>
        private bool SprawdzSpojnoscUstawien()
        {
            long wymagalnoscGlowna = 0;

            foreach (DataRow row in _szczegolowoscZalacznikowDataTable.Rows)
            {
                Guid kategoria = (Guid)row[NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID];
                Guid zalacznik = (Guid)row[NameFactory.uch_SzczegolowoscZalacznikow.Zalacznik_slo_ID];


                //ProjektPowinienMiecIleUchwala
                if (kategoria == _nadkategoriaUchwalyGuid && ZalacznikJestWKategorii(_nadkategoriaPlanyFinansoweGuid, zalacznik))
                {
                    // The allowed mask is chosen as in SprawdzSpojnosc, but for this layout's own
                    // year.
                    if (RokOd >= 2019)
                    {
                        wymagalnoscGlowna = (long)PodajKonfiguracjeDlaKategorii(kategoria, zalacznik, RokOd)[NameFactory.uch_SzczegolowoscZalacznikowWzor.DopuszczalneKolumny];
                    }
                    else
                    {
                        DataView dv = podajWymagalnoscDlaKategorii(kategoria, RokOd);


                        dv.Sort = NameFactory.ad_Slownik.WartoscBitowa;
                        long parWart = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(zalacznik).WartoscBitowa;
                        DataRowView[] row1 = dv.FindRows(new object[] { parWart });

                        if (row1.Length != 0)
                        {
                            wymagalnoscGlowna = (long)row1[0][NameFactory.ad_Slownik.Atrybut2];
                        }
                    }
                    // A new sorted view over the snapshot is built on each matching row.
                    DataView dvUdop = new DataView(_szczegolowoscZalacznikowDataTablePrzedMod);
                    dvUdop.Sort = NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID + ", " + NameFactory.uch_SzczegolowoscZalacznikow.Zalacznik_slo_ID;
                    if (dvUdop.FindRows(new object[] { kategoria, zalacznik }).Length != 0)
                    {
                        foreach (DataRow slownikKolumn in _kolumnyDataTable.Rows)
                        {
                            bool czyZaznaczonaUdop = ((long)slownikKolumn[NameFactory.ad_Slownik.WartoscBitowa] & (long)row[NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny]) > 0;
                            bool czyKolumnaMozliwa = ((long)slownikKolumn[NameFactory.ad_Slownik.WartoscBitowa] & wymagalnoscGlowna) > 0;

                            if (czyZaznaczonaUdop && czyKolumnaMozliwa)
                            {
                                // The counterpart is looked up under 'planyFinansowe', not under
                                // the row's own supercategory.
                                if (!KolumnaJestZaznaczona(_nadkategoriaPlanyFinansoweGuid, zalacznik, (long)slownikKolumn[NameFactory.ad_Slownik.WartoscBitowa]))
                                {
                                    string kategoria2 = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(kategoria).Nazwa;
                                    string Zalacznik = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(zalacznik).Nazwa;
                                    string nazwaKolumny = (string)slownikKolumn[NameFactory.ad_Slownik.Nazwa];
                                    string kom = " Kolumna '" + nazwaKolumny + "' w gałęzi '" + kategoria2 + "' jest zaznaczona i jest kolumną dopuszczalną, jednak aby zachować spójność konfiguracji należy zaznaczyć analogiczną kolumnę  w załączniku '" + Zalacznik + "' w gałęzi 'Plany finansowe(nk)'";
                                    ErrorList.Add(new Error(kom, "Cotuwstawic"));
                                    var k = kom;
                                    row.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);
                                }
                            }
                        }
                    }
                }
            }
            return (ErrorList.Count == 0);
        }
        /// <summary>
        /// Linear scan that is true when a detail row with this supercategory and attachment
        /// exists.
        /// </summary>
        private bool ZalacznikJestWKategorii(Guid kategoria, Guid zalacznik)
        {
            foreach (DataRow row in _szczegolowoscZalacznikowDataTable.Rows)
            {
                if (kategoria == (Guid)row[NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID] && zalacznik == (Guid)row[NameFactory.uch_SzczegolowoscZalacznikow.Zalacznik_slo_ID])
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True when the row for this supercategory and attachment has the given bit set and that
        /// bit is one of the dictionary's column bits. Example: bit 4 with mask 6 gives 4 &amp; 4
        /// &amp; 6 = 4, so the result is true.
        /// </summary>
        private bool KolumnaJestZaznaczona(Guid kategoria, Guid zalacznik, long wartoscibitowakolumny)
        {
            foreach (DataRow row in _szczegolowoscZalacznikowDataTable.Rows)
            {
                if (kategoria == (Guid)row[NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID] && zalacznik == (Guid)row[NameFactory.uch_SzczegolowoscZalacznikow.Zalacznik_slo_ID])
                {
                    foreach (DataRow kolumnyrow in _kolumnyDataTable.Rows)
                    {
                        string kolkodnazwa = (string)kolumnyrow[NameFactory.ad_Slownik.Nazwa];
                        if (((long)kolumnyrow[NameFactory.ad_Slownik.WartoscBitowa] & wartoscibitowakolumny & (long)row[NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny]) > 0)
                            return true;
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// For each snapshot row whose bitmask changed, adds a message for every column that was
        /// selected and no longer is. It also adds one for every newly selected column outside the
        /// allowed mask. It returns true when ErrorList stays empty.
        /// </summary>
        private bool WeryfikujCzyZmianaJestDozwolona()
        {
            long wymagalnoscGlowna = 0;

            foreach (DataRow row in _szczegolowoscZalacznikowDataTable.Rows)
            {
                Guid kategoria = (Guid)row[NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID];
                Guid zalacznik = (Guid)row[NameFactory.uch_SzczegolowoscZalacznikow.Zalacznik_slo_ID];

                if (RokOd >= 2019)
                {
                    wymagalnoscGlowna = (long)PodajKonfiguracjeDlaKategorii(kategoria, zalacznik, RokOd)[NameFactory.uch_SzczegolowoscZalacznikowWzor.DopuszczalneKolumny];
                }
                else
                {
                    DataView dv = podajWymagalnoscDlaKategorii(kategoria, RokOd);
                    dv.Sort = NameFactory.ad_Slownik.WartoscBitowa;
                    long parWart = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(zalacznik).WartoscBitowa;
                    DataRowView[] row1 = dv.FindRows(new object[] { parWart });
                    if (row1.Length != 0)
                    {
                        wymagalnoscGlowna = (long)row1[0][NameFactory.ad_Slownik.Atrybut2];
                    }
                }

                DataView dvUdop = new DataView(_szczegolowoscZalacznikowDataTablePrzedMod);
                dvUdop.Sort = NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID + ", " + NameFactory.uch_SzczegolowoscZalacznikow.Zalacznik_slo_ID;
                DataRowView[] checkedRows = dvUdop.FindRows(new object[] { kategoria, zalacznik });

                if (checkedRows.Length != 0)
                {

                    long zaczWartym = (long)checkedRows[0][NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny];
                    long zacWartym = (long)row[NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny];

                    // Example: old mask 6, new mask 12, allowed mask 8. Bit 2 was dropped, which
                    // is an error; bit 8 was added and is allowed, so it passes; bit 4 is
                    // unchanged.
                    if (zaczWartym != zacWartym)
                    {
                        foreach (DataRow rey in _kolumnyDataTable.Rows)
                        {
                            bool czyBylaZazachowana = ((long)rey[NameFactory.ad_Slownik.WartoscBitowa] & (long)checkedRows[0][NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny])
                                                        > 0;
                            bool czyJestZachowana = ((long)rey[NameFactory.ad_Slownik.WartoscBitowa] & (long)row[NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny])
                                                        > 0;

                            if (czyBylaZazachowana && !czyJestZachowana)
                            {
                                string sKategoria = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(kategoria).Nazwa;
                                string sZalacznik = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(zalacznik).Nazwa;
                                string kolumna = (string)rey[NameFactory.ad_Slownik.Nazwa];


                                string kom = " Kolumna '" + kolumna + "' została odznaczona";
                                ErrorList.Add(new Error(kom + " (w załączniku: '" + sKategoria + "'/" + sZalacznik + "').", "Cotuwstawic"));

                                var k = kom;
                                row.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);
                            }
                        }

                        foreach (DataRow rey in _kolumnyDataTable.Rows)
                        {
                            bool czyBylaZazachowana = ((long)rey[NameFactory.ad_Slownik.WartoscBitowa] & (long)checkedRows[0][NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny])
                                                        > 0;
                            bool czyJestZachowana = ((long)rey[NameFactory.ad_Slownik.WartoscBitowa] & (long)row[NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny])
                                                        > 0;
                            bool czyMozeBycZachowana = ((long)rey[NameFactory.ad_Slownik.WartoscBitowa] & wymagalnoscGlowna) > 0;

                            if (!czyBylaZazachowana && czyJestZachowana && !czyMozeBycZachowana)
                            {
                                string sKategoria = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(kategoria).Nazwa;
                                string sZalacznik = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(zalacznik).Nazwa;
                                string kolumna = (string)rey[NameFactory.ad_Slownik.Nazwa];


                                string kom = " Kolumna '" + kolumna + "' została zaznaczona a nie jest kolumną opcjonalną.";
                                ErrorList.Add(new Error(kom + " (w załączniku: '" + sKategoria + "'/" + sZalacznik + "').", "Cotuwstawic"));
                                var x = kom;
                                row.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, x);
                            }

                        }
                    }
                }
            }

            return (ErrorList.Count == 0);
        }


        /// <summary>
        /// Returns one view holding the partial-detail attachment dictionary followed by the
        /// full-detail rows, appended by value through ItemArray. Both tables must therefore have
        /// the same column layout.
        /// </summary>
        private DataView podajSlownikDlaPelnejINiepelnjSzczegolowosci()
        {
            DataTable dt = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajKopieSlownika(SlownikHelper.Kod.zalacznikiDokPlanWPelnejSzczegolowosci);
            DataTable dt2 = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajKopieSlownika(SlownikHelper.Kod.zalacznikiDokPlanWNiepelnejSzczegolowosci);

            foreach (DataRow dataRow in dt.Rows)
            {
                dt2.Rows.Add(dataRow.ItemArray);
            }

            return new DataView(dt2);
        }




        /// <summary>
        /// Picks the pre-2019 requirement dictionary. Full-detail layouts use the full table for
        /// every supercategory; partial-detail layouts use the partial table only for 'uchwaly'. A
        /// new view is returned each time, so callers can set its Sort freely.
        /// </summary>
        private DataView podajWymagalnoscDlaKategorii(Guid kategoria, int rok)
        {
            DataView dv;
            if (UchwalyPelnaSzczegolowosc)
            {
                dv = new DataView(_dtWymaglanoscPelna);
            }
            else
            {
                if (kategoria == _nadkategoriaUchwalyGuid)
                    dv = new DataView(_dtWymaglanoscNiePelna);
                else
                    dv = new DataView(_dtWymaglanoscPelna);
            }

            return dv;
        }


        /// <summary>
        /// Returns a new view over the full or partial pattern table, chosen by
        /// UchwalyPelnaSzczegolowosc.
        /// </summary>
        private DataView podajTabeleWzoruKonfiguracji(bool pelna)
        {
            if (UchwalyPelnaSzczegolowosc)
            {
                return new DataView(_dSzczegolowoscZalacznikowWzorPelna);
            }
            else
            {
                return new DataView(_dSzczegolowoscZalacznikowWzorNiePelna);
            }
        }

        /// <summary>
        /// Pattern row for a supercategory and attachment ID, valid from 2019 only; earlier years
        /// throw. When no pattern row matches, indexing row[0] throws IndexOutOfRangeException.
        /// </summary>
        private DataRow PodajKonfiguracjeDlaKategorii(Guid kategoria, Guid zalacznik, int rok)
        {
            if (rok < 2019)
                throw new Exception("Nie prawidłowe użycie metody.");

            DataView dv = podajTabeleWzoruKonfiguracji(UchwalyPelnaSzczegolowosc);
            dv.Sort = NameFactory.uch_SzczegolowoscZalacznikowWzor.Nadkategoria_slo_ID + ", " + NameFactory.uch_SzczegolowoscZalacznikowWzor.Zalacznik_slo_ID;

            DataRowView[] row = dv.FindRows(new object[] { kategoria, zalacznik });
            return row[0].Row;
        }

        /// <summary>
        /// Variant keyed by the attachment's bit value instead of its ID; it returns null when no
        /// pattern row matches.
        /// </summary>
        private DataRow PodajKonfiguracjeDlaKategorii(Guid kategoria, long zalacznikWartBitowa, int rok)
        {
            if (rok < 2019)
                throw new Exception("Nie prawidłowe użycie metody.");

            DataView dv = podajTabeleWzoruKonfiguracji(UchwalyPelnaSzczegolowosc);
            dv.Sort = NameFactory.uch_SzczegolowoscZalacznikowWzor.Nadkategoria_slo_ID + ", " + NameFactory.ad_Slownik.WartoscBitowa;

            DataRowView[] row = dv.FindRows(new object[] { kategoria, zalacznikWartBitowa });
            if (row.Length != 0)
                return row[0].Row;
            else
                return null;
        }

        /// <summary>
        /// Every bit of the required mask must be set in the row's WypelnianeKolumny; each missing
        /// one adds a message and marks the row. Example: required 6, selected 4: bit 2 gives 2
        /// &amp; 6 = 2 &gt; 0 and 2 &amp; 6 &amp; 4 = 0, an error, while bit 4 passes.
        /// </summary>
        private bool WeryfikujSzczegolowoscZalacznikow()
        {
            long wymaglanoscWgKategorii = 0;
            foreach (DataRow row in _szczegolowoscZalacznikowDataTable.Rows)
            {
                Guid kategoria = (Guid)row[NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID];
                Guid zalacznik = (Guid)row[NameFactory.uch_SzczegolowoscZalacznikow.Zalacznik_slo_ID];

                if (RokOd >= 2019)
                {
                    wymaglanoscWgKategorii = (long)PodajKonfiguracjeDlaKategorii(kategoria, zalacznik, RokOd)[NameFactory.uch_SzczegolowoscZalacznikowWzor.WymaganeKolumny];
                }
                else
                {
                    // Before 2019 the required mask is Atrybut of the requirement row with the
                    // attachment's bit; row1[0] requires such a row to exist.
                    DataView dv = podajWymagalnoscDlaKategorii(kategoria, RokOd);
                    dv.Sort = NameFactory.ad_Slownik.WartoscBitowa;
                    long parWart = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(zalacznik).WartoscBitowa;
                    DataRowView[] row1 = dv.FindRows(new object[] { parWart });
                    wymaglanoscWgKategorii = (long)row1[0][NameFactory.ad_Slownik.Atrybut];

                }


                foreach (DataRow slownikKolumn in _kolumnyDataTable.Rows)
                {
                    if (((long)slownikKolumn[NameFactory.ad_Slownik.WartoscBitowa] & wymaglanoscWgKategorii) > 0 &&
                        ((long)slownikKolumn[NameFactory.ad_Slownik.WartoscBitowa] & wymaglanoscWgKategorii & (long)row[NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny]) <= 0)
                    {
                        string kategoria3 = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(kategoria).Nazwa;
                        string zalacznik3 = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(zalacznik).Nazwa;
                        string nazwaKolumny = (string)slownikKolumn[NameFactory.ad_Slownik.Nazwa];
                        
                        string swiadomoscKomunikatu = "Kolumna '" + nazwaKolumny + "' w załączniku: '" + kategoria3 + "/" + zalacznik3 + "' musi być zaznaczona.";
                        
                        ErrorList.Add(new Error(swiadomoscKomunikatu, "Cotuwstawic"));
                        
                        var k = "Kolumna '" + nazwaKolumny + "' musi być zaznaczona.";
                        row.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);
                    }
                }
            }
            return (this.ErrorList.Count == 0);
        }

        /// <summary>
        /// Checks column combinations row by row and collects flags about 'uchwaly' and
        /// 'zarzadzenia' Wydatki and Dochody rows. It then applies rules across those two
        /// supercategories and the detail level. Each message goes to ErrorList, and onto a row
        /// where one is known; the result is ErrorList.Count == 0.
        /// </summary>
        private bool WeryfikujWgDodatkowychRegul()
        {
            // Column dictionary sorted by Kod, so FindRows with a column code such as par_ID,
            // fp_ID, gp_ID or gpr_ID yields that column's WartoscBitowa bit. The [0] lookups below
            // require each code to be present.
            DataView co_ID = new DataView(_kolumnyDataTable);
            co_ID.Sort = NameFactory.ad_Slownik.Kod;

            long wymagalnoscGlowna = 0;
            // These flags are only ever null or true: a flag becomes true once a matching row is
            // seen. The final checks test them with 'is bool' or '== null'.
            Boolean? CzyJestUchwalaGrupyParagrafow = null;
            Boolean? CzyJestUchwalaGrupyParagrafowRozp = null;
            Boolean? CzyJestZarzadzenieGrupyParagrafow = null;
            Boolean? CzyJestZarzadzenieGrupyParagrafowRozp = null;
            Boolean? CzyJestUchwalaParagraf = null;
            Boolean? CzyJestZarzadzenieParagraf = null;
            Boolean? CzyJestRozdzial = null;
            // Rows remembered for marking cross-supercategory errors. rowZarzadzenia is shared by
            // three flags, so it holds the last 'zarzadzenia' row that set any of them.
            DataRow rowUchwaly = null;
            DataRow rowZarzadzenia = null;
            DataRow rowUchwalyParagraf = null;
            DataRow rowUchwalyRozdzial = null;

            foreach (DataRow row in _szczegolowoscZalacznikowDataTable.Rows)
            {
                Guid kategoria = (Guid)row[NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID];
                Guid zalacznikId = (Guid)row[NameFactory.uch_SzczegolowoscZalacznikow.Zalacznik_slo_ID];
                string sKategoria = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(kategoria).Nazwa;
                string sZalacznik = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(zalacznikId).Nazwa;

                // Resolved per row from the partial-detail attachment dictionary; the Wydatki and
                // Dochody rules compare each row's attachment ID with these.
                Guid zalacznikiWydatki = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokPlanWNiepelnejSzczegolowosci, "Wydatki");
                Guid zalacznikiDochody = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokPlanWNiepelnejSzczegolowosci, "Dochody");


                long zaznaczoneKolumny = (long)row[NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny];
                long dostepneKolumny = 0;

                // dostepneKolumny is the set of columns the attachment can have at all; each rule
                // below fires only for columns inside it.
                if (RokOd >= 2019)
                {
                    dostepneKolumny = (long)PodajKonfiguracjeDlaKategorii(kategoria, zalacznikId, RokOd)[NameFactory.uch_SzczegolowoscZalacznikowWzor.DostepneKolumny];
                }
                else
                {
                    // Before 2019 the available set is the attachment's own dictionary Atrybut,
                    // read through the undated dictionary instance.
                    dostepneKolumny = SlownikHelper.GetInstance().PodajPozycjeSlownika(zalacznikId).Atrybut;
                }

                foreach (DataRow slownikKolumn in _kolumnyDataTable.Rows)
                {
                    // A selected par_ID requires fp_ID when fp_ID is available for the attachment;
                    // the next check applies the same rule in reverse.
                    if (((long)slownikKolumn[NameFactory.ad_Slownik.WartoscBitowa] & zaznaczoneKolumny) > 0 && //por kolumne
                         (string)slownikKolumn[NameFactory.ad_Slownik.Kod] == NameFactory.uch_Pozycja.par_ID) //ze jest paragrafem
                    {

                        // A single-value key works here because co_ID is sorted by the one column
                        // Kod.
                        DataRowView[] rows4p = co_ID.FindRows(NameFactory.uch_Pozycja.fp_ID); //podaj jej atrybut (bit)
                        if (rows4p.Length != 0)
                        {
                            wymagalnoscGlowna = (long)rows4p[0][NameFactory.ad_Slownik.WartoscBitowa];

                            if ((wymagalnoscGlowna & dostepneKolumny) > 0 &&   //porownaj czy ona w ogole moze byc zaznaczona
                                ((wymagalnoscGlowna) & zaznaczoneKolumny) <= 0) //porownaj czy uzytkownik ja zaznaczyl
                            {
                                string kom = "Jeśli zaznaczono kolumnę 'Paragraf', to musi być zaznaczona również kolumna 'Czwarta cyfra paragrafu(4P)'";
                                ErrorList.Add(new Error(kom + "(w załączniku: '" + sKategoria + "/" + sZalacznik + "').", "Cotuwstawic"));

                                var k = kom;
                                row.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);

                            }
                        }
                    }

                    if (((long)slownikKolumn[NameFactory.ad_Slownik.WartoscBitowa] & zaznaczoneKolumny) > 0 && //por kolumne
                         (string)slownikKolumn[NameFactory.ad_Slownik.Kod] == NameFactory.uch_Pozycja.fp_ID) //ze jest czwarta cyfra paragrafu
                    {

                        DataRowView[] row4par = co_ID.FindRows(NameFactory.uch_Pozycja.par_ID); //podaj jej atrybut (bit)
                        if (row4par.Length != 0)
                        {
                            wymagalnoscGlowna = (long)row4par[0][NameFactory.ad_Slownik.WartoscBitowa];

                            if ((wymagalnoscGlowna & dostepneKolumny) > 0 &&   //porownaj czy ona w ogole moze byc zaznaczona
                                ((wymagalnoscGlowna) & zaznaczoneKolumny) <= 0) //porownaj czy uzytkownik ja zaznaczyl
                            {
                                string kom = "Jeśli zaznaczono kolumnę  'Czwarta cyfra paragrafu(4P)', to musi być zaznaczona również kolumna 'Paragraf' ";
                                ErrorList.Add(new Error(kom + " (w załączniku: '" + sKategoria + "/" + sZalacznik + "').", "Cotuwstawic"));
                                var k = kom;
                                row.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);

                            }
                        }
                    }
                }



                // Partial-detail Dochody rows need par_ID or gp_ID selected whenever either of
                // them is available.
                if (SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(zalacznikId).Kod.ToString() == "Dochody" && !UchwalyPelnaSzczegolowosc)
                {
                    DataRowView[] row1 = co_ID.FindRows(NameFactory.uch_Pozycja.par_ID);
                    DataRowView[] row2 = co_ID.FindRows(NameFactory.uch_Pozycja.gp_ID);
                    long rowPar = (long)row1[0][NameFactory.ad_Slownik.WartoscBitowa];
                    long rowGp = (long)row2[0][NameFactory.ad_Slownik.WartoscBitowa];

                    if (((rowPar & dostepneKolumny) > 0 || (rowGp & dostepneKolumny) > 0) &&//porownaj czy ona w ogole moze byc zaznaczona
                        ((rowPar & zaznaczoneKolumny) <= 0 && ((rowGp) & zaznaczoneKolumny) <= 0))//porownaj czy uzytkownik ja zaznaczyl
                    {
                        string kom = "Musi zostać zaznaczony przynajmniej jeden z zestawów kolumn: 'Paragraf' i 'Czwarta cyfra paragrafu(4P)' lub 'Grupa paragrafów'";
                        ErrorList.Add(new Error(kom + " (w załączniku: '" + sKategoria + "'/" + sZalacznik + "').", "Cotuwstawic"));
                        var k = kom;
                        row.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);
                    }
                }

                // The unit is loaded again for every detail row, and JstID must not be null for
                // this cast.
                Jednostka jedn = new Jednostka((Guid)JstID);

                // Czesc_slo_ID may be selected only when the unit's type code equals that of
                // dictionary entry 'M'.
                if (jedn.Typ.Kod != SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "M").Kod)
                {
                    long czesc = (long)co_ID.FindRows(NameFactory.uch_Pozycja.Czesc_slo_ID)[0][NameFactory.ad_Slownik.WartoscBitowa];
                    if ((czesc & zaznaczoneKolumny) > 0)
                    {
                        string kom = "Kolumna 'Część' może być zaznaczona wyłacznie w układzie dla jednostki typu 'Miasto na prawach powiatu'";
                        ErrorList.Add(new Error(kom + " (w załączniku: '" + sKategoria + "'/" + sZalacznik + "').", "Cotuwstawic"));
                        var k = kom;
                        row.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);
                    }
                }



                #region Plany Finansowe

                // In 'planyFinansowe' the jst_ConstID column must not be selected where it is
                // available. The inner ZalacznikJestWKategorii test always holds, since the
                // current row itself has this pair.
                if (kategoria == _nadkategoriaPlanyFinansoweGuid)
                {
                    if (ZalacznikJestWKategorii(_nadkategoriaPlanyFinansoweGuid, zalacznikId))
                    {
                        long jednostkiczastkowe = (long)co_ID.FindRows(NameFactory.uch_Pozycja.jst_ConstID)//podaj jej atrybut(bit)
                                                                                                           //szuk po nazwie
                                                                                                           //podaj pierwszy
                            [0][NameFactory.ad_Slownik.WartoscBitowa];

                        if ((jednostkiczastkowe & dostepneKolumny) > 0 && //porownaj czy ona w ogole moze byc zaznaczona
                            (jednostkiczastkowe & zaznaczoneKolumny) > 0) //porownaj czy uzytkownik ja zaznaczyl
                        {
                            string kom = "Kolumna 'Jednostka' nie powinna być zaznaczona w tej nadkategorii";
                            ErrorList.Add(new Error(kom + " (w załączniku: '" + sKategoria + "'/" + sZalacznik + "').", "Cotuwstawic"));
                            var k = kom;
                            row.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);

                        }
                    }
                }

                #region czy ma byc gp
                // From 2019, with GrupyWPlanachFinansowych true, 'planyFinansowe' rows must select
                // gpr_ID where it is available.
                if (RokOd >= 2019)
                {
                    if (kategoria == _nadkategoriaPlanyFinansoweGuid)
                    {
                        if (ZalacznikJestWKategorii(_nadkategoriaPlanyFinansoweGuid, zalacznikId))
                        {
                            if ((bool)GrupyWPlanachFinansowych == true)
                            {
                                long gp_rozp = (long)co_ID.FindRows(NameFactory.uch_Pozycja.gpr_ID)[0][NameFactory.ad_Slownik.WartoscBitowa];//podaj jej atrybut(bit)

                                if ((gp_rozp & dostepneKolumny) > 0 && //porownaj czy ona w ogole moze byc zaznaczona
                                    (gp_rozp & zaznaczoneKolumny) <= 0) //porownaj czy uzytkownik ja zaznaczyl
                                {
                                    string kom = "Kolumna 'Grupa paragrafów (rozp.)' musi być zaznaczona w tej nadkategorii dla wybranej szczegółowości planów finansowych";
                                    ErrorList.Add(new Error(kom + " (w załączniku: '" + sKategoria + "'/" + sZalacznik + "').", "Cotuwstawic"));
                                    var k = kom;
                                    row.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);

                                }
                            }
                        }
                    }
                }

                #endregion

                #region czy ma byc paragrafow


                // From 2019, with GrupyWPlanachFinansowych false, the 'planyFinansowe' Wydatki row
                // must not select gp_ID or gpr_ID, and must select par_ID, each only where
                // available.
                if (RokOd >= 2019)
                {
                    if (kategoria == _nadkategoriaPlanyFinansoweGuid)
                    {
                        if (ZalacznikJestWKategorii(_nadkategoriaPlanyFinansoweGuid, zalacznikId))
                        {
                            if (zalacznikId == zalacznikiWydatki)
                            {
                                if ((bool)GrupyWPlanachFinansowych == false)
                                {

                                    //gp ustawowa
                                    wymagalnoscGlowna = (long)co_ID.FindRows(NameFactory.uch_Pozycja.gp_ID)[0][NameFactory.ad_Slownik.WartoscBitowa];


                                    if ((wymagalnoscGlowna & dostepneKolumny) > 0 && (wymagalnoscGlowna & zaznaczoneKolumny) > 0)
                                    {
                                        string kom = "Kolumna 'Grupa paragrafów (ustawa)' nie może być zaznaczona w tej nadkategorii dla wybranej szczegółowości planów finansowych";
                                        ErrorList.Add(new Error(kom + " (w załączniku: '" + sKategoria + "'/" + sZalacznik + "').", "Cotuwstawic"));
                                        var k = kom;
                                        row.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);

                                    }
                                    // gp rozp
                                    wymagalnoscGlowna = (long)co_ID.FindRows(NameFactory.uch_Pozycja.gpr_ID)[0][NameFactory.ad_Slownik.WartoscBitowa];
                                    if ((wymagalnoscGlowna & dostepneKolumny) > 0 && (wymagalnoscGlowna & zaznaczoneKolumny) > 0)
                                    {
                                        string kom = "Kolumna 'Grupa paragrafów (rozp.)' nie może być zaznaczona w tej nadkategorii dla wybranej szczegółowości planów finansowych";
                                        ErrorList.Add(new Error(kom + " (w załączniku: '" + sKategoria + "'/" + sZalacznik + "').", "Cotuwstawic"));
                                        var k = kom;
                                        row.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);

                                    }
                                    //paragraf
                                    wymagalnoscGlowna = (long)co_ID.FindRows(NameFactory.uch_Pozycja.par_ID)[0][NameFactory.ad_Slownik.WartoscBitowa];
                                    if ((wymagalnoscGlowna & dostepneKolumny) > 0 && (wymagalnoscGlowna & zaznaczoneKolumny) <= 0)
                                    {
                                        string kom = "Kolumna 'Paragraf' musi być zaznaczona w tej nadkategorii dla wybranej szczegółowości planów finansowych";
                                        ErrorList.Add(new Error(kom + " (w załączniku: '" + sKategoria + "'/" + sZalacznik + "').", "Cotuwstawic"));
                                        var k = kom;
                                        row.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);

                                    }
                                }
                            }
                        }
                    }
                }

                #endregion

                #region czy ma byc Paragraf

                // Repeats the gp_ID and gpr_ID exclusions of the previous region under the same
                // conditions.
                if (RokOd >= 2019)
                {
                    if (kategoria == _nadkategoriaPlanyFinansoweGuid)
                    {
                        if (ZalacznikJestWKategorii(_nadkategoriaPlanyFinansoweGuid, zalacznikId))
                        {
                            if (zalacznikId == zalacznikiWydatki)
                            {
                                if ((bool)GrupyWPlanachFinansowych == false)
                                {
                                    //gp ustawowa
                                    wymagalnoscGlowna = (long)co_ID.FindRows(NameFactory.uch_Pozycja.gp_ID)[0][NameFactory.ad_Slownik.WartoscBitowa];

                                    if ((wymagalnoscGlowna & dostepneKolumny) > 0 && (wymagalnoscGlowna & zaznaczoneKolumny) > 0)
                                    {
                                        string kom = "Kolumna 'Grupa paragrafów (ustawa)' nie może być zaznaczona w tej nadkategorii dla wybranej szczegółowości planów finansowych";
                                        ErrorList.Add(new Error(kom + " (w załączniku: '" + sKategoria + "'/" + sZalacznik + "').", "Cotuwstawic"));
                                        var k = kom;
                                        row.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);

                                    }
                                    // gp rozp
                                    wymagalnoscGlowna = (long)co_ID.FindRows(NameFactory.uch_Pozycja.gpr_ID)[0][NameFactory.ad_Slownik.WartoscBitowa];
                                    if ((wymagalnoscGlowna & dostepneKolumny) > 0 && (wymagalnoscGlowna & zaznaczoneKolumny) > 0)
                                    {
                                        string kom = "Kolumna 'Grupa paragrafów (rozp.)' nie może być zaznaczona w tej nadkategorii dla wybranej szczegółowości planów finansowych";
                                        ErrorList.Add(new Error(kom + " (w załączniku: '" + sKategoria + "'/" + sZalacznik + "').", "Cotuwstawic"));
                                        var k = kom;
                                        row.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);

                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                #region czy nie ma byc paragrafu

                // From 2019, with GrupyWPlanachFinansowych true, Wydatki rows in any supercategory
                // must not select par_ID or fp_ID where available.
                if (RokOd >= 2019)
                {
                    if ((bool)GrupyWPlanachFinansowych == true)
                    {
                        if (ZalacznikJestWKategorii(kategoria, zalacznikId))
                        {
                            if (zalacznikId == zalacznikiWydatki)
                            {
                                long paragraf = (long)co_ID.FindRows(NameFactory.uch_Pozycja.par_ID)[0][NameFactory.ad_Slownik.WartoscBitowa];
                                if ((paragraf & dostepneKolumny) > 0 && (paragraf & zaznaczoneKolumny) > 0)
                                {
                                    string kom = "Kolumna 'Paragraf' nie może być zaznaczona w tej nadkategorii dla wybranej szczegółowości planów finansowych";
                                    ErrorList.Add(new Error(kom + " (w załączniku: '" + sKategoria + "'/" + sZalacznik + "').", "Cotuwstawic"));
                                    var k = kom;
                                    row.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);
                                }

                                long cztery_p = (long)co_ID.FindRows(NameFactory.uch_Pozycja.fp_ID)[0][NameFactory.ad_Slownik.WartoscBitowa];
                                if ((cztery_p & dostepneKolumny) > 0 && (cztery_p & zaznaczoneKolumny) > 0)
                                {
                                    string kom = "Kolumna '4p' nie może być zaznaczona w tej nadkategorii dla wybranej szczegółowości planów finansowych";
                                    ErrorList.Add(new Error(kom + " (w załączniku: '" + sKategoria + "'/" + sZalacznik + "').", "Cotuwstawic"));
                                    var k = kom;
                                    row.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);
                                }
                            }
                        }
                    }
                }
                #endregion


                // Wydatki rows may not select gp_ID and gpr_ID together when both are available.
                // If gp_ID were bit 16 and gpr_ID bit 32, a mask of 48 fails while 16 passes.
                if (zalacznikId == zalacznikiWydatki)
                {

                    //Wydatki nie mogą mieć zaznaczonych obu grup paragrafów
                    long wymaglanoscGpU = (long)co_ID.FindRows(NameFactory.uch_Pozycja.gp_ID)[0][NameFactory.ad_Slownik.WartoscBitowa];
                    long wymaglanoscGpR = (long)co_ID.FindRows(NameFactory.uch_Pozycja.gpr_ID)[0][NameFactory.ad_Slownik.WartoscBitowa];
                    if ((wymaglanoscGpU & dostepneKolumny) > 0 && (wymaglanoscGpR & dostepneKolumny) > 0 &&//porownaj czy ona w ogole moze byc zaznaczona
                       (wymaglanoscGpU & zaznaczoneKolumny) > 0 && (wymaglanoscGpR & zaznaczoneKolumny) > 0)//porownaj czy uzytkownik ja zaznaczyl
                    {
                        string kom = "Kolumny 'Grupa paragrafów (ustawa)' oraz 'Grupa paragrafów (rozp.)' nie mogą być zaznaczone jedocześnie w tej nadkategorii";
                        ErrorList.Add(new Error(kom + " (w załączniku: '" + sKategoria + "'/" + sZalacznik + "').", "Cotuwstawic"));
                        var k = kom;
                        row.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);
                    }
                }


                #region Rozp od-rozp-do
                // Before 2019, Wydatki rows must not select gpr_ID where it is available.
                if (RokOd < 2019)
                {
                    if (zalacznikId == zalacznikiWydatki)
                    {

                        long wymaglanoscGpR = (long)co_ID.FindRows(NameFactory.uch_Pozycja.gpr_ID)[0][NameFactory.ad_Slownik.WartoscBitowa];
                        if ((wymaglanoscGpR & dostepneKolumny) > 0 && (wymaglanoscGpR & zaznaczoneKolumny) > 0)
                        {
                            string kom = "Kolumny 'Grupa paragrafów (rozp.)' nie mogą być zaznaczone dla roku 2018 i wcześniejszych";
                            ErrorList.Add(new Error(kom + " (w załączniku: '" + sKategoria + "'/" + sZalacznik + "').", "Cotuwstawic"));
                            var k = kom;
                            row.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);
                        }
                    }
                }

                // With GrupyWPlanachFinansowych true, Wydatki rows must select gp_ID or gpr_ID
                // when both are available; together with the rule above, exactly one of them.
                if ((bool)GrupyWPlanachFinansowych == true)
                {
                    if (zalacznikId == zalacznikiWydatki)
                    {
                        long wymaglanoscGpU = (long)co_ID.FindRows(NameFactory.uch_Pozycja.gp_ID)[0][NameFactory.ad_Slownik.WartoscBitowa];
                        long wymaglanoscGpR = (long)co_ID.FindRows(NameFactory.uch_Pozycja.gpr_ID)[0][NameFactory.ad_Slownik.WartoscBitowa];

                        if ((wymaglanoscGpU & dostepneKolumny) > 0 && (wymaglanoscGpR & dostepneKolumny) > 0 &&
                            (wymaglanoscGpU & zaznaczoneKolumny) == 0 && (wymaglanoscGpR & zaznaczoneKolumny) == 0)
                        {
                            string kom = "Należy zaznaczyć jedną z kolumn 'Grupa paragrafów (ustawa)' lub 'Grupa paragrafów (rozp.)'";
                            ErrorList.Add(new Error(kom + " (w załączniku: '" + sKategoria + "'/" + sZalacznik + "').", "Cotuwstawic"));
                            var k = kom;
                            row.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);
                        }
                    }
                }
                #endregion

                #region zaznaczenia w Uchwalach i Zarzadzeniach

                // For Wydatki rows in 'uchwaly' and 'zarzadzenia', records whether gp_ID, gpr_ID
                // or par_ID is available and selected. For the 'uchwaly' Dochody row, it records
                // the same for roz_ID; the checks after the loop read these flags.
                long gpUstawa = (long)co_ID.FindRows(NameFactory.uch_Pozycja.gp_ID)[0][NameFactory.ad_Slownik.WartoscBitowa];
                if (kategoria == _nadkategoriaUchwalyGuid && ZalacznikJestWKategorii(kategoria, zalacznikId) && zalacznikId == zalacznikiWydatki
                    && (gpUstawa & dostepneKolumny) > 0 && (gpUstawa & zaznaczoneKolumny) > 0)
                {
                    CzyJestUchwalaGrupyParagrafow = true;
                }

                long gpRozp = (long)co_ID.FindRows(NameFactory.uch_Pozycja.gpr_ID)[0][NameFactory.ad_Slownik.WartoscBitowa];
                if (kategoria == _nadkategoriaUchwalyGuid && ZalacznikJestWKategorii(kategoria, zalacznikId) && zalacznikId == zalacznikiWydatki
                    && (gpRozp & dostepneKolumny) > 0 && (gpRozp & zaznaczoneKolumny) > 0)
                {
                    CzyJestUchwalaGrupyParagrafowRozp = true;
                    rowUchwaly = row;
                }

                if (kategoria == _nadkategoriaZarzadzeniaGuid && ZalacznikJestWKategorii(kategoria, zalacznikId) && zalacznikId == zalacznikiWydatki
                    && (gpUstawa & dostepneKolumny) > 0 && (gpUstawa & zaznaczoneKolumny) > 0)
                {
                    CzyJestZarzadzenieGrupyParagrafow = true;
                    rowZarzadzenia = row;
                }

                if (kategoria == _nadkategoriaZarzadzeniaGuid && ZalacznikJestWKategorii(kategoria, zalacznikId) && zalacznikId == zalacznikiWydatki
                    && (gpRozp & dostepneKolumny) > 0 && (gpRozp & zaznaczoneKolumny) > 0)
                {
                    CzyJestZarzadzenieGrupyParagrafowRozp = true;
                    rowZarzadzenia = row;
                }

                long paragrafBit = (long)co_ID.FindRows(NameFactory.uch_Pozycja.par_ID)[0][NameFactory.ad_Slownik.WartoscBitowa];
                if (kategoria == _nadkategoriaUchwalyGuid && ZalacznikJestWKategorii(kategoria, zalacznikId) && zalacznikId == zalacznikiWydatki
                    && (paragrafBit & dostepneKolumny) > 0 && (paragrafBit & zaznaczoneKolumny) > 0)
                {
                    CzyJestUchwalaParagraf = true;
                    rowUchwalyParagraf = row;
                }

                if (kategoria == _nadkategoriaZarzadzeniaGuid && ZalacznikJestWKategorii(kategoria, zalacznikId) && zalacznikId == zalacznikiWydatki
                    && (paragrafBit & dostepneKolumny) > 0 && (paragrafBit & zaznaczoneKolumny) > 0)
                {
                    CzyJestZarzadzenieParagraf = true;
                    rowZarzadzenia = row;
                }

                long rozdzial = (long)co_ID.FindRows(NameFactory.uch_Pozycja.roz_ID)[0][NameFactory.ad_Slownik.WartoscBitowa];
                if (kategoria == _nadkategoriaUchwalyGuid && ZalacznikJestWKategorii(kategoria, zalacznikId) && zalacznikId == zalacznikiDochody
                    && (rozdzial & dostepneKolumny) > 0 && (rozdzial & zaznaczoneKolumny) > 0)
                {
                    CzyJestRozdzial = true;
                    rowUchwalyRozdzial = row;
                }

                #endregion

            }
            #endregion

            #region weryfikacja grup paragrafów z innych kategorii Uchwal i zarzadzen

            // From 2019 with groups on, gpr_ID in 'uchwaly' Wydatki excludes gp_ID in
            // 'zarzadzenia' Wydatki; the message marks rowZarzadzenia.
            if (RokOd >= 2019 && (bool)this.GrupyWPlanachFinansowych == true && (CzyJestUchwalaGrupyParagrafowRozp is bool && CzyJestZarzadzenieGrupyParagrafow is bool) && (bool)CzyJestUchwalaGrupyParagrafowRozp == true && (bool)CzyJestZarzadzenieGrupyParagrafow == true)
            {
                string kom = "Kolumna 'Grupa paragrafów (ustawa)' w 'Zarządzeniach' nie może być zaznaczona gdy jest zaznaczona kolumna 'Grupa paragrafów (rozp.)' w 'Uchwałach' ";
                ErrorList.Add(new Error(kom, "Cotuwstawic"));
                var k = kom;
                rowZarzadzenia.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);
            }



            // With groups off, gpr_ID in 'zarzadzenia' excludes par_ID in 'uchwaly'. This variant
            // applies when 'uchwaly' selects neither group column; the next applies when
            // 'zarzadzenia' has no par_ID.
            if (RokOd >= 2019 && (bool)this.GrupyWPlanachFinansowych == false && (CzyJestZarzadzenieGrupyParagrafowRozp is bool && CzyJestUchwalaParagraf is bool) && !(CzyJestUchwalaGrupyParagrafowRozp is bool) && !(CzyJestUchwalaGrupyParagrafow is bool) && (bool)CzyJestZarzadzenieGrupyParagrafowRozp == true && (bool)CzyJestUchwalaParagraf == true)
            {
                string kom = "Kolumna 'Paragraf' w 'Uchwałach' nie może być zaznaczona gdy jest zaznaczona kolumna 'Grupa paragrafów (rozp.)' w 'Zarządzeniach' ";
                ErrorList.Add(new Error(kom, "Cotuwstawic"));
                var k = kom;
                rowUchwalyParagraf.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);
            }
            if (RokOd >= 2019 && (bool)this.GrupyWPlanachFinansowych == false && (CzyJestZarzadzenieGrupyParagrafowRozp is bool && CzyJestUchwalaParagraf is bool) && !(CzyJestZarzadzenieParagraf is bool) && (bool)CzyJestZarzadzenieGrupyParagrafowRozp == true && (bool)CzyJestUchwalaParagraf == true)
            {
                string kom = "Kolumna 'Paragraf' w 'Uchwałach' nie może być zaznaczona gdy jest zaznaczona kolumna 'Grupa paragrafów (rozp.)' w 'Zarządzeniach' ";
                ErrorList.Add(new Error(kom, "Cotuwstawic"));
                var k = kom;
                rowUchwalyParagraf.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);
            }


            // With groups off, gp_ID in 'zarzadzenia' excludes gpr_ID in 'uchwaly'; the message
            // marks rowUchwaly.
            if (RokOd >= 2019 && (bool)this.GrupyWPlanachFinansowych == false && (CzyJestZarzadzenieGrupyParagrafow is bool && CzyJestUchwalaGrupyParagrafowRozp is bool) && (bool)CzyJestZarzadzenieGrupyParagrafow == true && (bool)CzyJestUchwalaGrupyParagrafowRozp == true)
            {
                string kom = "Kolumna 'Grupa paragrafów (rozp.)' w 'Uchwałach' nie może być zaznaczona gdy jest zaznaczona kolumna 'Grupa paragrafów (ustawa)' w 'Zarządzeniach' ";
                ErrorList.Add(new Error(kom, "Cotuwstawic"));
                var k = kom;
                rowUchwaly.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);
            }
            // With groups off, gp_ID in 'zarzadzenia' excludes par_ID in 'uchwaly', tested in the
            // same two variants as for gpr_ID above.
            if (RokOd >= 2019 && (bool)this.GrupyWPlanachFinansowych == false && (CzyJestZarzadzenieGrupyParagrafow is bool && CzyJestUchwalaParagraf is bool) && !(CzyJestUchwalaGrupyParagrafow is bool) && (bool)CzyJestZarzadzenieGrupyParagrafow == true && (bool)CzyJestUchwalaParagraf == true)
            {
                string kom = "Kolumna 'Paragraf' w 'Uchwałach' nie może być zaznaczona gdy jest zaznaczona kolumna 'Grupa paragrafów (ustawa)' w 'Zarządzeniach' ";
                ErrorList.Add(new Error(kom, "Cotuwstawic"));
                var k = kom;
                rowUchwalyParagraf.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);
            }
            if (RokOd >= 2019 && (bool)this.GrupyWPlanachFinansowych == false && (CzyJestZarzadzenieGrupyParagrafow is bool && CzyJestUchwalaParagraf is bool) && !(CzyJestZarzadzenieParagraf is bool) && (bool)CzyJestZarzadzenieGrupyParagrafow == true && (bool)CzyJestUchwalaParagraf == true)
            {
                string kom = "Kolumna 'Paragraf' w 'Uchwałach' nie może być zaznaczona gdy jest zaznaczona kolumna 'Grupa paragrafów (ustawa)' w 'Zarządzeniach' ";
                ErrorList.Add(new Error(kom, "Cotuwstawic"));
                var k = kom;
                rowUchwalyParagraf.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);
            }

            #endregion

            #region weryfikacja czy przynajmniej raz zdefiniowano ewidencje wg. grupy paragrafow
            // In partial detail from 2019, each of 'uchwaly' and 'zarzadzenia' needs a Wydatki row
            // selecting gp_ID, gpr_ID or par_ID; these messages mark no row.
            if (RokOd >= 2019 && UchwalyPelnaSzczegolowosc == false
                              && CzyJestUchwalaGrupyParagrafow == null
                              && CzyJestUchwalaGrupyParagrafowRozp == null
                              && CzyJestUchwalaParagraf == null)
            {
                string kom = "W układzie w niepełnej szczegółowości w 'Uchwałach' powinna być zaznaczona kolumna 'Grupa paragrafów (ustawa)' lub kolumna 'Grupa paragrafów (rozp.)' lub kolumna 'Paragraf' w załączniku 'Wydatki'";
                ErrorList.Add(new Error(kom, "Cotuwstawic"));
            }

            if (RokOd >= 2019 && UchwalyPelnaSzczegolowosc == false
                              && CzyJestZarzadzenieGrupyParagrafow == null
                              && CzyJestZarzadzenieGrupyParagrafowRozp == null
                              && CzyJestZarzadzenieParagraf == null)
            {
                string kom = "W układzie w niepełnej szczegółowości w 'Zarządzeniach' powinna być zaznaczona kolumna 'Grupa paragrafów (ustawa)' lub kolumna 'Grupa paragrafów (rozp.)' lub kolumna 'Paragraf' w załączniku 'Wydatki'";
                ErrorList.Add(new Error(kom, "Cotuwstawic"));
            }

            #region KOMUNIKAT Atrybut rozdziału
            // A selected roz_ID in 'uchwaly' Dochody without any group column in 'uchwaly' Wydatki
            // is accepted only in full detail, so partial detail reports it and marks that row.
            if (RokOd >= 2019 && UchwalyPelnaSzczegolowosc == false
                              && CzyJestUchwalaGrupyParagrafow == null
                              && CzyJestUchwalaGrupyParagrafowRozp == null
                              && CzyJestRozdzial == true)
            {
                string kom = "Dla wybranego zestawu kolumn w załącznikach „Plan dochodów” i „Plan wydatków” w Nadkategorii dokumentu „Uchwały (nk)” wymagane jest " +
                        "zaznaczenie opcji „Plan dochodów i wydatków w uchwałach prowadzony jest w pełnej szczegółowości”." + System.Environment.NewLine +
                        "Zaznacz opcję i ponownie sprawdź konfigurację albo zmień zaznaczenie kolumn by spełniały kryteria ewidencji budżetu w niepełnej szczegółowości.";
                ErrorList.Add(new Error(kom, "Cotuwstawic"));
                var k = kom;
                rowUchwalyRozdzial.SetColumnError(NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, k);
            }
            #endregion

            #endregion

            return (ErrorList.Count == 0);
        }
        /// <summary>
        /// Saves the header through the base, then writes the detail table regardless of what the
        /// base returned. Rows flagged new are reset, and the snapshot is retaken only when the
        /// base reports success.
        /// </summary>
        protected override bool ZapiszDoBazy()
        {

            bool zapisowAudytow = base.ZapiszDoBazy();
            var dbSzczeg = new DBSzczegolowoscZalacznikow();
            dbSzczeg.UpdateTable(_szczegolowoscZalacznikowDataTable);

            if (_szczegolowoscZalacznikowDataTable.Columns.Contains("new"))
            {
                foreach (DataRow row in _szczegolowoscZalacznikowDataTable.Rows)
                {
                    // The 'new' column is read as an int with 1 meaning new; after the write the
                    // flag is cleared.
                    if ((int)row["new"] == 1)
                    {
                        row["new"] = false;
                    }

                }
            }
            // Refreshing the snapshot makes later closed-document checks compare against what was
            // just saved.
            if (zapisowAudytow)
                ZapamietajTabeleSzczegZalPrzedMod();

            

            return zapisowAudytow;
        }
        /// <summary>
        /// Returns the columns an attachment may use as required plus allowed bits; kategoria is a
        /// dictionary entry whose parent is the supercategory. It returns zero before 2008 or when
        /// no matching entry is found.
        /// </summary>
        public long PodajWymagalnoscEfektywnaDlaZalacznika(Guid zalacznik, Guid kategoria)
        {
            SlownikHelper sh = SlownikHelper.GetInstance(StanSlownikaNaDzien);

            // The supercategory is the parent of kategoria, so PozycjaNadrzednaID must be set.
            Guid kategoriaId = (Guid)sh.PodajPozycjeSlownika(kategoria).PozycjaNadrzednaID;

            PozycjaSlownika poz = sh.PodajPozycjeSlownika(kategoriaId);

            // When 'zarzadzenia' follow 'uchwaly' (full detail), a 'zarzadzenia' parent is
            // resolved as 'uchwaly'.
            if (UkladZarzadzenTakiJakUchwal)
            {
                if (poz.Kod.ToString() == "zarzadzenia")
                {
                    kategoriaId = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.nadkategorieDokumentuPlanistycznego, "uchwaly").ID;
                }
            }

            if (RokOd >= 2019)
            {
                DataRow r = PodajKonfiguracjeDlaKategorii(kategoriaId, sh.PodajPozycjeSlownika(zalacznik).WartoscBitowa, RokOd);

                // Sum of the two masks: required 3 and allowed 12 give 15. The sum equals their
                // bitwise OR only when no bit lies in both.
                if (r != null)
                    return (long)r[NameFactory.uch_SzczegolowoscZalacznikowWzor.WymaganeKolumny] + (long)r[NameFactory.uch_SzczegolowoscZalacznikowWzor.DopuszczalneKolumny];
                else
                    return 0;
            }
            else
            {
                DataView dv = podajWymagalnoscDlaKategorii(kategoriaId, RokOd);

                Guid z = zalacznik;
                // The view is built before this test but is not used for years before 2008.
                if (RokOd < 2008)
                    return 0;
                dv.Sort = NameFactory.ad_Slownik.WartoscBitowa;

                // The attachment is first matched by bit to the requirement dictionary's own
                // entry, whose row is then found by ID. If the bit lookup fails, the original
                // attachment ID is searched instead.
                DataRowView[] row1 = dv.FindRows(new object[] { sh.PodajPozycjeSlownika(zalacznik).WartoscBitowa });
                if (row1.Length != 0)
                {
                    z = (Guid)row1[0][NameFactory.ad_Slownik.ID];
                }
                dv.Sort = NameFactory.ad_Slownik.ID;

                DataRowView[] row = dv.FindRows(new object[] { z });
                if (row.Length != 0)
                {
                    return (long)row[0][NameFactory.ad_Slownik.Atrybut] + (long)row[0][NameFactory.ad_Slownik.Atrybut2];
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Returns the WypelnianeKolumny bitmask this layout stores for an attachment in the given
        /// category. The attachment is first mapped to the ID used in the detail rows; the result
        /// is 0 when no such row exists.
        /// </summary>
        public long PodajSzczegolowoscDlaZalacznika(Guid zalacznik, Guid kategoria)
        {
            SlownikHelper sh = SlownikHelper.GetInstance(StanSlownikaNaDzien);

            Guid kategoriaId = (Guid)sh.PodajPozycjeSlownika(kategoria).PozycjaNadrzednaID;

            PozycjaSlownika poz = sh.PodajPozycjeSlownika(kategoriaId);

            if (UkladZarzadzenTakiJakUchwal)
            {
                if (poz.Kod.ToString() == "zarzadzenia")
                {
                    kategoriaId = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.nadkategorieDokumentuPlanistycznego, "uchwaly").ID;
                }
            }


            Guid co_id = zalacznik;

            // From 2019 the pattern row, found by the attachment's bit, supplies the attachment
            // ID; no pattern row means 0.
            if (RokOd >= 2019)
            {
                DataRow r1 = PodajKonfiguracjeDlaKategorii(kategoriaId, sh.PodajPozycjeSlownika(zalacznik).WartoscBitowa, RokOd);
                if (r1 != null)
                {
                    co_id = (Guid)r1[NameFactory.uch_SzczegolowoscZalacznikowWzor.Zalacznik_slo_ID];
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                if (RokOd < 2008)
                {
                    co_id = zalacznik;
                }
                else
                {
                    // From 2008 to 2018 the dictionary is chosen as in
                    // podajWymagalnoscDlaKategorii: full in full detail, partial only for
                    // 'uchwaly' in partial detail. The ID comes from SloZalaczniki by dictionary
                    // and bit.
                    Guid slownik;
                    if (UchwalyPelnaSzczegolowosc)
                    {
                        //wez slownik system
                        slownik = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGiudDlaMetaslownika(SlownikHelper.Kod.zalacznikiDokPlanWPelnejSzczegolowosci);
                    }
                    else
                    {
                        if (kategoriaId == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.nadkategorieDokumentuPlanistycznego, "uchwaly"))
                        {
                            slownik = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGiudDlaMetaslownika(SlownikHelper.Kod.zalacznikiDokPlanWNiepelnejSzczegolowosci);
                        }
                        else
                        {
                            //wez slownik system
                            slownik = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGiudDlaMetaslownika(SlownikHelper.Kod.zalacznikiDokPlanWPelnejSzczegolowosci);
                        }
                    }

                    // The sort is set on the view SloZalaczniki returns, and the key order must
                    // match the FindRows arguments.
                    DataView dv = SloZalaczniki;
                    dv.Sort = NameFactory.ad_Slownik.mslo_ID + " , " + NameFactory.ad_Slownik.WartoscBitowa;
                    DataRowView[] row2 = dv.FindRows(new object[] { slownik, sh.PodajPozycjeSlownika(zalacznik).WartoscBitowa });
                    if (row2.Length != 0)
                    {
                        co_id = (Guid)row2[0][NameFactory.ad_Slownik.ID];
                    }
                }
            }



            // Key order matches the view's sort: supercategory first, then attachment.
            DataRowView[] co_ID_test = _szczegolowoscZalacznikowDataView.FindRows(new object[] { kategoriaId, co_id });

            if (co_ID_test.Length != 0)
            {
                return (long)co_ID_test[0][NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny];
            }
            else
            {
                return 0;
            }
        }

        #region IDKEKE

        /// <summary>
        /// Resolves the layout type from the document type as the loading constructor does, and
        /// returns the stored layout's ID. It returns null when no layout exists for that unit,
        /// year and level.
        /// </summary>
        public static object PodajIDUkladuDokumentowPlanistycznych(Guid jstConstID, int rok, Guid poziom, Guid typdokumentu)
        {
            SimpleParameterCollection sc = new SimpleParameterCollection();
            AbstractMSSQLWrapper dbWrapper1 = new DBUkladDokumentowPlanistycznych();



            sc.Add("rokOd", rok);
            sc.Add("typdokumentu", typdokumentu);
            Guid typukladu = (Guid)((DBUkladDokumentowPlanistycznych)dbWrapper1).PodajTypUkladuNaPodstawieTypuDokumentu(sc);

            sc.Add("jstConstID", jstConstID);
            sc.Add("poziom", poziom);
            sc.Add("typukladu", typukladu);


            DataTable dt = dbWrapper1.GetExtendedTable(sc,"PodajUkladDlaJst");

            if (dt.Rows.Count == 0)
            {
                return null;
            }
            else
            {

                return dt.Rows[0][NameFactory.uch_UkladDokumentowPlanistycznych.ID];

            }
        }
        #endregion
        #region SlQlQlslsl
        /// <summary>
        /// Puts on the clipboard an SQL UPDATE setting the first selected row's WypelnianeKolumny
        /// to its current mask, preceded by a comment line. With no selection, an empty string is
        /// copied.
        /// </summary>
        public void KopiujSqlDoSchowka()
        {
            string sql = string.Empty;
            if (ZaznaczonyZalacznik != null)
            {

                sql = string.Format("-- zmiana zestawu zaznaczonych kolumn w załączniku {0}\n", NazwaSekcjiKolumnDlaZaznaczonegoZalacznika);
                sql += string.Format("UPDATE [uch_SzczegolowoscZalacznikow] SET [sz_WypelnianeKolumny]={0} WHERE [sz_ID]=N'{1}'", KolmnyZaznaczonegoZalacznika.ToString(), ZaznaczonyZalacznik[0].ToString());
            }

            // Clipboard.SetDataObject must run on a single-threaded apartment thread.
            Clipboard.SetDataObject(sql);

        }

        #endregion


        /// <summary>
        /// Aligns the 'planyFinansowe' Wydatki row with the groups setting. Groups off selects
        /// par_ID and fp_ID and clears gpr_ID; groups on does the reverse. It returns without
        /// notifying when the setting is DBNull.
        /// </summary>
        public void PoprawZaznaczenieKolumn()
        {
            if (this.GrupyWPlanachFinansowych == DBNull.Value)
                return;

            SlownikHelper slow_Help = SlownikHelper.GetInstance(StanSlownikaNaDzien);
            Guid zalacznikiWydatki = slow_Help.PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokPlanWNiepelnejSzczegolowosci, "Wydatki");

            Guid kategoriaWP = slow_Help.PodajGuidPozycjiSlownika(SlownikHelper.Kod.nadkategorieDokumentuPlanistycznego, "planyFinansowe");

            DataView tabZalacznikow = new DataView(this._szczegolowoscZalacznikowDataTable);
            // Filters on supercategory and attachment, with each Guid written as a quoted string
            // in the filter expression.
            tabZalacznikow.RowFilter = String.Format("{0}='{1}' and {2}='{3}'", NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID, kategoriaWP, NameFactory.uch_SzczegolowoscZalacznikow.Zalacznik_slo_ID, zalacznikiWydatki);



            // Changes are made only when exactly one such row exists, but the change notification
            // fires in every case.
            if (tabZalacznikow.Count == 1)
            {
                if ((bool)this.GrupyWPlanachFinansowych == false)
                {

                    ZaznaczKolumne(tabZalacznikow, NameFactory.uch_Pozycja.par_ID);

                    ZaznaczKolumne(tabZalacznikow, NameFactory.uch_Pozycja.fp_ID);

                    OdznaczKolumne(tabZalacznikow, NameFactory.uch_Pozycja.gpr_ID);

                }
                else
                {
                    OdznaczKolumne(tabZalacznikow, NameFactory.uch_Pozycja.par_ID);

                    OdznaczKolumne(tabZalacznikow, NameFactory.uch_Pozycja.fp_ID);

                    ZaznaczKolumne(tabZalacznikow, NameFactory.uch_Pozycja.gpr_ID);

                }
            }
            this.onPropertyChanged();
        }

        /// <summary>
        /// Adds the column's bit to the first row of dv only when it is missing, so the addition
        /// acts as a bitwise OR. Mask 4 plus bit 8 gives 12, and a mask already holding 8 stays
        /// unchanged.
        /// </summary>
        private void ZaznaczKolumne(DataView dv, string nazwaKolumny)
        {
            DataView slownikKolumn = new DataView(_kolumnyDataTable);
            slownikKolumn.Sort = NameFactory.ad_Slownik.Kod;
            long checkcolumnvalue = (long)slownikKolumn.FindRows(nazwaKolumny)[0][NameFactory.ad_Slownik.WartoscBitowa];


            if ((Convert.ToInt64(dv[0][NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny]) & checkcolumnvalue) <= 0)
            {
                dv[0][NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny] = (long)dv[0][NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny] + checkcolumnvalue;
            }
        }
        /// <summary>
        /// Subtracts the column's bit only when it is set, so subtraction acts as clearing. 12
        /// minus 8 gives 4, and a mask of 4 stays 4.
        /// </summary>
        private void OdznaczKolumne(DataView dv, string nazwaKolumny)
        {
            DataView slownikKolumn = new DataView(_kolumnyDataTable);
            slownikKolumn.Sort = NameFactory.ad_Slownik.Kod;
            long checkcolumnvalue = (long)slownikKolumn.FindRows(nazwaKolumny)[0][NameFactory.ad_Slownik.WartoscBitowa];

            if ((Convert.ToInt64(dv[0][NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny]) & checkcolumnvalue) > 0)
            {
                dv[0][NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny] = (long)dv[0][NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny] - checkcolumnvalue;
            }
        }

        #region Properties
        /// <summary>
        /// A DBNull value in the row is returned as null.
        /// </summary>
        public object JstID
        {
            get
            {
                if (Row[NameFactory.uch_UkladDokumentowPlanistycznych.jst_ID] == DBNull.Value)
                {
                    return null;
                }
                else
                {
                    return Row[NameFactory.uch_UkladDokumentowPlanistycznych.jst_ID];
                }
            }
        }

        /// <summary>
        /// Unit const ID. Setting a Guid also stores that unit's ID as of StanSlownikaNaDzien, a
        /// string records an error and clears both columns, and any other value clears them without
        /// an error.
        /// </summary>
        public object jstConstId
        {
            get
            {
                return Row[NameFactory.uch_UkladDokumentowPlanistycznych.jst_ConstID];
            }
            set
            {
                // An earlier error for this property is dropped before the new value is examined.
                ErrorList.ClearErrorForProperty("jstConstId");
                Jednostka jnota = null;

                if (value is string)
                {
                    ErrorList.Add(new Error("Wybierz właściwą jednostkę", "jstConstId"));
                    jnota = null;
                    Row[NameFactory.uch_UkladDokumentowPlanistycznych.jst_ID] = DBNull.Value;
                    Row[NameFactory.uch_UkladDokumentowPlanistycznych.jst_ConstID] = DBNull.Value;
                }
                else if (value is Guid)
                {
                    // The unit is resolved for the dictionary date, so its ID can differ from the
                    // const ID passed in.
                    jnota = new Jednostka((Guid)value, StanSlownikaNaDzien);

                    Row[NameFactory.uch_UkladDokumentowPlanistycznych.jst_ID] = jnota.ID;
                    Row[NameFactory.uch_UkladDokumentowPlanistycznych.jst_ConstID] = value;
                }
                else
                {
                    Row[NameFactory.uch_UkladDokumentowPlanistycznych.jst_ID] = DBNull.Value;
                    Row[NameFactory.uch_UkladDokumentowPlanistycznych.jst_ConstID] = DBNull.Value;
                }


            }
        }

        public DateTime DataOd
        {
            get
            {
                return (DateTime)Row[NameFactory.uch_UkladDokumentowPlanistycznych.DataOd];
            }
            set
            {
                Row[NameFactory.uch_UkladDokumentowPlanistycznych.DataOd] = value;
            }
        }

        public Object Poziom
        {
            get
            {
                return Row[NameFactory.uch_UkladDokumentowPlanistycznych.PoziomSystemu_slo_ID];
            }
            set
            {
                Row[NameFactory.uch_UkladDokumentowPlanistycznych.PoziomSystemu_slo_ID] = value;
            }
        }

        public Object TypUkladu
        {
            get
            {
                return Row[NameFactory.uch_UkladDokumentowPlanistycznych.TypUkladu_slo_ID];
            }
            set
            {
                Row[NameFactory.uch_UkladDokumentowPlanistycznych.TypUkladu_slo_ID] = value;
            }
        }

        public Object DataDo
        {
            get
            {
                return Row[NameFactory.uch_UkladDokumentowPlanistycznych.DataDo];
            }
            set
            {
                Row[NameFactory.uch_UkladDokumentowPlanistycznych.DataDo] = value;
            }
        }

        /// <summary>
        /// Year of DataOd; setting it moves DataOd to 1 January of that year, which every dated
        /// dictionary lookup depends on.
        /// </summary>
        public int RokOd
        {
            get
            {
                return DataOd.Year;
            }
            set
            {
                DataOd = new DateTime(value, 1, 1);
            }
        }

        /// <summary>
        /// Year of DataDo, or DBNull. Setting null, DBNull or an empty string clears DataDo; any
        /// other value is parsed as a year and stored as 1 January, so non-numeric text throws in
        /// int.Parse.
        /// </summary>
        public Object RokDo
        {
            get
            {
                return (DataDo != null && DataDo != DBNull.Value) ? ((DateTime)DataDo).Year : (object)DBNull.Value;
            }
            set
            {
                if (value == null || value == DBNull.Value || value.ToString() == string.Empty)
                    DataDo = DBNull.Value;
                else
                    DataDo = new DateTime(int.Parse(value.ToString()), 1, 1);
            }
        }

        /// <summary>
        /// Mirrors UchwalyPelnaSzczegolowosc; the category mapping in
        /// PodajWymagalnoscEfektywnaDlaZalacznika and PodajSzczegolowoscDlaZalacznika reads it.
        /// </summary>
        public bool UkladZarzadzenTakiJakUchwal
        {
            get
            {
                return UchwalyPelnaSzczegolowosc;
            }
        }
        /// <summary>
        /// Switching the detail level can refuse because of closed documents, or ask for
        /// confirmation. It can then delete stored detail rows, save, reload the detail table, and
        /// reset the groups setting.
        /// </summary>
        public bool UchwalyPelnaSzczegolowosc
        {
            get
            {
                return (bool)Row[NameFactory.uch_UkladDokumentowPlanistycznych.UchwalyPelnaSzczegolowosc];
            }
            set
            {

                // Applies only once detail rows are loaded: a real change is ignored silently when
                // CzyMoznaZmienicSzczegolowosc refuses.
                if (_szczegolowoscZalacznikowDataTable != null)
                {
                    if (Row[NameFactory.uch_UkladDokumentowPlanistycznych.UchwalyPelnaSzczegolowosc] != DBNull.Value &&
                         (bool)Row[NameFactory.uch_UkladDokumentowPlanistycznych.UchwalyPelnaSzczegolowosc] != value
                         && !this.CzyMoznaZmienicSzczegolowosc())
                        return;
                }


                // The old groups setting is kept so a cancelled change can restore it. Outside a
                // copy, it becomes false for full detail or years before 2019, and DBNull
                // otherwise, which WeryfikujDane then asks the user to fill.
                var grupyPrzedZmiana = this.GrupyWPlanachFinansowych;
                if (!_trwaKopiowanie)
                {
                    if (value || RokOd < 2019)
                    {
                        this.GrupyWPlanachFinansowych = false;
                    }
                    else
                    {
                        this.GrupyWPlanachFinansowych = DBNull.Value;
                    }
                }


                if (_szczegolowoscZalacznikowDataTable != null)
                {
                    var zmianaWszystkich = false;

                    var dbSzz = new DBSzczegolowoscZalacznikow();

                    //zmiana w bazie
                    if (!IsNew && dbSzz.SprawdzCzyIstniejeKonfUkl(ID) && (bool)Row[NameFactory.uch_UkladDokumentowPlanistycznych.UchwalyPelnaSzczegolowosc] != value)
                    {
                        // Asked only for a saved layout that has stored detail configuration. Yes
                        // deletes that configuration at once; No restores the groups setting and
                        // returns without changing the flag or notifying.
                        DomainDialog.Result result = onDomainDialog("Zmiana szczegołowości spowoduje utratę zapisanych wcześniej konfiguracji w tym układzie ." + Environment.NewLine + "Czy chcesz kontynuować ?", DomainDialog.MessageType.question);

                        if (result == DomainDialog.Result.Yes)
                        {
                            dbSzz.UsunKonfSzczegUkladu(ID);
                            zmianaWszystkich = true;
                        }
                        else
                        {
                            this.GrupyWPlanachFinansowych = grupyPrzedZmiana;
                            return;
                        }

                    }

                    // Computed before the write, so the reload below runs only when the flag
                    // really changed.
                    bool jestZmiana = (((bool)Row[NameFactory.uch_UkladDokumentowPlanistycznych.UchwalyPelnaSzczegolowosc] == value) == false);
                    Row[NameFactory.uch_UkladDokumentowPlanistycznych.UchwalyPelnaSzczegolowosc] = value;

                    if (jestZmiana)
                    {
                        ustawTabeleZalacznikowJesliUchwalyWPelnejSzczegolowosci();
                    }

                    // After the stored configuration is deleted, the whole layout is saved and the
                    // detail rows are reloaded, which also retakes the snapshot.
                    if (zmianaWszystkich)
                    {

                        ZapiszDane();

                        PobierzDaneZal();

                    }

                }

                // Written again here so the flag is set even when no detail table is loaded yet,
                // as happens in the constructors.
                Row[NameFactory.uch_UkladDokumentowPlanistycznych.UchwalyPelnaSzczegolowosc] = value;

                onPropertyChanged();
            }
        }

        public bool UzyjGrupSystemowych
        {
            get
            {
                return (bool)Row[NameFactory.uch_UkladDokumentowPlanistycznych.UzyjGrupSystemowych];
            }
            set
            {
                Row[NameFactory.uch_UkladDokumentowPlanistycznych.UzyjGrupSystemowych] = value;
            }
        }


        /// <summary>
        /// Loads the detail rows and rebuilds the sorted view, replacing both instances. It sets no
        /// ignore flags and takes no snapshot.
        /// </summary>
        private void pobierzWlasciwaSzczegolowoscZalacznikow()
        {
            SimpleParameterCollection sc = new SimpleParameterCollection();
            sc.Add("IdUkladu", ID);
            sc.Add("StanNaDzien", new DateTime(RokOd, 1, 1));

            if (RokOd < 2008)
            {
                _szczegolowoscZalacznikowDataTable = new DBSzczegolowoscZalacznikow().PodajTabele(sc);
            }
            else
            {
                _szczegolowoscZalacznikowDataTable = new DBSzczegolowoscZalacznikow().PodajTabele(sc, UchwalyPelnaSzczegolowosc,RokOd);
            }
            _szczegolowoscZalacznikowDataView = new DataView(_szczegolowoscZalacznikowDataTable);
            _szczegolowoscZalacznikowDataView.Sort = NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID + "," + NameFactory.uch_SzczegolowoscZalacznikow.Zalacznik_slo_ID;

        }

        /// <summary>
        /// Reloads the detail rows and sets 'ignore': in full detail every 'zarzadzenia' row is
        /// hidden, in partial detail every row is shown. SzczegolowoscZalacznikowDataView filters
        /// on this flag, and PobierzXml deletes flagged rows.
        /// </summary>
        private void ustawTabeleZalacznikowJesliUchwalyWPelnejSzczegolowosci()
        {
            pobierzWlasciwaSzczegolowoscZalacznikow();

            if (UchwalyPelnaSzczegolowosc)
            {
                //zarzadzenia wylaczane zawsze

                foreach (DataRow row in _szczegolowoscZalacznikowDataTable.Rows)
                {
                    Guid test = (Guid)row[NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID];
                    // The supercategory ID is looked up again for every row through the undated
                    // dictionary instance.
                    if (test == SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.nadkategorieDokumentuPlanistycznego, "Zarzadzenia").ID)
                        row["ignore"] = true;
                }
            }
            else
            {
                foreach (DataRow row in _szczegolowoscZalacznikowDataTable.Rows)
                {
                    row["ignore"] = false;
                }
            }
        }

        public object GrupyWPlanachFinansowych
        {
            get
            {
                return Row[NameFactory.uch_UkladDokumentowPlanistycznych.GrupyWPlanachFinansowych];
            }
            set
            {
                Row[NameFactory.uch_UkladDokumentowPlanistycznych.GrupyWPlanachFinansowych] = value;
            }
        }

        /// <summary>
        /// True from 2019 on; the setter ignores every assignment.
        /// </summary>
        public bool GrupyWPlanachFinansowychMozliwe
        {
            get
            {
                if (RokOd >= 2019)
                    return true;
                else
                    return false;
            }
            set
            {

            }
        }

        /// <summary>
        /// The groups choice is editable only in partial detail.
        /// </summary>
        public bool GrupyWPlanachFinansowychEnabled
        {
            get
            {
                return !this.UchwalyPelnaSzczegolowosc;
            }
        }




        public bool WeakValidation
        {
            get
            {
                return _weakvalidation;
            }
            set
            {
                _weakvalidation = value;
            }
        }



        /// <summary>
        /// Picked detail rows. Setting exactly one ID marks the dictionary columns whose bits are
        /// in that attachment's dictionary Atrybut; any other value unmarks every column.
        /// Exceptions are written to the console and swallowed.
        /// </summary>
        public Guid[] ZaznaczonyZalacznik
        {
            get
            {
                return _zaznaczonyZalacznik;

            }
            set
            {
                try
                {
                    _zaznaczonyZalacznik = value;

                    if (value != null && value.Length == 1)
                    {
                        // Rows.Find needs a primary key on the detail table. An unknown ID returns
                        // early, skipping AcceptChanges and the change notification.
                        DataRow row = _szczegolowoscZalacznikowDataTable.Rows.Find(_zaznaczonyZalacznik[0]);
                        if (row == null)
                            return;

                        Guid zalacznik = (Guid)row[NameFactory.uch_SzczegolowoscZalacznikow.Zalacznik_slo_ID];

                        SlownikHelper sh = SlownikHelper.GetInstance(StanSlownikaNaDzien);

                        long co = sh.PodajPozycjeSlownika(zalacznik).Atrybut;

                        foreach (DataRow kolumnaRow in _kolumnyDataTable.Rows)
                        {
                            if (((long)kolumnaRow[NameFactory.ad_Slownik.WartoscBitowa] & co) > 0)
                            {
                                kolumnaRow.BeginEdit();
                                kolumnaRow["zaznacz"] = true;
                            }
                            else
                            {
                                kolumnaRow.BeginEdit();
                                kolumnaRow["zaznacz"] = false;
                            }
                        }
                    }
                    else
                    {
                        foreach (DataRow kolumnaRow in _kolumnyDataTable.Rows)
                        {
                            kolumnaRow.BeginEdit();
                            kolumnaRow["zaznacz"] = false;
                        }
                    }
                    // Commits the 'zaznacz' edits begun above.
                    _kolumnyDataTable.AcceptChanges();
                }
                catch (Exception e)
                {
                    Console.Write(e);
                }
                onPropertyChanged();
            }
        }

        /// <summary>
        /// Header text for the column panel, naming the first picked row's attachment and
        /// supercategory; an empty string when nothing is picked.
        /// </summary>
        public string NazwaSekcjiKolumnDlaZaznaczonegoZalacznika
        {
            get
            {
                if (_zaznaczonyZalacznik == null || _zaznaczonyZalacznik.Length == 0)
                    return "";

                DataRow row = _szczegolowoscZalacznikowDataTable.Rows.Find(_zaznaczonyZalacznik[0]);

                if (row != null)
                {
                    SlownikHelper sh = SlownikHelper.GetInstance(StanSlownikaNaDzien);

                    return "Kolumny dla załącznika: " + 
                        sh.PodajPozycjeSlownika((Guid)row[NameFactory.uch_SzczegolowoscZalacznikow.Zalacznik_slo_ID]).Nazwa + " w dokumencie: " +
                        sh.PodajPozycjeSlownika((Guid)row[NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID]).Nazwa;
                }

                return "Kolumny dla załącznika:(Nie zaznaczono załącznika)";
            }
        }



        /// <summary>
        /// Bitmask of the first picked row, or 0 when there is no selection or row. The setter
        /// writes it between BeginEdit and EndEdit and needs a selection to exist.
        /// </summary>
        public long KolmnyZaznaczonegoZalacznika
        {
            get
            {
                if (_zaznaczonyZalacznik == null || _zaznaczonyZalacznik.Length == 0)
                    return 0;

                DataRow row = _szczegolowoscZalacznikowDataTable.Rows.Find(_zaznaczonyZalacznik[0]);

                if (row != null)
                {
                    return (long)row[NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny];
                }

                return 0;
            }
            set
            {
                DataRow row = _szczegolowoscZalacznikowDataTable.Rows.Find(_zaznaczonyZalacznik[0]);
                if (row != null)
                {
                    row.BeginEdit();
                    row[NameFactory.uch_SzczegolowoscZalacznikow.WypelnianeKolumny] = value;
                    row.EndEdit();
                }
            }
        }

        public DataTable SzczegolowoscZalacznikow
        {
            get
            {
                return _szczegolowoscZalacznikowDataTable;
            }
            set
            {
                _szczegolowoscZalacznikowDataTable = value;
            }
        }

        /// <summary>
        /// A fresh view on every call over the current table, hiding rows with ignore set, so
        /// callers see the replacement table after a reload.
        /// </summary>
        public DataView SzczegolowoscZalacznikowDataView
        {
            get
            {
                

                DataView rozX = new DataView(_szczegolowoscZalacznikowDataTable);
                rozX.RowFilter = "ignore = 0";
                return rozX;

            }
        }
        public DataView SloZaznaczoneJednostki
        {
            get
            {
                return _sloZaznaczoneJednostki;
            }
        }

        /// <summary>
        /// Attachment dictionary for the year and detail level: the general one before 2008, the
        /// full-detail one in full detail, and otherwise the combined partial-and-full view.
        /// </summary>
        public DataView SloZalaczniki
        {
            get
            {
                if (RokOd < 2008)
                {
                    return SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych);
                }
                else
                {
                    if (UchwalyPelnaSzczegolowosc)
                    {

                        return SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.zalacznikiDokPlanWPelnejSzczegolowosci);
                    }
                    else
                    {
                        return podajSlownikDlaPelnejINiepelnjSzczegolowosci();
                    }

                }

            }
        }

        public DataView SloNadkategorie
        {
            get
            {
                return SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.nadkategorieDokumentuPlanistycznego);
            }
        }

        public DataView SloKolumny
        {
            get
            {
                return _kolumnyDataView;
            }
        }

        public DataView SloTypuUkladu
        {
            get
            {
                return _sloTypyUkladu;
            }
        }

        public override bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
        }

        /// <summary>
        /// Wizards are offered only when the licence unit type is JST or RIO.
        /// </summary>
        public bool CzyDostepneKreatory
        {
            get
            {
                return Model.Common.Licencja.Instance.TypJednostki == Model.Common.Licencja.TypJednostkiEnum.JST ||
                    Model.Common.Licencja.Instance.TypJednostki == Model.Common.Licencja.TypJednostkiEnum.RIO;
            }
        }

        /// <summary>
        /// Created on first read; Inicjalizuj adds its wizards through this getter.
        /// </summary>
        public KoleckcjaKreatorow Kreatory
        {
            get
            {
                if ( _kreatory == null)
                {
                    _kreatory = new KoleckcjaKreatorow();
                }
                return _kreatory;
            }
            set
            {
                _kreatory = value;
            }
        }

        #endregion

        public bool TrwaKopiowanie
        {
            get
            {
                return _trwaKopiowanie;
            }
        }

        #region XmlSerialization
        /// <summary>
        /// Writes header values and the detail rows as XML. Rows flagged ignore are deleted from
        /// the working table first, which changes the live detail data.
        /// </summary>
        public void PobierzXml(System.Xml.XmlWriter xml)
        {
            // ToList copies the rows, so deleting inside the loop does not alter the collection
            // being enumerated.
            foreach (var row in _szczegolowoscZalacznikowDataTable.Rows.Cast<DataRow>().ToList())
            {
                if ((int)row["ignore"] == 1 && row.RowState != DataRowState.Deleted)
                {
                    row.Delete();
                }

            }

            xml.WriteElementString("ID", ID.ToString());
            xml.WriteElementString("Rok", RokOd.ToString());
            xml.WriteElementString("JST_CONSTID", jstConstId.ToString());
            xml.WriteElementString("UzyjGrupSystemowych", UzyjGrupSystemowych.ToString());
            xml.WriteElementString("UchwalyPelnaSzczegolowosc", UchwalyPelnaSzczegolowosc.ToString());
            xml.WriteElementString("UkladZarzadzenTakiJakUchwal", UkladZarzadzenTakiJakUchwal.ToString());
            xml.WriteElementString("GrupyWPlanachFinansowych", GrupyWPlanachFinansowych.ToString());

            // Level and layout type are written as dictionary codes, with the type resolved as of
            // 1 January of RokOd, so WczytajZXml can map them back by code.
            xml.WriteElementString("PoziomSystemu", SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)Poziom).Kod.ToString());

            DateTime tmpdata = new DateTime(RokOd, 1, 1);
            xml.WriteElementString("TypUkladu", SlownikHelper.GetInstance(tmpdata).PodajPozycjeSlownika((Guid)TypUkladu).Kod.ToString());

            DataTableSerializer serializer = new DataTableSerializer(_szczegolowoscZalacznikowDataTable);
            serializer.TagTableName = "Szczegoly";
            serializer.FlatSerialize(xml);
        }

        /// <summary>
        /// Reads to the end of the stream and keeps the value of the last 'ID' element.
        /// </summary>
        public void WczytajIDZXml(System.Xml.XmlReader xml)
        {
            while (xml.Read())
            {
                if (xml.NodeType == System.Xml.XmlNodeType.Element && xml.Name == "ID")
                {
                    ID = new Guid(xml.ReadString());
                }
            }
        }
        /// <summary>
        /// Applies header elements in document order and replaces the detail rows from a 'Tabela'
        /// element. 'Rok' must come before 'TypUkladu', which resolves by that year, and
        /// 'GrupyWPlanachFinansowych' must come after 'UchwalyPelnaSzczegolowosc', whose setter
        /// resets it.
        /// </summary>
        public void WczytajZXml(System.Xml.XmlReader xml)
        {
            while (xml.Read())
            {
                if (xml.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (xml.Name == "Rok")
                    {
                        RokOd = Convert.ToInt32(xml.ReadString());
                        StanSlownikaNaDzien = new DateTime(RokOd, 1, 1);
                    }
                    if (xml.Name == "JST_CONSTID")
                    {
                        jstConstId = new Guid(xml.ReadString());
                    }
                    if (xml.Name == "UzyjGrupSystemowych")
                    {
                        UzyjGrupSystemowych = Convert.ToBoolean(xml.ReadString());
                    }
                    if (xml.Name == "UchwalyPelnaSzczegolowosc")
                    {
                        UchwalyPelnaSzczegolowosc = Convert.ToBoolean(xml.ReadString());
                    }
                    if (xml.Name == "GrupyWPlanachFinansowych")
                    {
                        GrupyWPlanachFinansowych = Convert.ToBoolean(xml.ReadString());
                    }

                    if (xml.Name == "PoziomSystemu")
                    {
                        Poziom = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyOdbiorcow, xml.ReadString()).ID;
                    }
                    if (xml.Name == "TypUkladu")
                    {
                        DateTime tmpdata = new DateTime(RokOd, 1, 1);
                        TypUkladu = SlownikHelper.GetInstance(tmpdata).PodajPozycjeSlownika(SlownikHelper.Kod.typyUkladowDokumentowPlanistycznych, xml.ReadString()).ID;
                    }
                    if (xml.Name == "ID")
                    {
                        ID = new Guid(xml.ReadString());
                    }
                    if (xml.Name == "Tabela")
                    {
                        _szczegolowoscZalacznikowDataTable.Clear();
                        DataTableSerializer serializer = new DataTableSerializer();
                        serializer.FlatDeserialize(xml, _szczegolowoscZalacznikowDataTable);
                        foreach (DataRow row in _szczegolowoscZalacznikowDataTable.Rows)
                        {
                            // Imported rows are flagged new exactly when this layout is new.
                            row["new"] = IsNew;
                        }
                    }
                }
            }

            // A missing level defaults to the 'JST' entry; a missing layout type defaults to
            // 'UchwalyDo2008' before 2009 and to 'Uchwaly' from 2009.
            if (Poziom == DBNull.Value)
            {
                Poziom = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST");
            }
            if (TypUkladu == DBNull.Value)
            {
                if (RokOd < 2009)
                {
                    TypUkladu = SlownikHelper.GetInstance().PodajGuidPozycjiSlownikaWszystkie(SlownikHelper.Kod.typyUkladowDokumentowPlanistycznych, "UchwalyDo2008");
                }
                else
                {
                    TypUkladu = SlownikHelper.GetInstance().PodajGuidPozycjiSlownikaWszystkie(SlownikHelper.Kod.typyUkladowDokumentowPlanistycznych, "Uchwaly");
                }
            }

        }
        #endregion

        #region IBindable

        /// <summary>
        /// Handle for the only bindable property, ZaznaczonyZalacznik.
        /// </summary>
        public BindowalnaWlasciwosc BindowalneWlasciwosci_ZaznaczonyZalacznik;
        public override void InicjujBindowalneWlasciwosci()
        {
            this.BindowalneWlasciwosci_ZaznaczonyZalacznik = new BindowalnaWlasciwosc("ZaznaczonyZalacznik");
        }

        /// <summary>
        /// Any other handle raises ArgumentOutOfRangeException naming the property.
        /// </summary>
        public override object PobierzWlasciwosc(BindowalnaWlasciwosc bindowalnaWlasciwosc)
        {
            if (bindowalnaWlasciwosc.Equals(this.BindowalneWlasciwosci_ZaznaczonyZalacznik))
            {
                return this.ZaznaczonyZalacznik;
            }
            throw new ArgumentOutOfRangeException(string.Format("Nie istnieje właściwość o nazwie '{0}'.", bindowalnaWlasciwosc.NazwaWlasciwosci));
        }

        /// <summary>
        /// The value must be a Guid array or null; any other type makes the cast throw.
        /// </summary>
        public override void UstawWlasciwosc(BindowalnaWlasciwosc bindowalnaWlasciwosc, object wartosc)
        {
            if (bindowalnaWlasciwosc.Equals(this.BindowalneWlasciwosci_ZaznaczonyZalacznik))
            {
                this.ZaznaczonyZalacznik = (Guid[])wartosc;
                return;
            }
            throw new ArgumentOutOfRangeException(string.Format("Nie istnieje właściwość o nazwie '{0}'.", bindowalnaWlasciwosc.NazwaWlasciwosci));
        }
        #endregion
    }
}
