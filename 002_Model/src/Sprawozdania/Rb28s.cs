/*
 * Models the Rb-28S expenditure report as a domain object with two detail tables: positions, keyed
 * by dział, rozdział, paragraf, finansowanie and grupa, and development grants, keyed by a fixed
 * row symbol. The constructor builds both detail data sources, sets their column rules and then
 * attaches RowChanged handlers, which keep the text symbol columns in step with the classification
 * GUIDs and can start online verification. Bulk operations such as XML loading detach these
 * handlers first and reattach them afterwards. Year thresholds switch behaviour: group handling
 * and group-aware keys apply from 2019, and column tags from 2020. Separate routines copy planned
 * amounts from a planning document, export and import the report as XML, and serve cached
 * per-field values for many JSTs from a static sorted list.
 */
using DBWrapper;
using DBWrapper.Administracja;
using DBWrapper.Sprawozdania;
using Model.Administracja;
using Model.Common;
using Model.Sprawozdania.Kreatory;
using Model.Sprawozdania.Serializacja;
using Model.Uchwaly;
using Velletec.Library.DbWrapper;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;

namespace Model.Sprawozdania
{
    /// <summary>
    /// klasa warstwy domenowej modelująca sprawozdanie Rb-28S
    /// </summary>
    public class Rb28s : SprawozdanieGrupyParagrafow
    {
        /// <summary>
        /// stała  reprezentująca indeks tabeli zawierającej pozycje sprawozdania
        /// </summary>
        public const int DDSL_POZYCJE = 0;
        /// <summary>
        /// stała reprezentująca indeks tabeli zawierającej dotacje rozwojowe
        /// </summary>
        public const int DDSL_DOTACJE_ROZWOJOWE = 1;

        /// <summary>
        /// stała reprezentująca kod słownika na którego podstawie zamieszczono obiekty definiujące sprawozdanie
        /// </summary>
        public const string KCSP_DDSL_POZYCJE = "Rb-28s";
        /// <summary>
        /// Dictionary code for the development-grants part. It becomes the extended property of the
        /// second detail table and is passed to that data source as the "spr_czesc" parameter.
        /// </summary>
        public const string KCSP_DDSL_DOTACJE_ROZWOJOWE = "Rb-28sd";

        /// <summary>
        /// For reports from 2019 onward, positions can be edited only after a detail level has been
        /// chosen, so a DBNull DostepneGrupyParagrafow blocks editing even when ItemsAllowEdit is
        /// true. Example: Rok "2020", ItemsAllowEdit true, DostepneGrupyParagrafow DBNull gives
        /// false. Before 2019 the result is just ItemsAllowEdit.
        /// </summary>
        public bool CzyDozwolonaEdycjaPozycji
        {
            get
            {
                if (Convert.ToInt16(Okres.Rok) >= 2019)
                {
                    return ItemsAllowEdit && !(DostepneGrupyParagrafow == DBNull.Value);
                }
                return ItemsAllowEdit;
            }
        }

        /// <summary>
        /// Returns a boxed bool that is true only when the report is not read-only and Wersja is 0,
        /// so the detail-level choice can be changed only on the base version of an editable
        /// report.
        /// </summary>
        public object DostepneGrupyParagrafowEnabled
        {
            get
            {
                return !ReadOnly && (int)Wersja == 0;
            }
        }

        /// <summary>
        /// Lazily filled cache for PodajNiedostepneKolumnyJakoAtrybut. Null means not yet read.
        /// Once set, it is kept for the life of this instance and is never refreshed.
        /// </summary>
        private object _niedsotepneKolumnyAtrybut;

        /// <summary>
        /// Właściwość decyduje o obsłudze grup paragrafów w sprawozdaniu (od roku 2019).
        /// </summary>
        public override bool CzyObslugaGrup
        {
            // True for every year after 2018, so 2019 gives true and 2018 gives false. This
            // matches the ">= 2019" checks used elsewhere in this class for edit rights, grouping
            // columns and the logical key.
            get
            {
                if (Convert.ToInt32(Okres.Rok) > 2018)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// właściwość ta zwraca Guid pozycji słownika obiektów podlegających weryfikacji dla Rb-28s
        /// </summary>
        public override Guid TypObiektuDoWeryfikacjiID
        {
            get
            {
                // Looks up the verification-object dictionary entry coded "rb28s", resolved
                // against the dictionary state at StanSlownikaNaDzien.
                return SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "rb28s");

            }
        }
        #region konstruktory

        /// <summary>
        /// konstruktor bezparametrowy - tworzy nowy obiekt DomainObject z nowym ID
        /// </summary>
        public Rb28s()
            : this(Guid.NewGuid())
        {
        }
        /// <summary>
        /// konstruktor wyszukujący obiekt o zadanym ID
        /// </summary>
        /// <param name="id"> klucz główny typu Guid pobranego z bazy danych </param> 
        public Rb28s(Guid id)
            : this(id, new SprawozdanieParameters())
        { }

        /// <summary>
        /// Main constructor. The order matters. TypSpr must be known before DodajKreatory casts it.
        /// The positions source (index 0) is created and configured before the extra parameters are
        /// added. The grants source (index 1) is built after those parameters exist. Handlers are
        /// attached last, so none of the setup writes fire RowChanged.
        /// </summary>
        public Rb28s(Guid id, SprawozdanieParameters sp)
            : base(id, sp)
        {
            // A report loaded without a type falls back to the dictionary entry for "Rb-28s".
            // Without this, the (Guid) cast passed to DodajKreatory would fail on DBNull.
            if (TypSpr == DBNull.Value) TypSpr = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, KCSP_DDSL_POZYCJE);

            // Loads the expense groups defined by regulation for this JST, read from the
            // budget-classification dictionary at its own reference date.
            _grupyWydatkowe = Klasyfikacja.GetInstance(StanNaDzienSlownikaKlasyfikacjiBudzetowej()).PodajGrupy(StanNaDzienSlownikaKlasyfikacjiBudzetowej(), Klasyfikacja.TypParagrafu.wydatkowy, Klasyfikacja.TypGrupy.systemowaZRozporzadzenia, JstConstId);
            //inicjacja kreatorow
            DodajKreatory((Guid)TypSpr);

            //utworzenie listy tablic detalicznych
            DetailDataSourceList.Add(new DetailDataSource(new DBRb28s(), _sprParameters));

            // The table name identifies this table in the DataSet, and the verifier registers
            // tables under this name, as it does for the other reports it loads.
            DetailDataSourceList[0].DetailDataTable.TableName = "Rb-28s_Pozycje";
            // Extended property "1" tags the table with the report dictionary code, so code that
            // receives only the DataTable can still tell which part it holds.
            DetailDataSourceList[0].DetailDataTable.ExtendedProperties.Add("1", KCSP_DDSL_POZYCJE);

            // The ID and all classification columns accept DBNull. A row can be created before its
            // classification is chosen, the Add handler assigns the ID, and imported group-summary
            // rows keep par_ID and fp_ID empty.
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.ID].AllowDBNull = true;
            // The default spr_ID is this report's ID, so every new row is linked to this header.
            // StworzRelacje relies on that link.
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.spr_ID].DefaultValue = ID;
            // dz_ID and its text Dzial may be empty. The RowChanged handler writes DBNull into
            // Dzial whenever dz_ID is DBNull.
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.dz_ID].AllowDBNull = true;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.Dzial].AllowDBNull = true;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.roz_ID].AllowDBNull = true;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.Rozdzial].AllowDBNull = true;
            // par_ID and fp_ID must accept DBNull because group-level rows, built by import or the
            // planning wizard, hold only dział, rozdział and grupa.
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.par_ID].AllowDBNull = true;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.Paragraf].AllowDBNull = true;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.fp_ID].AllowDBNull = true;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.FinPar].AllowDBNull = true;
            // gp_ID and Grupa are filled from 2019 onward, when grupa is part of the grouping
            // columns and the logical key.
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.gp_ID].AllowDBNull = true;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.Grupa].AllowDBNull = true;

            // Every amount column defaults to 0. Code that casts PL to decimal and adds to it,
            // such as the planning wizard and XML import, needs new rows to start at zero rather
            // than DBNull.
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.PL].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.ZA].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.WW].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.ZO].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.ZW].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.WN].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.LU].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.RB].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.WFS].DefaultValue = 0;

            // These parameters go into the shared parameter list before the grants source is built
            // below, so that source is created with the report type, the part code and the JST ID.
            _sprParameters.Add(new SimpleParameter("spr_typ", KCSP_DDSL_POZYCJE));
            _sprParameters.Add(new SimpleParameter("spr_czesc", KCSP_DDSL_DOTACJE_ROZWOJOWE));
            _sprParameters.Add(new SimpleParameter("jst_ID", JstId));

            // The grants table is loaded from DBRb28sd. Its rows are the predefined lines of the
            // grants section, which import later finds by Symbol.
            DetailDataSourceList.Add(new DetailDataSource(new DBRb28sd(), _sprParameters, true));

            // Index 1 of DetailDataSourceList matches the DDSL_DOTACJE_ROZWOJOWE constant. The
            // name identifies the table when it is registered or serialised.
            DetailDataSourceList[1].DetailDataTable.TableName = "Rb-28s_DotacjeRozwojowe";
            DetailDataSourceList[1].DetailDataTable.ExtendedProperties.Add("1", KCSP_DDSL_DOTACJE_ROZWOJOWE);

            // Kod, Symbol and Opis describe the fixed row definition and are read-only. Users,
            // import and export change only P, W and the note, and import finds rows by Symbol.
            DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            // The grants amounts default to 0, like the position amounts, so export can test them
            // as decimals.
            DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_Rb28sd.P].DefaultValue = 0;
            DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_Rb28sd.W].DefaultValue = 0;
            // Rows flagged Nowy = 1 and still Unchanged get P and W set to 0. The write moves them
            // to Modified, so they are saved with explicit zeros. Nowy must hold a number, since
            // Convert.ToInt32 does not accept DBNull. Handlers are not yet attached, so these
            // writes run no handler logic.
            foreach (DataRow r in DetailDataSourceList[1].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(r["Nowy"]) == 1 && r.RowState == DataRowState.Unchanged)
                {
                    r[NameFactory.sb_Rb28sd.P] = 0;
                    r[NameFactory.sb_Rb28sd.W] = 0;
                }
            }
            // Handlers are attached only now. Every earlier write in the constructor therefore
            // skips symbol recalculation and online verification.
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Imported XML is always checked against the control rules after loading.
        /// </summary>
        public override bool CzyWeryfikowacRegulamiKontrolnymiPoImporciezXML()
        {
            return true;
        }

        #endregion

        #region PobierzXml i WczytajZXml
        /// <summary>
        /// Metoda - wczytuje wszystkie właściwości obiektu do strumienia XmlWriter dostarczonego jako parametr 
        /// </summary>
        /// <param name="xml"></param>
        public override void PobierzXml(System.Xml.XmlWriter xml)
        {
            try
            {
                // The whole object is written by SerializatorRb28s, and exceptions are passed on
                // to the caller.
                SerializatorRb28s.ZapiszXmlZObiektu(this, xml);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Metoda - wczytuje wszystkie właściwości obiektu ze strumienia XmlReader dostarczonego jako parametr 
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="WersjaSkladnika"></param>
        public override void WczytajZXml(System.Xml.XmlReader xml, int WersjaSkladnika)
        {
            try
            {
                // Handlers are detached before loading. Otherwise every loaded row would run
                // symbol lookups and possibly start online verification.
                UsunZdarzeniaTabel();
                SerializatorRb28s.ZaladujObiektZXmla(this, xml);

                // Naprawa błędnych statusów
                KonfiguracjaStatusow(new SprawozdanieParameters(false));

                // Handlers are reattached only after statuses are reconfigured, so status
                // correction does not fire them.
                PodepnijZdarzeniaTabel();

            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion


        #region PodajSzczegololwosci

        /// <summary>
        /// Returns the boxed detail-level flag for the JST and year only when the query yields
        /// exactly one value. It returns null when there is none or more than one, so callers must
        /// treat null as undetermined. The element must be a bool for the cast to succeed.
        /// </summary>
        public static Object PodajSzczegolowoscWDanymRoku(Guid jst_ConstID, int rok)
        {
            List<Object> _lista = new DBSprawozdanie().PodajSzczegolowoscWDanymRokuJST(jst_ConstID, Convert.ToInt16(rok), KCSP_DDSL_POZYCJE);
            if (_lista.Count == 1)
            {
                return (bool)_lista[0];
            }
            return null;
        }
        /// <summary>
        /// Same contract as PodajSzczegolowoscWDanymRoku, but the lookup is by year and report ID.
        /// It gives a boxed bool for exactly one result and null otherwise.
        /// </summary>
        public static Object PodajSzczegolowoscRb28sWDanymRokuSOLTENOR(int rok,Guid spr_ID)
        {
            List<Object> _lista = new DBSprawozdanie().PodajSzczegolowoscWDanymRokuSOLTENOR(Convert.ToInt16(rok), spr_ID, KCSP_DDSL_POZYCJE);
            if (_lista.Count == 1)
            {
                return (bool)_lista[0];
            }
            return null;
        }

        #endregion

        #region UzupelnijDaneSprawozdania
        /// <summary>
        /// After the base fill, for group years, reads this report's detail level. If exactly one
        /// value comes back, a fresh copy of the report is loaded and, if it already exists in the
        /// database, confirmed, given that detail level, and saved under weak validation. Weak
        /// validation skips the detail-level and status checks during that save.
        /// </summary>
        protected override void UzupelnijDaneSprawozdania(DateTime stanNa, Guid jst_ID, DataRow drJednostka, SprawozdanieParameters sp, bool force = false)
        {
            base.UzupelnijDaneSprawozdania(stanNa, jst_ID, drJednostka, sp, force);
            if (CzyObslugaGrup)
            {
                List<Object> _lista = new DBSprawozdanie().PodajSzczegolowoscWDanymRokuSOLTENOR(Convert.ToInt16(this.Okres.Rok), this.ID, KCSP_DDSL_POZYCJE);
                if (_lista.Count == 1)
                {
                    // The cast to Rb28s below assumes the report type in sp resolves to this
                    // class. A new, unsaved report is left alone.
                    Sprawozdanie _temp = Sprawozdanie._dzialajNaSprawozdaniu(stanNa, ID, (Guid)sp.TypSprawozdania_slo_ID, Sprawozdanie.rodzajAkcji.Podaj);
                    if (!_temp.IsNew)
                    {
                        Model.Common.SubSystemFactory.Concrete.MakeSprawozdanieHelper(_temp).UstawPotwierdzenie();
                        // WeakValidation makes WeryfikujStatusy return true and
                        // WeryfikujSzczegolowosc add nothing, so the save is not refused while the
                        // detail level is being set.
                        _temp.WeakValidation = true;
                        ((Rb28s)_temp).DostepneGrupyParagrafow = (bool)_lista[0];
                        ((Rb28s)_temp).PropagujSzczegolowoscPrzyZapisie = false;
                        _temp.ZapiszDane();
                        // The flag is reset only if ZapiszDane returns normally.
                        _temp.WeakValidation = false;
                    }
                }
            }
        }

        #endregion

        #region EksportXML, ImportXML
        /// <summary>
        /// Adds the detail level to the header as lower-case text, so a bool true is written as
        /// "true". When DostepneGrupyParagrafow is DBNull the element is left out.
        /// </summary>
        protected override XmlWriter EksportXMLNaglowekSprawozdaniaEkstraInfo(XmlWriter xml)
        {
            xml = base.EksportXMLNaglowekSprawozdaniaEkstraInfo(xml);
            if (DostepneGrupyParagrafow != DBNull.Value)
            {
                xml.WriteElementString("DostepneGrupyParagrafow", DostepneGrupyParagrafow.ToString().ToLower());
            }
            return xml;
        }

        /// <summary>
        /// Before the first verification, finds the Rb-NDS, Rb-Z, Rb-ST and Rb-30s reports of the
        /// same JST and period. The Rb-Z and Rb-30s lookups also pass the Jednostkowe flag. Each
        /// detail table of every report found is registered under its table name, so verification
        /// rules can read data from those other reports.
        /// </summary>
        public override void Weryfikator_PrzedPierwszaWeryfikacja(object sender, EventArgs e)
        {
            // wgraj tabele detaliczne sprawozdań szczetólowych, wymaganych przez regułę weryfikacyjną
            var sprRb28nds = this.PodajIDSprawozdania((Guid)JstConstId, "Rb-NDS", Okres);
            var sprRb28Zs = this.PodajIDSprawozdania((Guid)JstConstId, "Rb-Z", Okres, Jednostkowe);
            var sprRbSTs = this.PodajIDSprawozdania((Guid)JstConstId, "Rb-ST", Okres);
            var sprRb30ss = this.PodajIDSprawozdania((Guid)JstConstId, "Rb-30s", Okres, Jednostkowe);

            // A result that is not a Guid, such as null or DBNull, means no such report exists,
            // and nothing is registered for it.
            if (sprRb28nds is Guid)
            {
                var rbnds = new RbNDS((Guid)sprRb28nds);
                foreach (DetailDataSource detail in rbnds.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(detail.DetailDataTable, detail.DetailDataTable.TableName);
                }
            }

            if (sprRb28Zs is Guid)
            {
                var rbz = new RbZ((Guid)sprRb28Zs);
                foreach (DetailDataSource detail in rbz.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(detail.DetailDataTable, detail.DetailDataTable.TableName);
                }
            }

            if (sprRbSTs is Guid)
            {
                var rbst = new RbST((Guid)sprRbSTs);
                foreach (DetailDataSource detail in rbst.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(detail.DetailDataTable, detail.DetailDataTable.TableName);
                }
            }

            if (sprRb30ss is Guid)
            {
                var rb30s = new Rb30s((Guid)sprRb30ss);
                foreach (DetailDataSource detail in rb30s.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(detail.DetailDataTable, detail.DetailDataTable.TableName);
                }
            }
        }

        /// <summary>
        /// When CzyUstalJednolitaSzczegolowoscPrzyZapisie is set, all Rb28s and Rb50w reports for
        /// the licence's ConstID and year are brought to one detail level before this report is
        /// saved. If that step fails, the save stops and returns false without calling the base
        /// save.
        /// </summary>
        protected override bool ZapiszDoBazy()
        {
            if (this.CzyUstalJednolitaSzczegolowoscPrzyZapisie)
            {
                // The list is keyed by the licence ConstID, not by this report's JstConstId, so it
                // spans every unit under the licence for that year.
                var listaRb28s = new DBSprawozdanie().PodajListeRb28sRb50wDoUjednolicenia((Guid)Licencja.Instance.ConstID, Convert.ToInt16(Okres.Rok));
                if (!UstawJednolitaSzczegolowosc(listaRb28s))
                {
                    return false;
                }
            }

            if (!base.ZapiszDoBazy())
                return false;

            return true;
        }




        /// <summary>
        /// Adds no wizards at all, not even the base ones, while reports are being filled in bulk
        /// or in package-recovery mode. Otherwise it adds the base wizards, then the
        /// resolution-plan wizard (only at one subsystem level, chosen by name, and only when items
        /// are editable), then the financial-plan wizard for JO reports. Both wizards need edit
        /// permission.
        /// </summary>
        protected override void DodajKreatory(Guid typSpr)
        {
            if (Sprawozdanie.trwaUzupelnianieSprawozdan)
            {
                return;
            }

            if (Licencja.Instance.TrybOdzyskaniaPaczek)
            {
                return;
            }

            base.DodajKreatory(typSpr);
            // The level name is compared as an exact string.
            if (Model.Common.SubSystemFactory.Concrete.getNazwaDlaPoziomu() == "BeSTia" && !this.ItemsReadOnly)
            {
                PobierzPlanDoRb28SzUchwaly _kreatorPobrania = new PobierzPlanDoRb28SzUchwaly(this);
                _kreatorPobrania.Uprawnienie = edytowanieVerb;
                this.Kreatory.Add(_kreatorPobrania);
            }
            if (this.CzySprawozdanieJo)
            {
                PobierzPlanDoRb28SzPlanuFinansowego _kreatorPobraniaPF = new PobierzPlanDoRb28SzPlanuFinansowego(this);
                _kreatorPobraniaPF.Uprawnienie = edytowanieVerb;
                this.Kreatory.Add(_kreatorPobraniaPF);
            }

        }
        /// <summary>
        /// Copies plan amounts from the budget resolution document type.
        /// </summary>
        public void PobierzPlanZUchwaly()
        {
            PobierzZDokumentuPlanistycznego("Uchwala");
        }
        /// <summary>
        /// Copies plan amounts from the financial plan document type.
        /// </summary>
        public void PobierzZPlanuFinansowego()
        {
            PobierzZDokumentuPlanistycznego("PlanFinansowy");
        }
        /// <summary>
        /// Replaces the PL column with amounts from the planning document's "Wydatki" attachment.
        /// The checks run in order: read-only status, the source JST, the document and its rows, a
        /// chosen detail level, and a detail level that matches the document. Only then is every PL
        /// set to 0 and each plan row's PoZmianie added to the matching position, or a new position
        /// created for it.
        /// </summary>
        public void PobierzZDokumentuPlanistycznego(string kodTypuDokumentuPlanistycznego)
        {
            if (DokumentReadOnly == true)
            {
                this.onDomainDialog("Nie można wykonać operacji ponieważ nie pozwala na to status sprawozdania!", DomainDialog.MessageType.error);
                return;
            }

            // Works directly on the live positions table, so each write below fires the positions
            // RowChanged handler.
            DataTable pozycjeSprawozdania = this.DetailDataSourceList[0].DetailDataTable;
            DataTable dlPlan = null;
            Guid dokument_Jst_ConstID = Guid.Empty;

            // A JO report taking a resolution reads the parent unit's resolution and later keeps
            // only plan rows assigned to this JST. All other cases read the document of the
            // report's own JST.
            if (this.CzySprawozdanieJo & kodTypuDokumentuPlanistycznego == "Uchwala")
            {
                // With no parent unit the method returns without any message.
                if (this.Jednostka.JednostkaNadrzedna == null)
                    return;
                else
                    dokument_Jst_ConstID = this.Jednostka.JednostkaNadrzedna.ConstID;
            }
            else
            {
                dokument_Jst_ConstID = (Guid)this.JstConstId;
            }
            // Looks up the planning document of the requested type in force at the report's
            // dictionary date.
            Model.Uchwaly.Dokument _budzet = Budzet.PodajPlanBudzetuNaDanyDzien(dokument_Jst_ConstID, this.StanSlownikaNaDzien, true, kodTypuDokumentuPlanistycznego);
            if ((_budzet != null))
            {
                // If the document or its "Wydatki" attachment is missing, dlPlan stays null and
                // the "no planning data" message below is shown.
                if (_budzet.PodajZalacznik("Wydatki") != null)
                {
                    var _zalacznikPozycje = (Model.Uchwaly.Pozycje)_budzet.PodajZalacznik("Wydatki");
                    dlPlan = _zalacznikPozycje.TabelaPozycji;
                }
            }

            // With group handling on, the detail level must already be chosen, because it decides
            // whether plan rows are matched by grupa or by paragraf and finansowanie.
            if (this.DostepneGrupyParagrafow == DBNull.Value && CzyObslugaGrup)
            {
                this.onDomainDialog("Nie określono jeszcze szczegółowości sprawozdnia." + Environment.NewLine + " W takiej sytuacji uruchomienie kreatora jest niemożliwe.", DomainDialog.MessageType.information);
                return;
            }

            // An empty plan also stops here, before any existing PL is cleared.
            if (dlPlan == null || dlPlan.Rows.Count <= 0)
            {
                this.onDomainDialog("Brak danych planistycznych.", DomainDialog.MessageType.information);
                return;
            }

            // A report using groups (true) needs a document whose editable dictionary columns
            // include gpr_ID, and a report without groups (false) needs one without it. Example:
            // DostepneGrupyParagrafow true and a document without gpr_ID means a mismatch, so the
            // method stops. _budzet cannot be null here, because dlPlan is set only from it.
            if (CzyObslugaGrup && ((bool)DostepneGrupyParagrafow) != (_budzet.PozycjeWydatek.EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.gpr_ID) >= 0))
            {
                this.onDomainDialog("Szczegółowość dokumentu planistycznego jest różna od szczegółowości sprawozdnia." + Environment.NewLine +
                                " W takiej sytuacji uruchomienie kreatora jest niemożliwe.", DomainDialog.MessageType.information);
                return;
            }

            //wyzeruj plan
            foreach (DataRow r in pozycjeSprawozdania.Rows)
                r[NameFactory.sb_Rb28s.PL] = 0;

            // All PL values were set to 0 just above, so the plan replaces earlier PL rather than
            // adding to it. Several plan rows that match the same position add up in that
            // position.
            string Filter;
            // zaktualizuj pozycje dla istniejacej klasyfikacji
            foreach (DataRow r in dlPlan.Rows)
            {
                // PoZmianie must be a non-null decimal for this cast. Zero amounts are skipped, so
                // they never create empty positions.
                if ((decimal)r["PoZmianie"] == 0)
                    continue;
                if (kodTypuDokumentuPlanistycznego == "Uchwala" && CzySprawozdanieJo)
                {
                    // For a JO report taking the parent's resolution, only plan rows whose
                    // jst_ConstID equals this report's JST are used. Rows with no unit are
                    // skipped.
                    if (r[NameFactory.uch_Pozycja.jst_ConstID] == null || r[NameFactory.uch_Pozycja.jst_ConstID] == DBNull.Value || (Guid)r[NameFactory.uch_Pozycja.jst_ConstID] != (Guid)JstConstId)
                        continue;
                }
                // Matches on the text symbol columns, which the RowChanged handler fills from the
                // GUIDs. Example: grouped mode, poz_Dzial "600", poz_Rozdzial "60016",
                // poz_GrupaRozp "G1" gives "rb28s_Dzial = '600' AND rb28s_Rozdzial = '60016' AND
                // rb28s_Grupa = 'G1'".
                Filter = "rb28s_Dzial = '" + r["poz_Dzial"].ToString() + "' AND rb28s_Rozdzial = '" + r["poz_Rozdzial"].ToString() + "'";
                // In grouped mode a position is identified by grupa alone. Otherwise paragraf and
                // FinPar are used, and ISNULL makes an empty or DBNull plan FinPar (text "") match
                // a position whose FinPar is null.
                if (CzyObslugaGrup && (bool)DostepneGrupyParagrafow)
                    Filter += " AND rb28s_Grupa = '" + r["poz_GrupaRozp"].ToString() + "'";
                else
                    Filter += " AND rb28s_Paragraf = '" + r["poz_Paragraf"].ToString() + "' AND ISNULL(rb28s_FinPar, '') = '" + r["poz_FinPar"].ToString() + "'";

                // If several positions match the filter, only the first receives the amount.
                DataRow[] RowPlan = pozycjeSprawozdania.Select(Filter);

                if (RowPlan.Length > 0)
                    RowPlan[0][NameFactory.sb_Rb28s.PL] = (decimal)RowPlan[0][NameFactory.sb_Rb28s.PL] + (decimal)r["PoZmianie"];
                else
                {
                    // klasyfikacja nieznana w sprawozdaniu - dodaj pozycję
                    DataRow rowNew = pozycjeSprawozdania.NewRow();
                    // The new row's classification GUIDs are looked up from the plan's text codes.
                    // Codes that are DBNull give DBNull GUIDs, so a grouped plan row produces a
                    // group-level position without paragraf and finansowanie.
                    rowNew[NameFactory.sb_Rb28s.spr_ID] = this.ID;
                    rowNew[NameFactory.sb_Rb28s.dz_ID] = Klasyfikacja.GetInstance().PodajGuidDzialu(r["poz_Dzial"].ToString());
                    rowNew[NameFactory.sb_Rb28s.roz_ID] = Klasyfikacja.GetInstance().PodajGuidRozdzialu(r["poz_Rozdzial"].ToString());
                    rowNew[NameFactory.sb_Rb28s.par_ID] = r["poz_Paragraf"] != DBNull.Value ? Klasyfikacja.GetInstance().PodajGuidParagrafu(r["poz_Paragraf"].ToString(), Klasyfikacja.TypParagrafu.wydatkowy) : DBNull.Value;
                    rowNew[NameFactory.sb_Rb28s.fp_ID] = r["poz_FinPar"] != DBNull.Value ? Klasyfikacja.GetInstance().PodajGuidFinansowania(r["poz_FinPar"].ToString(), Klasyfikacja.Finansowanie.wydatkow) : DBNull.Value;
                    rowNew[NameFactory.sb_Rb28s.gp_ID] = r["poz_GrupaRozp"] != DBNull.Value ? Klasyfikacja.GetInstance().PodajGuidGrupy(r["poz_GrupaRozp"].ToString(), Klasyfikacja.TypParagrafu.wydatkowy, Klasyfikacja.TypGrupy.systemowaZRozporzadzenia) : DBNull.Value;
                    rowNew[NameFactory.sb_Rb28s.PL] = (decimal)r["PoZmianie"];

                    // The group GUID is completed before Rows.Add. The Add handler then computes
                    // the Grupa symbol along with the other symbols and assigns the row ID.
                    UstawGuidGrupy(rowNew, NameFactory.sb_Rb28s.gp_ID, NameFactory.sb_Rb28s.par_ID, NameFactory.sb_Rb28s.fp_ID);

                    // Adding the row fires RowChanged with Add, which assigns a new ID and fills
                    // the text symbols.
                    pozycjeSprawozdania.Rows.Add(rowNew);

                }

            }
            // This confirmation appears whenever the copy loop completes, including when every
            // plan row was skipped.
            this.onDomainDialog("Pobrano dane planistyczne.", DomainDialog.MessageType.information);
        }

        /// <summary>
        /// Returns the cached value if present. Otherwise it asks the database once, using the unit
        /// type used for configuration, the period, the Rb-28s report type and the Jednostkowe
        /// flag. tableName is not used, so both tables get the same value. Jednostkowe must be
        /// non-null for the bool cast.
        /// </summary>
        public override long PodajNiedostepneKolumnyJakoAtrybut(string tableName)
        {
            if (_niedsotepneKolumnyAtrybut == null)
            {
                DBSprawozdanieWiersz _dbSW = new DBSprawozdanieWiersz();
                _niedsotepneKolumnyAtrybut = _dbSW.PodajNiedostepneKolumnyJakoAtrybut(this.podajTypJednostkiDoKonfiguracji(this.Jednostka, (bool)this.Jednostkowe), (Guid)OkresId, SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, KCSP_DDSL_POZYCJE), (bool)this.Jednostkowe);
            }
            return (long)_niedsotepneKolumnyAtrybut;
        }

        /// <summary>
        /// After the base reset, deletes every position row, walking backwards. Deleting an Added
        /// row removes it from the collection, and the backward walk keeps the remaining indexes
        /// valid. The grants table is not touched here.
        /// </summary>
        public override void WyzerujDaneSprawozdania()
        {
            base.WyzerujDaneSprawozdania();
            for (Int32 i = DetailDataSourceList[0].DetailDataTable.Rows.Count - 1; i >= 0; i--)
                DetailDataSourceList[0].DetailDataTable.Rows[i].Delete();
        }

        /// <summary>
        /// Reports before 2020 get no tags. From 2020 each amount column gets a distinct power of
        /// two (PL 1 up to WN 256), so any set of columns can be combined into one integer with
        /// bitwise OR without collisions. The same map is returned for every tableIndex.
        /// </summary>
        protected override Hashtable PodajListeKolumnZTagami(int tableIndex)
        {
            if (Convert.ToInt32(Okres.Rok) < 2020)
                return null;
            return new Hashtable{
                 { "rb28s_PL", 1 },  { "rb28s_ZA", 2 },  { "rb28s_WW", 4 },  { "rb28s_ZO", 8 },   { "rb28s_ZW", 16 }, { "rb28s_LU", 32 }, { "rb28s_RB", 64 }, { "rb28s_WFS", 128 },
                 { "rb28s_WN", 256 }
            };
        }

        /// <summary>
        /// Columns that identify a position during aggregation. Positions are grouped by
        /// classification GUIDs, with gp_ID added from 2019. Grants rows are grouped by their
        /// row-definition ID sw_ID. Any other index gets an empty list.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnGrupowanych(int tableIndex)
        {
            ArrayList retVal = new ArrayList();
            switch (tableIndex)
            {
                case DDSL_POZYCJE:
                    if (Convert.ToInt16(this.Okres.Rok) >= 2019)
                    {
                        return new ArrayList(new string[] { NameFactory.sb_Rb28s.dz_ID, NameFactory.sb_Rb28s.roz_ID, NameFactory.sb_Rb28s.par_ID, NameFactory.sb_Rb28s.fp_ID, NameFactory.sb_Rb28s.gp_ID });
                    }
                    return new ArrayList(new string[] { NameFactory.sb_Rb28s.dz_ID, NameFactory.sb_Rb28s.roz_ID, NameFactory.sb_Rb28s.par_ID, NameFactory.sb_Rb28s.fp_ID });
                case DDSL_DOTACJE_ROZWOJOWE:
                    retVal.Add(NameFactory.sb_Rb28sd.sw_ID);
                    return retVal;
                default:
                    return retVal;
            }
        }

        /// <summary>
        /// The logical key uses the text symbols rather than the GUIDs, with Grupa added from 2019.
        /// tableIndex is not checked, so the same list is returned for both tables.
        /// </summary>
        protected override ArrayList PodajListeKolumnKluczaLogicznego(int tableIndex)
        {
            if (Convert.ToInt16(this.Okres.Rok) >= 2019)
            {
                return new ArrayList(new string[] { NameFactory.sb_Rb28s.Dzial, NameFactory.sb_Rb28s.Rozdzial, NameFactory.sb_Rb28s.Paragraf, NameFactory.sb_Rb28s.FinPar, NameFactory.sb_Rb28s.Grupa });
            }
            return new ArrayList(new string[] { NameFactory.sb_Rb28s.Dzial, NameFactory.sb_Rb28s.Rozdzial, NameFactory.sb_Rb28s.Paragraf, NameFactory.sb_Rb28s.FinPar });
        }

        /// <summary>
        /// Amount columns summed during aggregation: the nine position amounts, or P and W for
        /// grants. Any other index gets an empty list.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
        {
            ArrayList retVal = new ArrayList();
            switch (tableIndex)
            {
                case DDSL_POZYCJE:
                    return new ArrayList(new string[] { "rb28s_PL", "rb28s_ZA", "rb28s_WW", "rb28s_ZO", "rb28s_ZW", "rb28s_WN", "rb28s_LU", "rb28s_RB", "rb28s_WFS" });
                case DDSL_DOTACJE_ROZWOJOWE:
                    retVal.Add(NameFactory.sb_Rb28sd.P);
                    retVal.Add(NameFactory.sb_Rb28sd.W);
                    return retVal;
                default:
                    return retVal;
            }
        }

        /// <summary>
        /// Only the positions table and unknown indexes are aggregated. The grants table returns
        /// false, so its P and W lists above are not used for summing while this stays false.
        /// </summary>
        protected override bool CzyAgregowac(Int32 tableIndex)
        {
            switch (tableIndex)
            {
                case DDSL_POZYCJE:
                    return true;
                case DDSL_DOTACJE_ROZWOJOWE:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Metoda podpina zdrzrenia obiektów tabel
        /// </summary>
        public override void PodepnijZdarzeniaTabel()
        {
            // Attaches one handler per table. Calls must be paired with UsunZdarzeniaTabel,
            // because attaching twice would run each handler twice per change.
            DetailDataSourceList[0].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable_RowChanged);
            DetailDataSourceList[1].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable1_RowChanged);

        }

        /// <summary>
        /// Metoda odpina zdrzrenia obiektów tabel
        /// </summary>
        public override void UsunZdarzeniaTabel()
        {
            // Removal works with a new delegate instance because delegates compare equal when they
            // share the same target and method.
            DetailDataSourceList[0].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable_RowChanged);
            DetailDataSourceList[1].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
        }

        /// <summary>
        /// Aggregation reuses the ordinary attach logic, so handlers are active again after
        /// aggregated rows have been written.
        /// </summary>
        public override void PodepnijZdarzeniaTabelPoAgregacji()
        {
            PodepnijZdarzeniaTabel();

        }

        /// <summary>
        /// Aggregation writes many rows, so handlers are removed first to avoid symbol lookups and
        /// verification on each row.
        /// </summary>
        public override void UsunZdarzeniaTabelPrzedAgregacja()
        {
            UsunZdarzeniaTabel();
        }

        /// <summary>
        /// Metoda tworzy relacje w DataSet.
        /// </summary>
        protected override void StworzRelacje()
        {
            // Puts the header table and both detail tables into SprDataSet and links the header ID
            // to spr_ID in each detail table. A DataTable can belong to only one DataSet, so these
            // tables must not already be in another one.
            try
            {
                base.StworzRelacje();

                this.SprDataSet.Tables.Add(this._sourceDataTable);
                this.SprDataSet.Tables.Add(this.DetailDataSourceList[0].DetailDataTable);
                this.SprDataSet.Tables.Add(this.DetailDataSourceList[1].DetailDataTable);
                // DataRelationCollection.Add with two columns also creates constraints by default.
                // Every detail row's spr_ID must then exist among the header IDs, which the spr_ID
                // default of this report's ID provides.
                this.SprDataSet.Relations.Add(this._sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.spr_ID]);
                this.SprDataSet.Relations.Add(this._sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], this.DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_Rb28sd.spr_ID]);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region ROW CHANGED
        /// <summary>
        /// Reakcja na zmianę w tabeli  detalicznej.
        /// </summary>
        /// <param name="sender">Tabela detaliczna</param>
        /// <param name="e">Wiersz tabeli detalicznej</param>
        private void _detailDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // The handler detaches itself first because it writes to e.Row, and each of those
            // writes would otherwise raise RowChanged again and recurse. It is reattached as its
            // last step.
            DetailDataSourceList[0].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable_RowChanged);
            // Only Add and Change are handled. Delete, Commit and Rollback actions pass through
            // untouched.
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                // Decimal fields are normalised before the symbols and defaults are computed.
                setDecimalFieldValueToDefault(e.Row);
                if (e.Action == DataRowAction.Add)
                {
                    // Each newly added row gets a fresh GUID. That is why the ID column accepts
                    // DBNull when a row is created.
                    e.Row[NameFactory.sb_Rb28s.ID] = Guid.NewGuid();
                }
                // Each text symbol is recomputed from its GUID using the dictionary at
                // StanSlownikaNaDzien. A cleared GUID clears the text, so a row whose dz_ID is set
                // to DBNull gets Dzial DBNull. The planning wizard filters on these texts.
                if (e.Row[NameFactory.sb_Rb28s.dz_ID] != DBNull.Value)
                {
                    e.Row[NameFactory.sb_Rb28s.Dzial] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolDzialu((Guid)e.Row[NameFactory.sb_Rb28s.dz_ID]);
                }
                else
                {
                    e.Row[NameFactory.sb_Rb28s.Dzial] = DBNull.Value;
                }
                if (e.Row[NameFactory.sb_Rb28s.roz_ID] != DBNull.Value)
                {
                    e.Row[NameFactory.sb_Rb28s.Rozdzial] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolRozdzialu((Guid)e.Row[NameFactory.sb_Rb28s.roz_ID]);
                }
                else
                {
                    e.Row[NameFactory.sb_Rb28s.Rozdzial] = DBNull.Value;
                }

                if (e.Row[NameFactory.sb_Rb28s.par_ID] != DBNull.Value)
                {
                    e.Row[NameFactory.sb_Rb28s.Paragraf] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolParagrafu((Guid)e.Row[NameFactory.sb_Rb28s.par_ID]);
                }
                else
                {
                    e.Row[NameFactory.sb_Rb28s.Paragraf] = DBNull.Value;
                }

                if (e.Row[NameFactory.sb_Rb28s.fp_ID] != DBNull.Value)
                {
                    e.Row[NameFactory.sb_Rb28s.FinPar] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolFinansowania((Guid)e.Row[NameFactory.sb_Rb28s.fp_ID]);
                }
                else
                {
                    e.Row[NameFactory.sb_Rb28s.FinPar] = DBNull.Value;
                }

                if (e.Row[NameFactory.sb_Rb28s.gp_ID] != DBNull.Value)
                {
                    // The group symbol is read from the regulation-defined expense groups, the
                    // same kind loaded into _grupyWydatkowe.
                    e.Row[NameFactory.sb_Rb28s.Grupa] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolGrupy(Klasyfikacja.TypParagrafu.wydatkowy, Klasyfikacja.TypGrupy.systemowaZRozporzadzenia, (Guid)e.Row[NameFactory.sb_Rb28s.gp_ID]);
                }
                else
                {
                    e.Row[NameFactory.sb_Rb28s.Grupa] = DBNull.Value;
                }


                // When PowtarzajKlasyfikacje is on, the row's dział, rozdział, paragraf and
                // finansowanie become column defaults, so the next new row starts with them. gp_ID
                // is not carried over. When it is off, the defaults are cleared. Import switches
                // this off before it builds rows.
                if (this.PowtarzajKlasyfikacje)
                {
                    DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.dz_ID].DefaultValue = e.Row[NameFactory.sb_Rb28s.dz_ID];
                    DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.roz_ID].DefaultValue = e.Row[NameFactory.sb_Rb28s.roz_ID];
                    DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.par_ID].DefaultValue = e.Row[NameFactory.sb_Rb28s.par_ID];
                    DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.fp_ID].DefaultValue = e.Row[NameFactory.sb_Rb28s.fp_ID];
                }
                else
                {
                    DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.dz_ID].DefaultValue = DBNull.Value;
                    DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.roz_ID].DefaultValue = DBNull.Value;
                    DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.par_ID].DefaultValue = DBNull.Value;
                    DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb28s.fp_ID].DefaultValue = DBNull.Value;
                }

                //weryfikacja on-line
                if (this.Weryfikator.WeryfikacjaOnline)
                {
                    //Jeżeli został dodany lub zmieniony atrybut pozycji to rozpocznij weryfikację.
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                        Weryfikator.BeginWeryfikuj();
                }
            }
            // The handler is attached again even when the action was not Add or Change, so it
            // stays active after every call.
            DetailDataSourceList[0].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable_RowChanged);
        }

        /// <summary>
        /// Grants-table handler. It detaches both tables' handlers while it writes to the row and
        /// reattaches both at the end. Grants rows have no classification, so only decimal
        /// normalisation and online verification apply.
        /// </summary>
        private void _detailDataTable1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);

                //weryfikacja on-line
                if (this.Weryfikator.WeryfikacjaOnline)
                {
                    //Jeżeli został dodany lub zmieniony atrybut pozycji to rozpocznij weryfikację.
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                        Weryfikator.BeginWeryfikuj();
                }
            }
            PodepnijZdarzeniaTabel();
        }
        #endregion

        #region Weryfikacja

        /// <summary>
        /// Weryfikuje poprawność danych (przechodzi regułę)
        /// </summary>
        /// <returns>true, jeśli poprawne</returns>
        public override bool WeryfikujDane()
        {
            // Errors are cleared first, so the list holds only this run's results. The base rules,
            // the detail-level check and a silent status check then all add to it. Any error is
            // published through the error-list event, reported to the user, and blocks the save.
            ErrorList.Clear();
            base.WeryfikujDane();
            WeryfikujSzczegolowosc();
            WeryfikujStatusy(false);

            if (ErrorList.Count > 0)
            {
                this.onErrorListChanged(this, new ErrorListChangedEventArgs(ErrorList));
                this.PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", DomainDialog.MessageType.error);
                return false;
            }

            return true;
        }


        /// <summary>
        /// The parameterless form shows a dialog on failure.
        /// </summary>
        public override bool WeryfikujStatusy()
        {
            return WeryfikujStatusy(true);
        }

        /// <summary>
        /// Under WeakValidation status checks always pass and the base check is skipped. Otherwise
        /// the base result decides, and a base failure returns false immediately.
        /// </summary>
        public override bool WeryfikujStatusy(bool showDialog)
        {
            if (WeakValidation)
            {
                return true;
            }

            if (!base.WeryfikujStatusy(showDialog))
                return false;


            int startcount = ErrorList.Count;

            if (ErrorList.Count > startcount)
            {
                if (showDialog)
                {
                    this.onDomainDialog("...", DomainDialog.MessageType.error);
                }
                return false;
            }
            return true;
        }


        /// <summary>
        /// Adds an error only for group years, for a report already saved, and when no detail level
        /// is chosen. New reports pass, so a report can be created before its detail level is set.
        /// The field name ties the error to the DostepneGrupyParagrafow property.
        /// </summary>
        private void WeryfikujSzczegolowosc()
        {
            if (WeakValidation)
                return;
            if (CzyObslugaGrup && !IsNew && DostepneGrupyParagrafow == DBNull.Value)
            {
                String errorText = "Należy wybrać szczegółowość!";
                ErrorList.Add(new Error(errorText, ErrorTypes.Error, "DostepneGrupyParagrafow"));
            }
        }

        #endregion


        #region usuwanie sprawozdania

        /// <summary>
        /// Metoda - Usunięcie wszystkich właściwości do obiektu na podstawie parameru ID
        /// </summary>
        /// <param name="id">Guid rekodru sprawozdania do usunięcia</param>
        public static void Usun(Guid id)
        {
            // Builds a deletion notice, deletes the report together with its positions and grants
            // rows, and then raises the static database-changed event.
            DomainObjectChangedEventArgs _changedData = new DomainObjectChangedEventArgs();

            // The report object is built before DBSpr.Usun runs, so it is loaded while its rows
            // still exist, and the event carries that loaded object.
            _changedData.ModifiedObject = new Rb28s(id);

            _changedData.ID = id;

            _changedData.Type = DomainObjectChangedEventArgs.ActionType.deleted;

            DBRb28s DBTabRb28s = new DBRb28s();

            DBRb28sd DBTabRb28sd = new DBRb28sd();

            DBSprawozdanie DBSpr = new DBSprawozdanie();

            // Both detail wrappers are passed to the shared delete, so their rows are removed
            // along with the header.
            AbstractMSSQLWrapper[] DBDodatkowe = { DBTabRb28s, DBTabRb28sd };

            // The static event below is raised only if this call returns without throwing.
            DBSpr.Usun(id, DBDodatkowe);

            OnDatabaseChangedStatic(_changedData);
        }

        #endregion

        #region nowa obsluga eksportu i importu XML

        /// <summary>
        /// Writes an element named after the report code. It holds the signature ID, the header and
        /// the aggregations, then a Pozycje block and a DotacjeRozwojowe block, each written only
        /// when its table has rows. For each position, dział and rozdział are always written;
        /// grupa, paragraf and P4 (FinPar) only when non-empty; then all nine amounts and the note.
        /// </summary>
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            xml.WriteStartElement(KCSP_DDSL_POZYCJE);
            AddXmlIdForSignature(xml);
            this.EksportXMLNaglowekSprawozdania(xml);
            this.EksportXMLAgregacje(xml);


            if (DetailDataSourceList[0].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Pozycje");
                foreach (DataRow r in DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    xml.WriteStartElement("Pozycja");
                    this.EksportXMLElementuTypuString(ref xml, r[NameFactory.sb_Rb28s.Dzial], "Dzial", true);
                    this.EksportXMLElementuTypuString(ref xml, r[NameFactory.sb_Rb28s.Rozdzial], "Rozdzial", true);

                    // Rows at group level have no paragraf and rows at paragraf level may have no
                    // grupa, so these elements are left out when the text is empty.
                    if (!string.IsNullOrEmpty(r[NameFactory.sb_Rb28s.Grupa].ToString()))
                    {
                        this.EksportXMLElementuTypuString(ref xml, r[NameFactory.sb_Rb28s.Grupa], "Grupa", false);
                    }
                    if (!string.IsNullOrEmpty(r[NameFactory.sb_Rb28s.Paragraf].ToString()))
                    {
                        this.EksportXMLElementuTypuString(ref xml, r[NameFactory.sb_Rb28s.Paragraf], "Paragraf", true);
                    }
                    if (!string.IsNullOrEmpty(r[NameFactory.sb_Rb28s.FinPar].ToString()))
                    {
                        this.EksportXMLElementuTypuString(ref xml, r[NameFactory.sb_Rb28s.FinPar], "P4", true);
                    }
                    this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb28s.PL], "PL");
                    this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb28s.ZA], "ZA");
                    this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb28s.WW], "WW");
                    this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb28s.ZO], "ZO");
                    this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb28s.ZW], "ZW");
                    this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb28s.WN], "WN");
                    this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb28s.LU], "LU");
                    this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb28s.RB], "RB");
                    this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb28s.WFS], "WFS");
                    this.EksportXMLElementuTypuString(ref xml, r[NameFactory.sb_Rb28s.UwagaJST], "Uwagi", false);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();

            }

            // Grants rows are written only when P or W holds a nonzero decimal or the note has
            // text. Example: P 0, W 0 and an empty note means the row is skipped, though the
            // section element itself is still written.
            if (DetailDataSourceList[1].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("DotacjeRozwojowe");
                foreach (DataRow r in DetailDataSourceList[1].DetailDataTable.Rows)
                {
                    if (this.ObjectIsDecimalAndNotZero(r[NameFactory.sb_Rb28sd.P]) || this.ObjectIsDecimalAndNotZero(r[NameFactory.sb_Rb28sd.W]) || this.ObjectIsStringAndNotEmpty(r[NameFactory.sb_Rb28sd.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");
                        this.EksportXMLElementuTypuString(ref xml, r[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb28sd.P], "P");
                        this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb28sd.W], "W");
                        this.EksportXMLElementuTypuString(ref xml, r[NameFactory.sb_Rb28sd.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }
            // Closes the report element opened at the start, so the caller's writer is back at its
            // previous depth.
            xml.WriteEndElement();
            return xml;

        }

        /// <summary>
        /// Imports aggregations, then positions, then grants. Position amounts are added to the
        /// row's current values, and in add mode an existing row with the same classification is
        /// reused. When the report uses groups but the file has no Grupa values, positive PL is
        /// moved to group-level rows. Grants rows are found by Symbol and their values are
        /// overwritten.
        /// </summary>
        public override void ImportXMLSprawozdania(XmlNode xml, Logger logger, bool rozszerzoneRaportowanie, bool trybDodawania = false)
        {
            this.ImportXMLAgregacje(xml, logger, rozszerzoneRaportowanie);
            // With this off, the Add handler clears the classification defaults, so one imported
            // row's classification cannot leak into the next row created here.
            this.PowtarzajKlasyfikacje = false;
            // import pozycji
            Boolean alreadyImported;
            // The first pass sets ConstGrupy when any Pozycja has a non-empty Grupa child. That
            // means the file states its groups itself, and no group-summary rows are built below.
            Boolean ConstGrupy = false;
            // The view over the positions table is reused below to find existing group-level rows
            // through RowFilter.
            DataView dvSource = new DataView(DetailDataSourceList[0].DetailDataTable);

            // The XmlNode indexer returns the first child element with that name, or null when
            // there is none.
            if (xml["Pozycje"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import pozycji sprawozdania.");
                foreach (XmlNode _pozycja in xml["Pozycje"].ChildNodes)
                {
                    if (_pozycja.FirstChild != null)
                    {
                        foreach (XmlNode o in _pozycja.ChildNodes)
                        {
                            if (o.FirstChild != null)
                            {
                                if (o.Name == "Grupa")
                                {
                                    ConstGrupy = true;
                                }
                            }
                        }
                        // One position with a grupa is enough, so scanning stops at the first one.
                        if (ConstGrupy) break;
                    }
                }
                
                foreach (XmlNode _pozycja in xml["Pozycje"].ChildNodes)
                {
                    if (_pozycja.FirstChild != null)
                    {
                        // Reset for each item; it becomes true only when add mode finds an
                        // existing matching row.
                        alreadyImported = false;
                        // Extended reporting reads Dzial and Rozdzial through InnerText, so both
                        // elements must be present. Paragraf, P4 and Grupa fall back to "".
                        if (rozszerzoneRaportowanie)
                        {
                            String _text = String.Format("Import wiersza {0} {1} {2} {3} {4}.",
                            _pozycja["Dzial"].InnerText,
                            _pozycja["Rozdzial"].InnerText,
                            (_pozycja["Paragraf"] != null && _pozycja["Paragraf"].FirstChild != null ? _pozycja["Paragraf"].FirstChild.Value : ""),
                            (_pozycja["P4"] != null && _pozycja["P4"].FirstChild != null ? _pozycja["P4"].FirstChild.Value : ""),
                            (_pozycja["Grupa"] != null && _pozycja["Grupa"].FirstChild != null ? _pozycja["Grupa"].FirstChild.Value : ""));
                            logger.LogEvent(LogEventType.info, _text);
                        }

                        // The XML helpers turn text codes into GUIDs and log any they cannot
                        // resolve. A null result is stored as DBNull below.
                        Object dzialId = xmlPodajGuidDzialu(_pozycja, logger);
                        Object rozdzialId = xmlPodajGuidRozdzialu(_pozycja, logger);
                        Object grupaId = null;
                        grupaId = xmlPodajGuidGrupy(_pozycja, logger, Klasyfikacja.TypParagrafu.wydatkowy, Klasyfikacja.TypGrupy.systemowaZRozporzadzenia);
                        // Paragraphs are resolved against both the expense type and the rozchodowy
                        // type.
                        Object paragrafId = xmlPodajGuidParagrafu(_pozycja, logger, Klasyfikacja.TypParagrafu.wydatkowy, Klasyfikacja.TypParagrafu.rozchodowy);
                        Object finparId = xmlPodajGuidFinansowania(_pozycja, logger, Klasyfikacja.Finansowanie.wydatkow);
                        // A fresh detached row takes the column defaults, so spr_ID is this report
                        // and every amount starts at 0, ready for the additions below.
                        DataRow newrow = DetailDataSourceList[0].DetailDataTable.NewRow();
                        DataRow newrowGrupa = null;
                        newrow[NameFactory.sb_Rb28s.dz_ID] = dzialId != null ? dzialId : DBNull.Value;
                        newrow[NameFactory.sb_Rb28s.roz_ID] = rozdzialId != null ? rozdzialId : DBNull.Value;
                        newrow[NameFactory.sb_Rb28s.gp_ID] = grupaId != null ? grupaId : DBNull.Value;
                        newrow[NameFactory.sb_Rb28s.par_ID] = paragrafId != null ? paragrafId : DBNull.Value;
                        newrow[NameFactory.sb_Rb28s.fp_ID] = finparId != null ? finparId : DBNull.Value;
                        // A spare group-level row is prepared only when groups are handled and the
                        // chosen detail level is true. It carries dział, rozdział and grupa but no
                        // paragraf or finansowanie.
                        if (CzyObslugaGrup && DostepneGrupyParagrafow != DBNull.Value && ((bool)DostepneGrupyParagrafow))
                        {
                            newrowGrupa = DetailDataSourceList[0].DetailDataTable.NewRow();
                        }
                        if (newrowGrupa != null)
                        {
                            newrowGrupa[NameFactory.sb_Rb28s.dz_ID] = dzialId != null ? dzialId : DBNull.Value;
                            newrowGrupa[NameFactory.sb_Rb28s.roz_ID] = rozdzialId != null ? rozdzialId : DBNull.Value;
                            newrowGrupa[NameFactory.sb_Rb28s.gp_ID] = grupaId != null ? grupaId : DBNull.Value;
                        }
                        // jeżeli jest to operacja dodawania nowego sprawozdania to sprawdź czy nie istnieje już pozycja w nowym sprawozdaniu

                        if (trybDodawania)
                        {
                            // Add mode looks for a row with the same GUIDs, including gp_ID only
                            // when the item has a group. A match replaces newrow, so the amounts
                            // below are added straight into the row already in the table.
                            string filter = "";
                            if (grupaId != null)
                            {
                                filter = string.Format("{0}='{1}' and {2}='{3}' and {4}='{5}' and {6}='{7}' and {8}='{9}'"
                                    , NameFactory.sb_Rb28s.dz_ID, dzialId
                                    , NameFactory.sb_Rb28s.roz_ID, rozdzialId
                                    , NameFactory.sb_Rb28s.gp_ID, grupaId
                                    , NameFactory.sb_Rb28s.par_ID, paragrafId
                                    , NameFactory.sb_Rb28s.fp_ID, finparId);
                            }
                            else
                            {
                                filter = string.Format("{0}='{1}' and {2}='{3}' and {4}='{5}' and {6}='{7}'", NameFactory.sb_Rb28s.dz_ID, dzialId, NameFactory.sb_Rb28s.roz_ID, rozdzialId, NameFactory.sb_Rb28s.par_ID, paragrafId, NameFactory.sb_Rb28s.fp_ID, finparId);
                            }
                            DataRow[] findrow = DetailDataSourceList[0].DetailDataTable.Select(filter);
                            if (findrow.Length != 0)
                            {
                                alreadyImported = true;
                                // From here newrow is a row already in the table, so each write
                                // fires the RowChanged handler, and the row is not added again
                                // below.
                                newrow = findrow[0];
                            }
                        }


                        // Each amount element adds its value to the row's current one. A fresh row
                        // starts at 0, so it gets the XML value. Example: an existing row with PL
                        // 100.00 and an XML PL of "50.5" ends with 150.50. XmlConvert reads the
                        // text in invariant format.
                        foreach (XmlNode kol in _pozycja.ChildNodes)
                        {
                            if (kol.FirstChild != null)
                            {
                                switch (kol.Name)
                                {
                                    case "PL":
                                        //wartość PL kumulowana w przypadku ponownego zaimportowania takiego samego wiersza
                                        newrow[NameFactory.sb_Rb28s.PL] = Convert.ToDecimal(newrow[NameFactory.sb_Rb28s.PL].ToString()) + XmlConvert.ToDecimal(kol.FirstChild.Value);
                                        break;
                                    case "ZA":
                                        //wartość ZA kumulowana w przypadku ponownego zaimportowania takiego samego wiersza
                                        newrow[NameFactory.sb_Rb28s.ZA] = Convert.ToDecimal(newrow[NameFactory.sb_Rb28s.ZA].ToString()) + XmlConvert.ToDecimal(kol.FirstChild.Value);
                                        break;
                                    case "WW":
                                        //wartość WW kumulowana w przypadku ponownego zaimportowania takiego samego wiersza
                                        newrow[NameFactory.sb_Rb28s.WW] = Convert.ToDecimal(newrow[NameFactory.sb_Rb28s.WW].ToString()) + XmlConvert.ToDecimal(kol.FirstChild.Value);
                                        break;
                                    case "ZO":
                                        //wartość ZO kumulowana w przypadku ponownego zaimportowania takiego samego wiersza
                                        newrow[NameFactory.sb_Rb28s.ZO] = Convert.ToDecimal(newrow[NameFactory.sb_Rb28s.ZO].ToString()) + XmlConvert.ToDecimal(kol.FirstChild.Value);
                                        break;
                                    case "ZW":
                                        //wartość ZW kumulowana w przypadku ponownego zaimportowania takiego samego wiersza
                                        newrow[NameFactory.sb_Rb28s.ZW] = Convert.ToDecimal(newrow[NameFactory.sb_Rb28s.ZW].ToString()) + XmlConvert.ToDecimal(kol.FirstChild.Value);
                                        break;
                                    case "WN":
                                        //wartość WN kumulowana w przypadku ponownego zaimportowania takiego samego wiersza
                                        newrow[NameFactory.sb_Rb28s.WN] = Convert.ToDecimal(newrow[NameFactory.sb_Rb28s.WN].ToString()) + XmlConvert.ToDecimal(kol.FirstChild.Value);
                                        break;
                                    case "LU":
                                        //wartość LU kumulowana w przypadku ponownego zaimportowania takiego samego wiersza
                                        newrow[NameFactory.sb_Rb28s.LU] = Convert.ToDecimal(newrow[NameFactory.sb_Rb28s.LU].ToString()) + XmlConvert.ToDecimal(kol.FirstChild.Value);
                                        break;
                                    case "RB":
                                        //wartość RB kumulowana w przypadku ponownego zaimportowania takiego samego wiersza
                                        newrow[NameFactory.sb_Rb28s.RB] = Convert.ToDecimal(newrow[NameFactory.sb_Rb28s.RB].ToString()) + XmlConvert.ToDecimal(kol.FirstChild.Value);
                                        break;
                                    case "WFS":
                                        //wartość WFS kumulowana w przypadku ponownego zaimportowania takiego samego wiersza
                                        newrow[NameFactory.sb_Rb28s.WFS] = Convert.ToDecimal(newrow[NameFactory.sb_Rb28s.WFS].ToString()) + XmlConvert.ToDecimal(kol.FirstChild.Value);
                                        break;
                                    // The note is appended after a newline. When UwagaJST holds
                                    // DBNull its text is "", so the result then starts with the
                                    // newline.
                                    case "Uwagi":
                                        if (kol.HasChildNodes)
                                        {
                                            newrow[NameFactory.sb_Rb28s.UwagaJST] = newrow[NameFactory.sb_Rb28s.UwagaJST].ToString() + '\n' + kol.FirstChild.Value.ToString();
                                        }
                                        break;
                                }
                            }
                        }
                        //uzupełnienie guidów grupy, opcjonalnie na postawie kodów tekstowych grupy, paragrafu i finpara
                        if (UstawGuidGrupy(newrow, NameFactory.sb_Rb28s.gp_ID, NameFactory.sb_Rb28s.par_ID, NameFactory.sb_Rb28s.fp_ID))
                        {
                            // When UstawGuidGrupy reports true, the group GUID it settled on,
                            // possibly taken from the paragraf, is copied to the group-level row
                            // so both rows share it.
                            if (newrowGrupa != null)
                            {
                                newrowGrupa[NameFactory.sb_Rb28s.gp_ID] = newrow[NameFactory.sb_Rb28s.gp_ID];
                            }
                        }
                        // When the report uses groups but the file has no Grupa values, positive
                        // PL moves from the detailed row to a group-level row with null paragraf
                        // and finansowanie. Example: two items with the same dział, rozdział and
                        // group and PL 10 and 20 give one group row with PL 30, and both detailed
                        // rows end with PL 0. Other amounts stay where they are.
                        if (newrowGrupa != null && !ConstGrupy)
                        {
                            if (Convert.ToDouble(newrow[NameFactory.sb_Rb28s.PL]) > 0)
                            {
                                if (newrow[NameFactory.sb_Rb28s.gp_ID] != DBNull.Value)
                                {
                                    string filter = NameFactory.sb_Rb28s.dz_ID + "='" + newrow[NameFactory.sb_Rb28s.dz_ID]?.ToString()
                                        + "' and " + NameFactory.sb_Rb28s.roz_ID + "='" + newrow[NameFactory.sb_Rb28s.roz_ID]?.ToString()
                                        + "' and " + NameFactory.sb_Rb28s.gp_ID + " = '" + newrow[NameFactory.sb_Rb28s.gp_ID]?.ToString()
                                        + "' and " + NameFactory.sb_Rb28s.par_ID + " is null and "
                                        + NameFactory.sb_Rb28s.fp_ID + " is null ";
                                    // The filter finds an existing group-level row for this dział,
                                    // rozdział and group. If one exists, the amount is added to
                                    // it; otherwise the prepared group row is added.
                                    dvSource.RowFilter = filter;

                                    if (dvSource.Count > 0)
                                    {
                                        dvSource[0][NameFactory.sb_Rb28s.PL] = Convert.ToDouble(dvSource[0][NameFactory.sb_Rb28s.PL]) + Convert.ToDouble(newrow[NameFactory.sb_Rb28s.PL]);
                                    }
                                    else
                                    {
                                        newrowGrupa[NameFactory.sb_Rb28s.PL] = newrow[NameFactory.sb_Rb28s.PL];
                                        DetailDataSourceList[0].DetailDataTable.Rows.Add(newrowGrupa);
                                    }
                                    // PL is cleared on the detailed row in both branches, so the
                                    // amount is counted only once, on the group row.
                                    newrow[NameFactory.sb_Rb28s.PL] = 0;
                                }
                            }
                        }
                        string[] cols = { NameFactory.sb_Rb28s.PL, NameFactory.sb_Rb28s.ZA, NameFactory.sb_Rb28s.WW, NameFactory.sb_Rb28s.ZO, NameFactory.sb_Rb28s.ZW, NameFactory.sb_Rb28s.WN, NameFactory.sb_Rb28s.LU, NameFactory.sb_Rb28s.RB, NameFactory.sb_Rb28s.WFS };
                        // A row is added only if at least one amount is nonzero and it is not
                        // already in the table. A detailed row whose only amount moved to the
                        // group row is therefore dropped.
                        if (!Model.Common.Utils.IsRowZeroed(newrow, cols) && !alreadyImported)
                        {
                            DetailDataSourceList[0].DetailDataTable.Rows.Add(newrow);
                        }
                        if (rozszerzoneRaportowanie)
                        {
                            String _text = String.Format("Wiersz {0} {1} {2} {3} zaimportowany.",
                            _pozycja["Dzial"].InnerText,
                            _pozycja["Rozdzial"].InnerText,
                            (_pozycja["Paragraf"] != null && _pozycja["Paragraf"].FirstChild != null ? _pozycja["Paragraf"].FirstChild.Value : ""),
                            (_pozycja["P4"] != null && _pozycja["P4"].FirstChild != null ? _pozycja["P4"].FirstChild.Value : ""),
                            (_pozycja["Grupa"] != null && _pozycja["Grupa"].FirstChild != null ? _pozycja["Grupa"].FirstChild.Value : ""));
                            logger.LogEvent(LogEventType.success, _text);
                        }
                    }
                }
                logger.LogEvent(LogEventType.success, "Pozycje sprawozdania zaimportowane.");
            }

            // Grants rows are never created here. Each item must match an existing row by Symbol,
            // which therefore must be present with text. P and W overwrite the stored values, and
            // an unknown symbol is logged as an error.
            if (xml["DotacjeRozwojowe"] != null)
            {


                logger.LogEvent(LogEventType.info, "Import sekcji dotacje rozwojowe.");
                foreach (XmlNode _pozycja in xml["DotacjeRozwojowe"].ChildNodes)
                {
                    if (_pozycja.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie)
                        {
                            String _text = String.Format("Import wiersza {0} .",
                            _pozycja["Symbol"].FirstChild.Value);

                            logger.LogEvent(LogEventType.info, _text);
                        }
                        // The filter matches the Symbol column against the item's text.
                        // FirstOrDefault gives null when no row matches.
                        DataRow row = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0}='{1}' ", NameFactory.ad_SprawozdanieWiersz.Symbol, _pozycja["Symbol"].FirstChild.Value)).FirstOrDefault();
                        if (row != null)
                        {
                            foreach (XmlNode kol in _pozycja.ChildNodes)
                            {
                                if (kol.FirstChild != null)
                                {
                                    switch (kol.Name)
                                    {
                                        case "P":
                                            // Unlike positions, the value replaces the stored
                                            // amount instead of being added to it.
                                            row[NameFactory.sb_Rb28sd.P] = XmlConvert.ToDecimal(kol.FirstChild.Value);
                                            break;
                                        case "W":
                                            row[NameFactory.sb_Rb28sd.W] = XmlConvert.ToDecimal(kol.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (kol.HasChildNodes)
                                            {
                                                row[NameFactory.sb_Rb28sd.UwagaJST] = kol.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }

                                }
                            }
                            if (rozszerzoneRaportowanie && !String.IsNullOrEmpty(_pozycja["Symbol"].InnerText))
                            {
                                String _text = String.Format("Wiersz {0}  zaimportowany.",
                                _pozycja["Symbol"].FirstChild.Value);
                                logger.LogEvent(LogEventType.success, _text);
                            }
                        }
                        else
                        {
                            logger.LogEvent(LogEventType.error, $"Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {_pozycja["Symbol"].FirstChild.Value} .");
                        }
                    }
                }
                logger.LogEvent(LogEventType.success, "Sekcja dotacje rozwojowe zaimportowana.");
            }
        }
        #endregion

        #region NAPOCZĄTEK OBSŁUGA PLUGINU BUDŻET RB-28s
        #region ENUMERATORY I KONSTANTY

        /// <summary>
        /// Maps the plugin column symbol to a table column: WYK gives WW and ZOB gives ZO. Any
        /// other symbol gives "".
        /// </summary>
        private static string _podajNazweKolumny(SymbolKolumnyRb28s sk)
        {
            string _retVal = "";

            switch (sk)
            {
                case SymbolKolumnyRb28s.WYK:
                    _retVal = NameFactory.sb_Rb28s.WW;
                    break;
                case SymbolKolumnyRb28s.ZOB:
                    _retVal = NameFactory.sb_Rb28s.ZO;
                    break;
            };
            return _retVal;
        }

        private static Guid _podajGuidKwartalu(KwartalRb28s kw)
        {
            Guid _retVal = Guid.Empty;

            switch (kw)
            {
                case KwartalRb28s.I:
                    _retVal = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "1");
                    break;
                case KwartalRb28s.II:
                    _retVal = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "2");
                    break;
                case KwartalRb28s.III:
                    _retVal = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "3");
                    break;

                case KwartalRb28s.IV:
                    _retVal = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4");
                    break;

            };
            return _retVal;
        }

        /// <summary>
        /// True only for the mode that dates the state by status date.
        /// </summary>
        private static bool _czyWedlugDatyStatusu(StanWedlugRb28s swd)
        {
            if (swd == StanWedlugRb28s.DATY_STATUSU)
                return true;
            else
                return false;
        }

        /// <summary>
        /// True only for the mode that dates the state by the date the JST sent the report. This is
        /// the mode the shorter PodajWartoscPola overloads use.
        /// </summary>
        private static bool _czyWedlugDatyWyslaniaPrzezJST(StanWedlugRb28s swd)
        {
            if (swd == StanWedlugRb28s.DATY_WYSLANIA_PRZEZ_JST)
                return true;
            else
                return false;
        }

        #endregion

        #region CACHE

        /// <summary>
        /// One cache entry: the lookup key (year, quarter, dział, rozdział, paragraf, finpar,
        /// column symbol) and the DataTable of values for all JSTs. The entry also acts as its own
        /// comparer, so any instance can be passed to Sort and BinarySearch. dt is not part of the
        /// comparison.
        /// </summary>
        private class _cacheListObject : IComparer
        {
            private int _rok;
            public int rok { get { return _rok; } set { _rok = value; } }

            private KwartalRb28s _kwartal;
            public KwartalRb28s kwartal { get { return _kwartal; } set { _kwartal = value; } }

            private string _sdz;
            public string dzial { get { return _sdz; } set { _sdz = value; } }

            private string _sroz;
            public string rozdzial { get { return _sroz; } set { _sroz = value; } }

            private string _spar;
            public string paragraf { get { return _spar; } set { _spar = value; } }

            private string _sfpar;
            public string finpar { get { return _sfpar; } set { _sfpar = value; } }

            private SymbolKolumnyRb28s _sk;
            public SymbolKolumnyRb28s sk { get { return _sk; } set { _sk = value; } }

            private DataTable _dt;
            public DataTable dt { get { return _dt; } set { _dt = value; } }

            /// <summary>
            /// Key without a quarter, which defaults to quarter IV.
            /// </summary>
            public _cacheListObject(int rok, string dzial, string rozdzial, string paragraf, string finpar, SymbolKolumnyRb28s sk)
                : this(rok, KwartalRb28s.IV, dzial, rozdzial, paragraf, finpar, sk, null)
            {
                ;
            }



            /// <summary>
            /// Key without a table, used only as a search probe.
            /// </summary>
            public _cacheListObject(int rok, KwartalRb28s kw, string dzial, string rozdzial, string paragraf, string finpar, SymbolKolumnyRb28s sk)
                : this(rok, kw, dzial, rozdzial, paragraf, finpar, sk, null)
            { ; }

            /// <summary>
            /// Full entry; the DataTable is stored as given.
            /// </summary>
            public _cacheListObject(int rok, KwartalRb28s kw, string dzial, string rozdzial, string paragraf, string finpar, SymbolKolumnyRb28s sk, DataTable dt)
            {
                _rok = rok;
                _kwartal = kw;
                _sdz = dzial;
                _sroz = rozdzial;
                _spar = paragraf;
                _sfpar = finpar;
                _sk = sk;
                _dt = dt;
            }

            /// <summary>
            /// Entries are ordered by year and quarter, then dział, rozdział, paragraf and finpar as
            /// ordinal-style string comparisons, then by the numeric value of sk. Compare must
            /// match for every entry it is used on, since both Sort and BinarySearch rely on it.
            /// </summary>
            public int Compare(object x, object y)
            {
                // Any argument that is not a cache entry raises ArgumentException. Example order:
                // (2020, II, "801") comes before (2020, IV, "600"), because the quarter is
                // compared before dział.
                if (!(x is _cacheListObject) || !(y is _cacheListObject))
                    throw new ArgumentException("object is not a _cacheListObject");

                if (((_cacheListObject)x)._rok > ((_cacheListObject)y)._rok)
                    return 1;
                else if (((_cacheListObject)x)._rok < ((_cacheListObject)y)._rok)
                    return -1;
                else if ((int)((_cacheListObject)x)._kwartal > (int)((_cacheListObject)y)._kwartal)
                    return 1;
                else if ((int)((_cacheListObject)x)._kwartal < (int)((_cacheListObject)y)._kwartal)
                    return -1;
                else if (((_cacheListObject)x)._sdz != ((_cacheListObject)y)._sdz)
                    return ((_cacheListObject)x)._sdz.CompareTo(((_cacheListObject)y)._sdz);
                else if (((_cacheListObject)x)._sroz != ((_cacheListObject)y)._sroz)
                    return ((_cacheListObject)x)._sroz.CompareTo(((_cacheListObject)y)._sroz);
                else if (((_cacheListObject)x)._spar != ((_cacheListObject)y)._spar)
                    return ((_cacheListObject)x)._spar.CompareTo(((_cacheListObject)y)._spar);
                else if (((_cacheListObject)x)._sfpar != ((_cacheListObject)y)._sfpar)
                    return ((_cacheListObject)x)._sfpar.CompareTo(((_cacheListObject)y)._sfpar);
                else if ((int)((_cacheListObject)x)._sk > (int)((_cacheListObject)y)._sk)
                    return 1;
                else if ((int)((_cacheListObject)x)._sk < (int)((_cacheListObject)y)._sk)
                    return -1;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Static list shared by every caller in the process. It must stay sorted by the entry
        /// comparer for BinarySearch to work, and it is emptied only by UsunCacheDlaPola. The key
        /// holds neither the state date nor the dating mode, so the first request for a key fixes
        /// the cached values.
        /// </summary>
        private static ArrayList _cache;

        /// <summary>
        /// Empties the shared cache so later requests read current data again. It does nothing if
        /// the cache was never created.
        /// </summary>
        public static void UsunCacheDlaPola()
        {
            if (_cache != null) _cache.Clear();
        }

        /// <summary>
        /// Adds an entry only if its key is absent. The query returns one row per JST for the
        /// requested column, period and state date. jst_ConstID becomes the primary key so
        /// Rows.Find works, and the list is sorted again because Add appends at the end.
        /// </summary>
        public static void StworzCacheDlaPola(int rok, KwartalRb28s kw, string dzial, string rozdzial, string paragraf, string finpar,
            SymbolKolumnyRb28s sk, StanWedlugRb28s swd, DateTime stanNa)
        {
            _cacheListObject _co = new _cacheListObject(rok, kw, dzial, rozdzial, paragraf, finpar, sk);

            if (_cache == null)
                _cache = new ArrayList();

            // A negative BinarySearch result means the key is not in the list.
            if (_cache.BinarySearch(_co, _co) < 0)
            {
                DataTable _dt = new DBRb28s().PodajListeWartosciPola(_podajNazweKolumny(sk), dzial, rozdzial, paragraf, finpar,
                    rok, _podajGuidKwartalu(kw), _czyWedlugDatyStatusu(swd),
                    _czyWedlugDatyWyslaniaPrzezJST(swd), stanNa);

                // Add returns the new entry's index, which is valid only until the Sort below
                // moves it.
                int pos = _cache.Add(new _cacheListObject(rok, kw, dzial, rozdzial, paragraf, finpar, sk, _dt));
                ((_cacheListObject)_cache[pos]).dt.PrimaryKey = new DataColumn[] { ((_cacheListObject)_cache[pos]).dt.Columns[NameFactory.sb_Sprawozdanie.jst_ConstID] };
                // Sorting with the same comparer restores the order that later BinarySearch calls
                // need.
                _cache.Sort(_co);

            }
        }

        #endregion

        #region FUNKCJE PUBLICZNE

        /// <summary>
        /// Convenience form: quarter IV, state as of today, dated by the JST sending date. The
        /// report ID found is discarded.
        /// </summary>
        public static object PodajWartoscPola(Guid jstConstId, int rok, string dzial, string rozdzial, string paragraf, string finpar, SymbolKolumnyRb28s sk)
        {
            Guid sprID = Guid.Empty;

            KwartalRb28s _kw = KwartalRb28s.IV;

            return PodajWartoscPola(jstConstId, rok, _kw, dzial, rozdzial, paragraf, finpar, sk, ref sprID);
        }

        /// <summary>
        /// Same defaults as the shorter overload, but the matching report ID is returned through
        /// sprID.
        /// </summary>
        public static object PodajWartoscPola(Guid jstConstId, int rok, string dzial, string rozdzial, string paragraf, string finpar, SymbolKolumnyRb28s sk,
            ref Guid sprID)
        {
            KwartalRb28s _kw = KwartalRb28s.IV;

            return PodajWartoscPola(jstConstId, rok, _kw, dzial, rozdzial, paragraf, finpar, sk, ref sprID);
        }

        public static object PodajWartoscPola(Guid jstConstId, int rok, KwartalRb28s kw, string dzial, string rozdzial, string paragraf, string finpar,
            SymbolKolumnyRb28s sk, ref Guid sprID)
        {
            // Today's date becomes the state date when the caller gives none. It matters only on
            // the first request for a key, because the cache key does not include it.
            int _rck = DateTime.Today.Year;

            int _mck = DateTime.Today.Month;

            int _dck = DateTime.Today.Day;

            return PodajWartoscPola(jstConstId, rok, kw, _rck, _mck, _dck, dzial, rozdzial, paragraf, finpar, sk, ref sprID);
        }

        /// <summary>
        /// Defaults the dating mode to the date the JST sent the report.
        /// </summary>
        public static object PodajWartoscPola(Guid jstConstId, int rok, KwartalRb28s kw, int stanNaRok, int stanNaMiesiac, int stanNaDzien, string dzial, string rozdzial, string paragraf, string finpar,
            SymbolKolumnyRb28s sk, ref Guid sprID)
        {
            return PodajWartoscPola(jstConstId, rok, kw, StanWedlugRb28s.DATY_WYSLANIA_PRZEZ_JST, stanNaRok, stanNaMiesiac, stanNaDzien, dzial, rozdzial, paragraf, finpar,
                sk, ref sprID);
        }

        /// <summary>
        /// Makes sure the key is cached, finds its entry with a second BinarySearch, and looks up
        /// the JST by primary key. If found, it returns the third column (index 2) of the cached
        /// row and sets sprID, or Guid.Empty when spr_ID is not a Guid. If the JST is absent it
        /// returns null and leaves sprID unchanged.
        /// </summary>
        public static object PodajWartoscPola(Guid jstConstId, int rok, KwartalRb28s kw, StanWedlugRb28s swd, int stanNaRok, int stanNaMiesiac, int stanNaDzien, string dzial,
            string rozdzial, string paragraf, string finpar,
            SymbolKolumnyRb28s sk, ref Guid sprID)
        {
            _cacheListObject _co = new _cacheListObject(rok, kw, dzial, rozdzial, paragraf, finpar, sk);

            if (_cache == null)
                _cache = new ArrayList();

            if (_cache.BinarySearch(_co, _co) < 0)
            {
                StworzCacheDlaPola(rok, kw, dzial, rozdzial, paragraf, finpar, sk, swd, new DateTime(stanNaRok, stanNaMiesiac, stanNaDzien));
            }

            // The key is known to exist here, so pos is non-negative. The list was re-sorted after
            // any insertion.
            int pos = _cache.BinarySearch(_co, _co);

            // Rows.Find relies on the primary key set when the entry was created.
            DataRow dr = ((_cacheListObject)_cache[pos]).dt.Rows.Find(jstConstId);
            if (dr != null)
            {
                if (dr["spr_ID"] is Guid)
                {
                    sprID = (Guid)dr["spr_ID"];
                }
                else
                    sprID = Guid.Empty;
                return dr[2];
            }
            else
                return null;
        }

        #endregion

        #endregion
    }
}
