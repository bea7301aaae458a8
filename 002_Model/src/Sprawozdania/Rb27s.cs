/*
 * Models the RB-27S income report as a document with one detail table of positions keyed by
 * section, chapter, paragraph and financing. The table can be filled from budget resolutions,
 * financial plans or control data, checked by a verifier, and exported or imported as XML. The
 * constructor sets up column defaults and attaches a RowChanged handler, which derives symbol
 * columns from classification IDs and starts online verification. A static cache of per-field
 * value tables, kept sorted by the nested comparer, serves lookups of one field across units by
 * year, quarter and classification. Entries are built on first lookup and dropped only by
 * UsunCacheDlaPola.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DBWrapper;
using System.Xml;
using Model.Common;
using Model.Administracja;
using Model.Uchwaly;
using Velletec.Library.DbWrapper;
using Velletec.Library.Utils2;
using System.Collections;

namespace Model.Sprawozdania
{
    /// <summary>
    /// Formularz RB-27S dla jednostek samorządu terytorialnego.
    /// </summary>
    public class Rb27s : SprawozdanieKlasyfikacjaBudzetowa
    {
        /// <summary>
        /// Shown as an error dialog by every Pobierz* entry point when DokumentReadOnly is set;
        /// nothing is changed in that case.
        /// </summary>
        public const string NIE_MOZNA_WYKONAC = "Nie można wykonać operacji ponieważ nie pozwala na to status sprawozdania!";
        /// <summary>
        /// Index of the positions table in DetailDataSourceList. The constructor adds exactly one
        /// data source, so literal index 0 used elsewhere refers to the same table.
        /// </summary>
        public const int DDSL_POZYCJE = 0;

        /// <summary>
        /// True when the reporting period ends on or before 31 December of
        /// OBSLUGA_LIKWIDACJI_JEDNOSTEK_OD_ROKU. It gates whether the DO column is written on XML
        /// export and read on import. It stays false when Okres is null at construction.
        /// </summary>
        private bool _eksport_import_kol_DO;
        /// <summary>
        /// Filled once by PodajNiedostepneKolumnyJakoAtrybut and reused for the life of this
        /// object, so later changes to unit, period or the jednostkowe flag are not picked up.
        /// </summary>
        private object _niedsotepneKolumnyAtrybut;
        /// <summary>
        /// Process-wide list of _cacheListObject entries shared by all instances. It must stay
        /// sorted by _cacheListObject.Compare, because every lookup uses BinarySearch with that
        /// comparer.
        /// </summary>
        private static ArrayList _cache;

        public override Guid TypObiektuDoWeryfikacjiID
        {
            get
            {
                // Resolves the verification-object type from the dictionary as it stood on
                // StanSlownikaNaDzien, using item code "rb27s".
                return SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "rb27s");
            }
        }
        /// <summary>
        /// Creates a report with a fresh identifier and default parameters via the chained
        /// constructors.
        /// </summary>
        public Rb27s()
            : this(Guid.NewGuid())
        { }
        /// <summary>
        /// Uses default SprawozdanieParameters; the three-argument constructor does all setup.
        /// </summary>
        public Rb27s(Guid id)
            : this(id, new SprawozdanieParameters())
        { }
        public Rb27s(Guid id, SprawozdanieParameters sp)
            : base(id, sp)
        {
            // Only when the base leaves TypSpr as DBNull is it set to the "Rb-27s" report type.
            // The dictionary is queried without a date here, unlike most other lookups in this
            // class.
            if (this.TypSpr == DBNull.Value)
                this.TypSpr = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s");

            // dodaj kreatory, które można stosować tylko na takim typie formularza.
            DodajKreatory((Guid)TypSpr);

            // Registers the single positions data source. This must precede every line below,
            // which indexes DetailDataSourceList[0].
            this.DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb27s(), this._sprParameters));
            // Verifier registrations build on this name, for example "Rb-27s_Pozycje_PW" for the
            // previous version's table.
            this.DetailDataSourceList[0].DetailDataTable.TableName = "Rb-27s_Pozycje";

            // ID may be null while a row is being added, because _detailDataTable_RowChanged
            // assigns a new Guid only after the Add event fires.
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.ID].AllowDBNull = true;

            // New rows default to this report's ID, which links them to the master row through the
            // relation built in StworzRelacje.
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.spr_ID].DefaultValue = this.ID;

            // Classification IDs and their symbol columns accept null. The handler rewrites each
            // symbol from its ID, or clears it to DBNull when the ID is absent.
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.dz_ID].AllowDBNull = true;
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.Dzial].AllowDBNull = true;
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.roz_ID].AllowDBNull = true;
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.Rozdzial].AllowDBNull = true;
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.par_ID].AllowDBNull = true;
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.Paragraf].AllowDBNull = true;
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.fp_ID].AllowDBNull = true;
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.FinPar].AllowDBNull = true;

            // Amount columns default to 0, so NewRow yields numeric values. The decimal casts and
            // the Convert.ToDecimal additions in the fill and import methods rely on this.
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.PL].DefaultValue = 0;
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.NA].DefaultValue = 0;
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.PO].DefaultValue = 0;
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.DW].DefaultValue = 0;
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.DO].DefaultValue = 0;
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.NO].DefaultValue = 0;
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.NZ].DefaultValue = 0;
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.NP].DefaultValue = 0;
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.SO].DefaultValue = 0;
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.SU].DefaultValue = 0;
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.SD].DefaultValue = 0;
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.UZ].DefaultValue = 0;
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.OT].DefaultValue = 0;

            // Attached after the defaults are set, so only rows added later trigger the handler.
            PodepnijZdarzeniaTabel();

            // A period ending exactly on 31 December of that year still enables DO; any later end
            // date disables it.
            if (this.Okres != null)
                _eksport_import_kol_DO = Okres.PodajDateOstatniegoDniaOkresuSprawozdawczego(this.Okres.ID) <= new DateTime(OBSLUGA_LIKWIDACJI_JEDNOSTEK_OD_ROKU, 12, 31);
        }



        /// <summary>
        /// Returns false, so corrections from December 2013 onward are not blocked for this form.
        /// </summary>
        public override bool ZablokujTworzenieKorektOdGrudnia2013()
        {
            return false;
        }

        /// <summary>
        /// Weryfikator rejestruje tutaj w nim dodatkowe źródła danych
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void Weryfikator_PrzedPierwszaWeryfikacja(object sender, EventArgs e)
        {
            // Registers extra tables with the verifier: control data, related RB-NDS and RB-PDP
            // reports, and the previous version of this report. Rules can then read these tables
            // by name.
            DBWrapper.Administracja.DBDanaKontrolna dbDK = new DBWrapper.Administracja.DBDanaKontrolna();
            // Control data is keyed by unit, year and this period-type code, which is read from
            // the dictionary item behind Okres.OkresSpr.
            object typOkresu = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)this.Okres.OkresSpr).Kod;

            // General control data, looked up without a type and registered under its plain table
            // name.
            object danaKontrolna = dbDK.PodajGuidDanejKontrolnejDlaJSTWgOkresu((Guid)JstConstId, Convert.ToInt32(this.Okres.Rok), Convert.ToString(typOkresu));
            // Typed lookups for subsidy, grant, PIT and CIT information. Each is registered with a
            // suffix, because every DanaKontrolna table carries the same TableName and would
            // otherwise collide.
            object danaKontrolnaSubwencja = dbDK.PodajGuidDanejKontrolnejDlaJSTWgOkresuWgTypu((Guid)JstConstId, Convert.ToInt32(this.Okres.Rok), Convert.ToString(typOkresu), SlownikHelper.Instance.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyDanychKontrolnych, "subwencja"));
            object danaKontrolnaDotacja = dbDK.PodajGuidDanejKontrolnejDlaJSTWgOkresuWgTypu((Guid)JstConstId, Convert.ToInt32(this.Okres.Rok), Convert.ToString(typOkresu), SlownikHelper.Instance.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyDanychKontrolnych, "dotacja"));
            object danaKontrolnaInfPIT = dbDK.PodajGuidDanejKontrolnejDlaJSTWgOkresuWgTypu((Guid)JstConstId, Convert.ToInt32(this.Okres.Rok), Convert.ToString(typOkresu), SlownikHelper.Instance.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyDanychKontrolnych, "informacjaRocznaPITdoRb-27s"));
            object danaKontrolnaInfCIT = dbDK.PodajGuidDanejKontrolnejDlaJSTWgOkresuWgTypu((Guid)JstConstId, Convert.ToInt32(this.Okres.Rok), Convert.ToString(typOkresu), SlownikHelper.Instance.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyDanychKontrolnych, "informacjaCITdoRb-27s"));

            // Each lookup returns an object. A table is registered only when that object is a
            // Guid; any other result skips it.
            if (danaKontrolna is Guid)
            {
                DanaKontrolna di = new DanaKontrolna((Guid)danaKontrolna, JstConstId);
                this._weryfikator.RejestrujTabele(di.PozycjeDataTable, di.PozycjeDataTable.TableName);
            }
            if (danaKontrolnaSubwencja is Guid)
            {
                DanaKontrolna dik = new DanaKontrolna((Guid)danaKontrolnaSubwencja, JstConstId);
                // Registered as "<table>_subwencja" so rules can tell subsidy positions apart from
                // the plain control table.
                this._weryfikator.RejestrujTabele(dik.PozycjeDataTable, dik.PozycjeDataTable.TableName + "_subwencja");
            }
            if (danaKontrolnaDotacja is Guid)
            {
                DanaKontrolna dik = new DanaKontrolna((Guid)danaKontrolnaDotacja, JstConstId);
                this._weryfikator.RejestrujTabele(dik.PozycjeDataTable, dik.PozycjeDataTable.TableName + "_dotacja");
            }
            if (danaKontrolnaInfPIT is Guid)
            {
                DanaKontrolna dik = new DanaKontrolna((Guid)danaKontrolnaInfPIT, JstConstId);
                this._weryfikator.RejestrujTabele(dik.PozycjeDataTable, dik.PozycjeDataTable.TableName + "_informacjaRocznaPITdoRb-27s");
            }
            if (danaKontrolnaInfCIT is Guid)
            {
                DanaKontrolna dik = new DanaKontrolna((Guid)danaKontrolnaInfCIT, JstConstId);
                this._weryfikator.RejestrujTabele(dik.PozycjeDataTable, dik.PozycjeDataTable.TableName + "_informacjaCITdoRb-27s");
            }

            // Looks up RB-NDS and RB-PDP for the same unit, period and jednostkowe flag. Their
            // detail tables are registered under their own names, with no suffix.
            object idNDS = this.PodajIDSprawozdania((Guid)JstConstId, "Rb-NDS", this.Okres, this.Jednostkowe);
            object idPDP = this.PodajIDSprawozdania((Guid)JstConstId, "Rb-PDP", this.Okres, this.Jednostkowe);

            if (idNDS is Guid)
            {
                Model.Sprawozdania.RbNDS rbNDS = new RbNDS((Guid)idNDS);

                foreach (DBWrapper.Sprawozdania.DetailDataSource dds in rbNDS.DetailDataSourceList)
                {
                    this._weryfikator.RejestrujTabele(dds.DetailDataTable, dds.DetailDataTable.TableName);
                }
            }

            if (idPDP is Guid)
            {
                RbPDP rbPDP = new RbPDP((Guid)idPDP);

                foreach (DBWrapper.Sprawozdania.DetailDataSource dds in rbPDP.DetailDataSourceList)
                {
                    this._weryfikator.RejestrujTabele(dds.DetailDataTable, dds.DetailDataTable.TableName);
                }
            }

            // pobierz id poprzedniej wersji
            object idPW = ((DBWrapper.Sprawozdania.DBSprawozdanie)dbWrapper).PodajIdSprawozdania((Guid)ConstId, (int)Wersja - 1);

            // Asks for version Wersja - 1 of the same ConstId. Its tables are registered only when
            // a Guid comes back, with suffix "_PW" so rules can compare against the previous
            // version.
            if (idPW is Guid)
            {
                Rb27s poprzednia = new Rb27s((Guid)idPW);

                foreach (DBWrapper.Sprawozdania.DetailDataSource dds in poprzednia.DetailDataSourceList)
                {
                    this._weryfikator.RejestrujTabele(dds.DetailDataTable, dds.DetailDataTable.TableName + "_PW");
                }
            }

            Rb27s rb27s = new Rb27s(this.ID);
        }
       
        /// <summary>
        /// Dodaj odpowiednie kreatory, które można wykonać tylko na tym typie formularza
        /// </summary>
        /// <param name="typSpr"></param>
        protected override void DodajKreatory(Guid typSpr)
        {
            // No wizards are added while reports are being bulk-completed or in package recovery
            // mode.
            if (Sprawozdanie.trwaUzupelnianieSprawozdan)
                return;
            if (Common.Licencja.Instance.TrybOdzyskaniaPaczek)
                return;
            // Only at the "BeSTia" level do base wizards and the two plan-fill wizards (from
            // resolutions and from control data) get added. The plan-fill wizards are added only
            // when items are editable, and each requires the edytowanieVerb permission.
            if (SubSystemFactory.Concrete.getNazwaDlaPoziomu() == "BeSTia")
            {
                base.DodajKreatory(typSpr);
                if (!this.ItemsReadOnly)
                {
                    Model.Sprawozdania.Kreatory.PobierzPlanDoRb27SzUchwaly bnPlanDoRb27S_Uchwaly = new Model.Sprawozdania.Kreatory.PobierzPlanDoRb27SzUchwaly(this);
                    bnPlanDoRb27S_Uchwaly.Uprawnienie = this.edytowanieVerb;
                    this.Kreatory.Add(bnPlanDoRb27S_Uchwaly);
                }

                if (!this.ItemsReadOnly)
                {
                    Model.Sprawozdania.Kreatory.PobierzPlanDoRb27SzDanychKontrolnych bnPlanDoRb27S_DK = new Model.Sprawozdania.Kreatory.PobierzPlanDoRb27SzDanychKontrolnych(this);
                    bnPlanDoRb27S_DK.Uprawnienie = this.edytowanieVerb;
                    this.Kreatory.Add(bnPlanDoRb27S_DK);
                }
            }

            // For unit-level reports the financial-plan wizard is added at any level. Unlike the
            // two above, it is not gated on ItemsReadOnly.
            if (this.CzySprawozdanieJo)
            {
                Model.Sprawozdania.Kreatory.PobierzPlanDoRb27SzPlanuFinansowego bnPlanDoRb27S_PlanUchwaly = new Model.Sprawozdania.Kreatory.PobierzPlanDoRb27SzPlanuFinansowego(this);
                bnPlanDoRb27S_PlanUchwaly.Uprawnienie = this.edytowanieVerb;
                this.Kreatory.Add(bnPlanDoRb27S_PlanUchwaly);
            }
        }

        /// <summary>
        /// Czy formularz podlega weryfikacji via metoda WeryfikujDane
        /// </summary>
        /// <returns></returns>
        public override bool CzyWeryfikowacRegulamiKontrolnymiPoImporciezXML()
        {
            // Returns true, so control rules run after an XML import of this form.
            return true;
        }

        /// <summary>
        /// Appends one row per plan line from the resolutions' "Dochody" attachment, as of the last
        /// day of the period, with PL taken from poz_Wartosc. Existing rows are neither matched nor
        /// zeroed, so a second call adds the lines again.
        /// </summary>
        public void PobierzPlanUchwaly()
        {
            if (DokumentReadOnly)
            {
                onDomainDialog(NIE_MOZNA_WYKONAC, DomainDialog.MessageType.error);
                return;
            }

            DataTable dt = DetailDataSourceList[DDSL_POZYCJE].DetailDataTable;

            Guid zalacznikDochody = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Dochody");
            // Requires OkresId to hold a Guid; the cast throws otherwise.
            DataTable dtUchwaly = (new DBWrapper.Uchwaly.DBPozycja()).PodajPlanUchwaly((Guid)JstConstId, zalacznikDochody, Okres.PodajDateOstatniegoDniaOkresuSprawozdawczego((Guid)OkresId));
            // With no plan lines, only an information dialog is shown and the table is left
            // unchanged.
            if (dtUchwaly.Rows.Count <= 0)
            {
                onDomainDialog("Brak danych planistycznych.", DomainDialog.MessageType.information);
                return;
            }

            foreach (DataRow drUchwaly in dtUchwaly.Rows)
            {
                DataRow dr = dt.NewRow();

                dr[NameFactory.sb_Rb27s.spr_ID] = ID;
                dr[NameFactory.sb_Rb27s.dz_ID] = drUchwaly["poz_dz_ID"];
                dr[NameFactory.sb_Rb27s.roz_ID] = drUchwaly["poz_roz_ID"];
                dr[NameFactory.sb_Rb27s.par_ID] = drUchwaly["poz_par_ID"];
                dr[NameFactory.sb_Rb27s.fp_ID] = drUchwaly["poz_fp_ID"];
                // The direct decimal cast requires poz_Wartosc to be a non-null decimal.
                dr[NameFactory.sb_Rb27s.PL] = (decimal)drUchwaly["poz_Wartosc"];

                // Adding raises RowChanged, which assigns the row ID and fills the symbol columns
                // from the IDs set above.
                dt.Rows.Add(dr);
            }

            onDomainDialog("Pobrano dane planistyczne.", DomainDialog.MessageType.information);
        }

        /// <summary>
        /// Rebuilds PL from the resolution-based budget plan valid on StanSlownikaNaDzien, using
        /// after-change values (PoZmianie). Other amount columns are kept.
        /// </summary>
        public void PobierzPlanZUchwaly()
        {
            if (DokumentReadOnly)
            {
                onDomainDialog(NIE_MOZNA_WYKONAC, DomainDialog.MessageType.error);
                return;
            }

            DataTable dt = DetailDataSourceList[DDSL_POZYCJE].DetailDataTable;

            // The plan is fetched for the licence ConstID rather than JstConstId. The unit filter
            // below narrows it for unit-level reports.
            Dokument doc = Budzet.PodajPlanBudzetuNaDanyDzien(Common.Licencja.Instance.ConstID, StanSlownikaNaDzien, true, "Uchwala");

            DataTable dtUchwaly = null;

            // Stays null when there is no plan or no "Dochody" attachment; the check below then
            // reports missing plan data.
            if (doc != null && doc.PodajZalacznik("Dochody") != null)
                dtUchwaly = ((Pozycje)doc.PodajZalacznik("Dochody")).TabelaPozycji;

            if (dtUchwaly == null || dtUchwaly.Rows.Count <= 0)
            {
                onDomainDialog("Brak danych planistycznych.", DomainDialog.MessageType.information);
                return;
            }

            // Zeroes PL on every existing row first, so the loop below rebuilds plan values from
            // scratch rather than adding to old ones.
            foreach (DataRow r in dt.Select())
                r[NameFactory.sb_Rb27s.PL] = 0;

            foreach (DataRow drUchwaly in dtUchwaly.Rows)
            {
                // For unit-level reports, lines whose jst_ConstID is missing or belongs to another
                // unit are skipped. Other reports take every line.
                if (CzySprawozdanieJo && !(drUchwaly[NameFactory.uch_Pozycja.jst_ConstID] != null && drUchwaly[NameFactory.uch_Pozycja.jst_ConstID] != DBNull.Value && (Guid)drUchwaly[NameFactory.uch_Pozycja.jst_ConstID] == (Guid)JstConstId))
                    continue;

                // Matches on symbol columns, which the RowChanged handler keeps in sync with the
                // IDs. ISNULL makes a row with no financing symbol match a plan line whose
                // poz_FinPar is empty text. Rows added earlier in this loop are found too, so
                // later lines with the same key add into them.
                DataRow[] rows = dt.Select("rb27s_Dzial = '" + drUchwaly["poz_Dzial"].ToString() + "' AND rb27s_Rozdzial = '" + drUchwaly["poz_Rozdzial"].ToString() + "' AND rb27s_Paragraf = '" + drUchwaly["poz_Paragraf"].ToString() + "' AND ISNULL(rb27s_FinPar, '') = '" + drUchwaly["poz_FinPar"].ToString() + "'");
                if (rows.Length != 0)
                {
                    // Plan lines with the same key are summed into one row, whose plan was zeroed above.
                    rows[0][NameFactory.sb_Rb27s.PL] = (decimal)rows[0][NameFactory.sb_Rb27s.PL] + (decimal)drUchwaly["PoZmianie"];
                }
                else
                {
                    // A new row carries only the IDs and PL; Dzial, Rozdzial, Paragraf and FinPar
                    // are derived by the RowChanged handler when the row is added.
                    DataRow dr = dt.NewRow();

                    dr[NameFactory.sb_Rb27s.spr_ID] = ID;
                    dr[NameFactory.sb_Rb27s.dz_ID] = drUchwaly["poz_dz_ID"];
                    dr[NameFactory.sb_Rb27s.roz_ID] = drUchwaly["poz_roz_ID"];
                    dr[NameFactory.sb_Rb27s.par_ID] = drUchwaly["poz_par_ID"];
                    dr[NameFactory.sb_Rb27s.fp_ID] = drUchwaly["poz_fp_ID"];
                    dr[NameFactory.sb_Rb27s.PL] = (decimal)drUchwaly["PoZmianie"];

                    // New keys with a zero after-change value are not added. Matched rows still
                    // receive zero amounts through the branch above.
                    if ((decimal)dr[NameFactory.sb_Rb27s.PL] != 0)
                        dt.Rows.Add(dr);
                }

            }

            onDomainDialog("Pobrano dane planistyczne.", DomainDialog.MessageType.information);
        }

        /// <summary>
        /// Rebuilds PL from the financial plan's income attachment in two passes. Rows whose key
        /// does not appear in the plan keep their PL, unlike PobierzPlanZUchwaly, which zeroes all
        /// rows.
        /// </summary>
        public void PobierzZPlanuFinansowego()
        {
            if (DokumentReadOnly)
            {
                onDomainDialog(NIE_MOZNA_WYKONAC, DomainDialog.MessageType.error);
                return;
            }

            DataTable dt = DetailDataSourceList[DDSL_POZYCJE].DetailDataTable;

            // Both lookups use the dictionary as of StanSlownikaNaDzien; the plan is read for this
            // unit as of the period's last day.
            Guid typPlanuFinansowego = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "PlanFinansowy");
            Guid zalacznikDochody = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Dochody");
            DataTable dtUchwaly = (new DBWrapper.Uchwaly.DBPozycja()).PodajPlanDokumentu((Guid)JstConstId, Guid.Empty, typPlanuFinansowego, zalacznikDochody, Okres.PodajDateOstatniegoDniaOkresuSprawozdawczego((Guid)OkresId));
            if (dtUchwaly == null || dtUchwaly.Rows.Count <= 0)
            {
                onDomainDialog("Brak danych planistycznych.", DomainDialog.MessageType.information);
                return;
            }

            // First pass: sets PL to 0 on each existing row that any plan line matches, so the
            // second pass can sum fresh values into it.
            foreach (DataRow drUchwaly in dtUchwaly.Rows)
            {
                DataRow[] rows = dt.Select("rb27s_Dzial = '" + drUchwaly["poz_Dzial"].ToString() + "' AND rb27s_Rozdzial = '" + drUchwaly["poz_Rozdzial"].ToString() + "' AND rb27s_Paragraf = '" + drUchwaly["poz_Paragraf"].ToString() + "' AND ISNULL(rb27s_FinPar, '') = '" + drUchwaly["poz_FinPar"].ToString() + "'");
                if (rows.Length != 0)
                    rows[0][NameFactory.sb_Rb27s.PL] = 0;
            }

            // Example: an existing row with PL 30 and two plan lines of 100 and 50 for its key.
            // The first pass sets PL to 0, and the second pass sums it to 100, then 150.
            foreach (DataRow drUchwaly in dtUchwaly.Rows)
            {
                // Zero-value lines are skipped, so they never create rows. A matched row still
                // keeps the 0 set by the first pass.
                if ((decimal)drUchwaly["poz_Wartosc"] == 0)
                    continue;

                DataRow[] rows = dt.Select("rb27s_Dzial = '" + drUchwaly["poz_Dzial"].ToString() + "' AND rb27s_Rozdzial = '" + drUchwaly["poz_Rozdzial"].ToString() + "' AND rb27s_Paragraf = '" + drUchwaly["poz_Paragraf"].ToString() + "' AND ISNULL(rb27s_FinPar, '') = '" + drUchwaly["poz_FinPar"].ToString() + "'");
                if (rows.Length != 0)
                {
                    rows[0][NameFactory.sb_Rb27s.PL] = (decimal)rows[0][NameFactory.sb_Rb27s.PL] + (decimal)drUchwaly["poz_Wartosc"];
                }
                else
                {
                    // Unlike the resolution path, IDs here are resolved from the plan's symbols
                    // through Klasyfikacja, as an income paragraph and income financing.
                    DataRow dr = dt.NewRow();

                    dr[NameFactory.sb_Rb27s.spr_ID] = ID;
                    dr[NameFactory.sb_Rb27s.dz_ID] = Klasyfikacja.GetInstance().PodajGuidDzialu(drUchwaly["poz_Dzial"].ToString());
                    dr[NameFactory.sb_Rb27s.roz_ID] = Klasyfikacja.GetInstance().PodajGuidRozdzialu(drUchwaly["poz_Rozdzial"].ToString());
                    dr[NameFactory.sb_Rb27s.par_ID] = Klasyfikacja.GetInstance().PodajGuidParagrafu(drUchwaly["poz_Paragraf"].ToString(), Klasyfikacja.TypParagrafu.dochodowy);
                    dr[NameFactory.sb_Rb27s.fp_ID] = Klasyfikacja.GetInstance().PodajGuidFinansowania(drUchwaly["poz_FinPar"].ToString(), Klasyfikacja.Finansowanie.dochodow);
                    dr[NameFactory.sb_Rb27s.PL] = (decimal)drUchwaly["poz_Wartosc"];

                    dt.Rows.Add(dr);
                }
            }

            onDomainDialog("Pobrano dane planistyczne.", DomainDialog.MessageType.information);
        }

        /// <summary>
        /// Loads both subsidy and grant control data. The "Brak danych kontrolnych" message appears
        /// only when both loads return false.
        /// </summary>
        public void PobierzPlanZDanychKontrolnych()
        {
            if (DokumentReadOnly)
            {
                onDomainDialog(NIE_MOZNA_WYKONAC, DomainDialog.MessageType.error);
                return;
            }
            // The non-short-circuit | makes the grant load run even when the subsidy load already
            // succeeded.
            bool poprawnie = this.PobierzPlanZDanychKontrolnych("subwencja") | this.PobierzPlanZDanychKontrolnych("dotacja");

            if (!poprawnie)
                onDomainDialog("Brak danych kontrolnych.", DomainDialog.MessageType.information);
            else
                onDomainDialog("Pobrano dane kontrolne.", DomainDialog.MessageType.information);
        }

        /// <summary>
        /// Returns false when no control record of the given type exists for this unit, year and
        /// period type, or when it has no positions. Otherwise it appends one row per position and
        /// returns true, without merging into existing rows.
        /// </summary>
        public bool PobierzPlanZDanychKontrolnych(string typDanych)
        {
            DBWrapper.Administracja.DBPozycjaKontrolna dbPK = new DBWrapper.Administracja.DBPozycjaKontrolna();
            object typOkresu = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)this.Okres.OkresSpr).Kod;

            // An empty placeholder, so the row-count check below is valid even when no record was
            // found.
            DataTable dtDane = new DataTable();

            object danaKontrolna = new DBWrapper.Administracja.DBDanaKontrolna().PodajGuidDanejKontrolnejDlaJSTWgOkresuWgTypu((Guid)JstConstId, Convert.ToInt32(this.Okres.Rok), Convert.ToString(typOkresu), SlownikHelper.Instance.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyDanychKontrolnych, typDanych));
            if (danaKontrolna is Guid)
            {
                DanaKontrolna di = new DanaKontrolna((Guid)danaKontrolna, JstConstId);
                dtDane = di.PozycjeDataTable;
            }

            // Both conditions lead to the same false result; the caller turns two false results
            // into a single message.
            if (!(danaKontrolna is Guid) || dtDane.Rows.Count <= 0)
            {
                return false;
            }

            foreach (DataRow drDane in dtDane.Rows)
            {
                DataRow dr = DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.NewRow();

                dr[NameFactory.sb_Rb27s.spr_ID] = ID;
                dr[NameFactory.sb_Rb27s.dz_ID] = drDane[NameFactory.ad_DanaKontrolnaPozycja.dz_ID];
                dr[NameFactory.sb_Rb27s.roz_ID] = drDane[NameFactory.ad_DanaKontrolnaPozycja.roz_ID];
                dr[NameFactory.sb_Rb27s.par_ID] = drDane[NameFactory.ad_DanaKontrolnaPozycja.par_ID];
                dr[NameFactory.sb_Rb27s.fp_ID] = drDane[NameFactory.ad_DanaKontrolnaPozycja.fp_ID];
                // A null Plan or Wykonanie leaves PL or DW at the column default of 0.
                if (drDane[NameFactory.ad_DanaKontrolnaPozycja.Plan] != DBNull.Value)
                    dr[NameFactory.sb_Rb27s.PL] = (decimal)drDane[NameFactory.ad_DanaKontrolnaPozycja.Plan];
                if (drDane[NameFactory.ad_DanaKontrolnaPozycja.Wykonanie] != DBNull.Value)
                    dr[NameFactory.sb_Rb27s.DW] = (decimal)drDane[NameFactory.ad_DanaKontrolnaPozycja.Wykonanie];

                DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Rows.Add(dr);


            }

            return true;
        }



        public override long PodajNiedostepneKolumnyJakoAtrybut(string tableName)
        {
            // The bitmask is fetched only on the first call; later calls return the stored value.
            if (this._niedsotepneKolumnyAtrybut == null)
            {
                DBWrapper.Administracja.DBSprawozdanieWiersz db = new DBWrapper.Administracja.DBSprawozdanieWiersz();

                // Keyed by the configured unit type, the period, the RB-27s report type and the
                // jednostkowe flag. The (bool) casts require Jednostkowe to hold a bool.
                this._niedsotepneKolumnyAtrybut = db.PodajNiedostepneKolumnyJakoAtrybut(podajTypJednostkiDoKonfiguracji(this.Jednostka, (bool)this.Jednostkowe), (Guid)OkresId, SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s"), (bool)this.Jednostkowe);
            }
            // Unboxing requires the stored value to be a boxed long.
            return (long)this._niedsotepneKolumnyAtrybut;

        }

        /// <summary>
        /// Wyzeruj dane w wymaganych kolumnach tabeli
        /// </summary>
        public override void WyzerujDaneSprawozdania()
        {
            // Runs the base reset, then deletes every position row.
            base.WyzerujDaneSprawozdania();
            // Iterates backwards because Delete removes rows still in the Added state from Rows,
            // which would shift later indexes in a forward loop.
            for (int i = DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Rows.Count - 1; i >= 0; i--)
                DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Rows[i].Delete();
        }

        protected override ArrayList PodajListeKolumnKluczaLogicznego(int tableIndex)
        {
            // Rows are identified logically by the four symbol columns, the same fields the fill
            // methods use in their Select filters.
            return new ArrayList(new string[] { "rb27s_Dzial", "rb27s_Rozdzial", "rb27s_Paragraf", "rb27s_FinPar" });
        }
        protected override ArrayList AgrPodajListeKolumnGrupowanych(int tableIndex)
        {
            // Aggregation groups by the four ID columns and sums the thirteen amount columns
            // listed below.
            return new ArrayList(new string[] { "rb27s_dz_ID", "rb27s_roz_ID", "rb27s_par_ID", "rb27s_fp_ID" });
        }
        protected override ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
        {
            // Same thirteen columns, in the same order, as the tag table and the XML export; DO is
            // included here regardless of the DO flag.
            return new ArrayList(new string[] { "rb27s_PL", "rb27s_NA", "rb27s_PO", "rb27s_DW", "rb27s_DO", "rb27s_NO", "rb27s_NZ", "rb27s_NP", "rb27s_SO", "rb27s_SU", "rb27s_SD", "rb27s_UZ", "rb27s_OT" });
        }

        protected override Hashtable PodajListeKolumnZTagami(int tableIndex)
        {
            // Before 2020 there are no column tags and null is returned.
            if (Convert.ToInt32(Okres.Rok) < 2020)
                return null;

            // One bit per amount column, so sets of columns combine by OR; for example, PL with DW
            // gives 0x1 | 0x8 = 0x9.
            return new Hashtable()
            {
                {"rb27s_PL", 0x1},
                {"rb27s_NA", 0x2},
                {"rb27s_PO", 0x4},
                {"rb27s_DW", 0x8},
                {"rb27s_DO", 0x10},
                {"rb27s_NO", 0x20},
                {"rb27s_NZ", 0x40},
                {"rb27s_NP", 0x80},
                {"rb27s_SO", 0x100},
                {"rb27s_SU", 0x200},
                {"rb27s_SD", 0x400},
                {"rb27s_UZ", 0x800},
                {"rb27s_OT", 0x1000}
            };
        }

        public override void PodepnijZdarzeniaTabel()
        {
            // Attaches on every call, so it must be paired with UsunZdarzeniaTabel to avoid a
            // double subscription. Removal with a new delegate works because delegates compare by
            // target and method.
            this.DetailDataSourceList[0].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable_RowChanged);
        }
        /// <summary>
        /// Detaches the handler that PodepnijZdarzeniaTabel attached.
        /// </summary>
        public override void UsunZdarzeniaTabel()
        {
            this.DetailDataSourceList[0].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable_RowChanged);
        }

        /// <summary>
        /// Re-attaches the handler after aggregation has written its rows.
        /// </summary>
        public override void PodepnijZdarzeniaTabelPoAgregacji()
        {
            this.PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Detaches the handler for the duration of aggregation, so aggregated rows get no symbol
        /// refresh and start no verification.
        /// </summary>
        public override void UsunZdarzeniaTabelPrzedAgregacja()
        {
            this.UsunZdarzeniaTabel();
        }

        /// <summary>
        /// Builds the report DataSet with the master table first and the positions table second,
        /// joined by master ID and spr_ID.
        /// </summary>
        protected override void StworzRelacje()
        {
            try
            {
                base.StworzRelacje();

                // The renames below address Tables[0] and Tables[1], so they assume these two are
                // the first tables in SprDataSet.
                this.SprDataSet.Tables.Add(this._sourceDataTable);
                this.SprDataSet.Tables[0].TableName = "Master";
                this.SprDataSet.Tables.Add(this.DetailDataSourceList[0].DetailDataTable);
                this.SprDataSet.Tables[1].TableName = this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.TableName;
                // The relation requires each position's spr_ID to match a master ID; the
                // constructor's default for spr_ID supplies this for new rows.
                this.SprDataSet.Relations.Add(this._sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                        this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb27s.spr_ID]);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Detaches itself while it writes into the row, because each write would raise RowChanged
        /// again. It re-attaches at the end.
        /// </summary>
        private void _detailDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // odepnij metodę obsługi zdarzenia na czas obliczeń lub zapisu danych
            this.DetailDataSourceList[0].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable_RowChanged);

            // Delete, Commit and Rollback actions pass through without changes.
            if ((e.Action == DataRowAction.Add) || (e.Action == DataRowAction.Change))
            {
                // sprawdź typy pól nullable i wyzeruj jeśli dbnull
                this.setDecimalFieldValueToDefault(e.Row);

                // utwórz nowe ID jeśli ustawiono stan na dodanie
                if (e.Action == DataRowAction.Add)
                    e.Row[NameFactory.sb_Rb27s.ID] = Guid.NewGuid();

                // Each symbol column mirrors its ID through Klasyfikacja as of
                // StanSlownikaNaDzien. Rows created by the fill methods and by import carry only
                // IDs and get their symbols here, and export and the Select filters read them.
                if (e.Row[NameFactory.sb_Rb27s.dz_ID] != DBNull.Value)
                    e.Row[NameFactory.sb_Rb27s.Dzial] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolDzialu((Guid)e.Row[NameFactory.sb_Rb27s.dz_ID]);
                else
                    e.Row[NameFactory.sb_Rb27s.Dzial] = DBNull.Value;

                if (e.Row[NameFactory.sb_Rb27s.roz_ID] != DBNull.Value)
                    e.Row[NameFactory.sb_Rb27s.Rozdzial] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolRozdzialu((Guid)e.Row[NameFactory.sb_Rb27s.roz_ID]);
                else
                    e.Row[NameFactory.sb_Rb27s.Rozdzial] = DBNull.Value;

                if (e.Row[NameFactory.sb_Rb27s.par_ID] != DBNull.Value)
                    e.Row[NameFactory.sb_Rb27s.Paragraf] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolParagrafu((Guid)e.Row[NameFactory.sb_Rb27s.par_ID]);
                else
                    e.Row[NameFactory.sb_Rb27s.Paragraf] = DBNull.Value;

                if (e.Row[NameFactory.sb_Rb27s.fp_ID] != DBNull.Value)
                    e.Row[NameFactory.sb_Rb27s.FinPar] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolFinansowania((Guid)e.Row[NameFactory.sb_Rb27s.fp_ID]);
                else
                    e.Row[NameFactory.sb_Rb27s.FinPar] = DBNull.Value;

                // ustaw wartości domyślne dla kolumny dz_ID, roz_ID, par_ID, fp_ID
                if (this.PowtarzajKlasyfikacje)
                {
                    // With PowtarzajKlasyfikacje on, this row's classification becomes the default
                    // for the next new row, so entry can continue under the same classification.
                    // Import turns the option off.
                    DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.dz_ID].DefaultValue = e.Row[NameFactory.sb_Rb27s.dz_ID];
                    DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.roz_ID].DefaultValue = e.Row[NameFactory.sb_Rb27s.roz_ID];
                    DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.par_ID].DefaultValue = e.Row[NameFactory.sb_Rb27s.par_ID];
                    DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.fp_ID].DefaultValue = e.Row[NameFactory.sb_Rb27s.fp_ID];

                }
                else
                {
                    // With the option off, defaults are cleared so new rows start without a
                    // classification.
                    DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.dz_ID].DefaultValue = DBNull.Value;
                    DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.roz_ID].DefaultValue = DBNull.Value;
                    DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.par_ID].DefaultValue = DBNull.Value;
                    DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27s.fp_ID].DefaultValue = DBNull.Value;
                }
                // With online verification on, each added or changed row starts a verification
                // run.
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if ((e.Action == DataRowAction.Change) || (e.Action == DataRowAction.Add))
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }

            }
            // zapnij metodę obsługi zdarzenia DetailDataTable.RowChanged
            this.DetailDataSourceList[0].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable_RowChanged);

        }

        public override bool WeryfikujDane()
        {

            // Clears earlier errors so that only this run's base and status checks populate the
            // list.
            this.ErrorList.Clear();

            // sprawdź czy wymagane pola są uzupełnione
            base.WeryfikujDane();

            // Status check without a dialog; its errors land in the same ErrorList.
            WeryfikujStatusy(false);

            // jeśli na liście znajdują się wpisy with error to koniec
            if (ErrorList.Count > 0)
            {
                // Any error, whether from required fields or statuses, notifies listeners, informs
                // the user and returns false.
                this.onErrorListChanged(this, new ErrorListChangedEventArgs(this.ErrorList));
                PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", DomainDialog.MessageType.error);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Analiza statusów wykonywana przez operacje z przyciksu Weryfikuj (pokazuje komunikat o przyczynach niemożności osiągnięcia gwiazdki).[Weryfikuj]
        /// </summary>
        /// <returns></returns>
        public override bool WeryfikujStatusy()
        {
            // The variant used by the Verify button, which passes true so the status check may
            // show a dialog.
            return WeryfikujStatusy(true);
        }


        /// <summary>
        /// Analiza statusów bez komunikatów ([Zapisz jako roboczy])
        /// </summary>
        /// <param name="showDialog"></param>
        /// <returns></returns>
        public override bool WeryfikujStatusy(bool showDialog)
        {
            // Weak validation accepts the statuses without running the base status check.
            if (WeakValidation)
                return true;

            // sprawdź statusy
            if (!base.WeryfikujStatusy(showDialog))
                return false;

            int ileBlednychStatusow = ErrorList.Count;

            if (ErrorList.Count > ileBlednychStatusow)
            {
                if (showDialog)
                {
                    onDomainDialog("...", DomainDialog.MessageType.error);
                }
                return false;
            }
            else
                return true;

        }



        /// <summary>
        /// Deletes a report by ID. The event describing the deleted object is prepared before the
        /// delete, and the static change event is raised after it.
        /// </summary>
        public static void Usun(Guid id)
        {
            DomainObjectChangedEventArgs domainObjectChanged = new DomainObjectChangedEventArgs();
            // The object is constructed before rows are removed, so the event carries a report
            // built from the stored ID.
            domainObjectChanged.ModifiedObject = new Rb27s(id);
            domainObjectChanged.ID = id;
            domainObjectChanged.Type = DomainObjectChangedEventArgs.ActionType.deleted;

            DBWrapper.Sprawozdania.DBSprawozdanie dbs = new DBWrapper.Sprawozdania.DBSprawozdanie();

            DBWrapper.Sprawozdania.DBRb27s dbRb27s = new DBWrapper.Sprawozdania.DBRb27s();
            // The DBRb27s wrapper is passed so the delete covers the position rows along with the
            // report.
            dbs.Usun(id, new AbstractMSSQLWrapper[] { dbRb27s });

            Sprawozdanie.OnDatabaseChangedStatic(domainObjectChanged);
        }

        /// <summary>
        /// Writes an "Rb-27s" element with the signature ID, header and aggregations. A "Pozycje"
        /// element follows only when the table has rows.
        /// </summary>
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            xml.WriteStartElement("Rb-27s");
            this.AddXmlIdForSignature(xml);
            this.EksportXMLNaglowekSprawozdania(xml);
            this.EksportXMLAgregacje(xml);

            if (DetailDataSourceList[0].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Pozycje");

                foreach (DataRow dr in DetailDataSourceList[0].DetailDataTable.Rows)
                {

                    xml.WriteStartElement("Pozycja");
                    // Symbols are written in classification order: section, chapter, paragraph,
                    // financing.
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb27s.Dzial], "Dzial", true);
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb27s.Rozdzial], "Rozdzial", true);
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb27s.Paragraf], "Paragraf", true);
                    // The financing symbol is written under the element name "P4", which import
                    // and the log messages read back under the same name.
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb27s.FinPar], "P4", true);
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb27s.PL], "PL");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb27s.NA], "NA");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb27s.PO], "PO");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb27s.DW], "DW");
                    // DO is written only for periods covered by the DO flag, which keeps export in
                    // line with import.
                    if (_eksport_import_kol_DO)
                    {
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb27s.DO], "DO");
                    }
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb27s.NO], "NO");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb27s.NZ], "NZ");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb27s.NP], "NP");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb27s.SO], "SO");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb27s.SU], "SU");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb27s.SD], "SD");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb27s.UZ], "UZ");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb27s.OT], "OT");
                    // Remarks go out as "Uwagi" and are the only string element passed false
                    // rather than true.
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb27s.UwagaJST], "Uwagi", false);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }

            xml.WriteEndElement();
            return xml;
        }

        public override void ImportXMLSprawozdania(XmlNode xml, Logger logger, bool rozszerzoneRaportowanie, bool trybDodawania = false)
        {
            // Aggregations are imported first, then positions.
            this.ImportXMLAgregacje(xml, logger, rozszerzoneRaportowanie, false);
            // Turned off so the RowChanged handler does not make imported IDs the defaults for
            // later rows.
            this.PowtarzajKlasyfikacje = false;

            if (xml["Pozycje"] != null)
            {
                Boolean bladWczytywania = false;

                Boolean wierszJuzIstnieje;
                this.PowtarzajKlasyfikacje = false;
                logger.LogEvent(LogEventType.info, "Import pozycji sprawozdania.");

                foreach (XmlNode xmlNodePozycja in xml["Pozycje"].ChildNodes)
                {
                    // Position nodes with no children carry no data and are skipped.
                    if (xmlNodePozycja.FirstChild == null)
                        continue;

                    wierszJuzIstnieje = false;

                    if (rozszerzoneRaportowanie)
                    {
                        logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0} {1} {2} {3}.", _podajWartoscWezla(xmlNodePozycja, "Dzial"), _podajWartoscWezla(xmlNodePozycja, "Rozdzial"), _podajWartoscWezla(xmlNodePozycja, "Paragraf"), _podajWartoscWezla(xmlNodePozycja, "P4")));
                    }
                    object dz_ID = this.xmlPodajGuidDzialu(xmlNodePozycja, logger);
                    object roz_ID = this.xmlPodajGuidRozdzialu(xmlNodePozycja, logger);
                    // Paragraphs may resolve as either income or revenue type; financing resolves
                    // as income financing.
                    object par_ID = this.xmlPodajGuidParagrafu(xmlNodePozycja, logger, Klasyfikacja.TypParagrafu.dochodowy, Klasyfikacja.TypParagrafu.przychodowy);
                    object fp_ID = this.xmlPodajGuidFinansowania(xmlNodePozycja, logger, Klasyfikacja.Finansowanie.dochodow);

                    DataRow dataRowPozycja = this.DetailDataSourceList[0].DetailDataTable.NewRow();
                    // Unresolved IDs are stored as DBNull; the RowChanged handler then clears the
                    // matching symbol columns.
                    dataRowPozycja[NameFactory.sb_Rb27s.dz_ID] = dz_ID ?? DBNull.Value;
                    dataRowPozycja[NameFactory.sb_Rb27s.roz_ID] = roz_ID ?? DBNull.Value;
                    dataRowPozycja[NameFactory.sb_Rb27s.par_ID] = par_ID ?? DBNull.Value;
                    dataRowPozycja[NameFactory.sb_Rb27s.fp_ID] = fp_ID ?? DBNull.Value;

                    // In add mode, a row with the same four IDs is reused, so imported amounts
                    // accumulate into it instead of creating a duplicate.
                    if (trybDodawania)
                    {
                        // The IDs are formatted into filter text; a null ID formats as empty text.
                        string filtr = string.Format(
                            NameFactory.sb_Rb27s.dz_ID + "='{0}' and " +
                            NameFactory.sb_Rb27s.roz_ID + "='{1}' and " +
                             NameFactory.sb_Rb27s.par_ID + "='{2}' and " +
                            NameFactory.sb_Rb27s.fp_ID + "='{3}'", dz_ID, roz_ID, par_ID, fp_ID);
                        var tmp = DetailDataSourceList[0].DetailDataTable.Select(filtr);

                        // Only the first match is used; the reused row is already in the table and
                        // is not added again below.
                        if (tmp.Length > 0)
                        {
                            wierszJuzIstnieje = true;
                            dataRowPozycja = tmp[0];
                        }
                    }

                    // Each amount element adds to the row's current value. A new row starts from
                    // the default 0, so one element sets the value, and repeated elements or add
                    // mode sum. For example, an existing DW of 200 plus an imported DW of 50 gives
                    // 250.
                    foreach (XmlNode xmlNodeElement in xmlNodePozycja.ChildNodes)
                    {
                        // Elements without a value are skipped, so their columns keep the current
                        // value.
                        if (xmlNodeElement.FirstChild == null)
                            continue;
                        try
                        {
                            switch (xmlNodeElement.Name)
                            {
                                case "PL":

                                    // The current value is parsed from its string form with
                                    // Convert.ToDecimal, while the XML value is parsed in XML
                                    // number format by XmlConvert.
                                    dataRowPozycja[NameFactory.sb_Rb27s.PL] = Convert.ToDecimal(dataRowPozycja[NameFactory.sb_Rb27s.PL].ToString()) + XmlConvert.ToDecimal(xmlNodeElement.FirstChild.Value);


                                    break;
                                case "NA":

                                    dataRowPozycja[NameFactory.sb_Rb27s.NA] = Convert.ToDecimal(dataRowPozycja[NameFactory.sb_Rb27s.NA].ToString()) + XmlConvert.ToDecimal(xmlNodeElement.FirstChild.Value);


                                    break;
                                case "PO":

                                    dataRowPozycja[NameFactory.sb_Rb27s.PO] = Convert.ToDecimal(dataRowPozycja[NameFactory.sb_Rb27s.PO].ToString()) + XmlConvert.ToDecimal(xmlNodeElement.FirstChild.Value);


                                    break;
                                case "DW":

                                    dataRowPozycja[NameFactory.sb_Rb27s.DW] = Convert.ToDecimal(dataRowPozycja[NameFactory.sb_Rb27s.DW].ToString()) + XmlConvert.ToDecimal(xmlNodeElement.FirstChild.Value);


                                    break;
                                case "DO":
                                    // DO is read only when the DO flag is set; otherwise the
                                    // element is ignored, matching export.
                                    if (this._eksport_import_kol_DO)
                                    {
                                        dataRowPozycja[NameFactory.sb_Rb27s.DO] = Convert.ToDecimal(dataRowPozycja[NameFactory.sb_Rb27s.DO].ToString()) + XmlConvert.ToDecimal(xmlNodeElement.FirstChild.Value);

                                    }
                                    break;
                                case "NO":

                                    dataRowPozycja[NameFactory.sb_Rb27s.NO] = Convert.ToDecimal(dataRowPozycja[NameFactory.sb_Rb27s.NO].ToString()) + XmlConvert.ToDecimal(xmlNodeElement.FirstChild.Value);


                                    break;
                                case "NZ":

                                    dataRowPozycja[NameFactory.sb_Rb27s.NZ] = Convert.ToDecimal(dataRowPozycja[NameFactory.sb_Rb27s.NZ].ToString()) + XmlConvert.ToDecimal(xmlNodeElement.FirstChild.Value);


                                    break;
                                case "NP":

                                    dataRowPozycja[NameFactory.sb_Rb27s.NP] = Convert.ToDecimal(dataRowPozycja[NameFactory.sb_Rb27s.NP].ToString()) + XmlConvert.ToDecimal(xmlNodeElement.FirstChild.Value);


                                    break;
                                case "SO":

                                    dataRowPozycja[NameFactory.sb_Rb27s.SO] = Convert.ToDecimal(dataRowPozycja[NameFactory.sb_Rb27s.SO].ToString()) + XmlConvert.ToDecimal(xmlNodeElement.FirstChild.Value);


                                    break;
                                case "SU":

                                    dataRowPozycja[NameFactory.sb_Rb27s.SU] = Convert.ToDecimal(dataRowPozycja[NameFactory.sb_Rb27s.SU].ToString()) + XmlConvert.ToDecimal(xmlNodeElement.FirstChild.Value);


                                    break;
                                case "SD":

                                    dataRowPozycja[NameFactory.sb_Rb27s.SD] = Convert.ToDecimal(dataRowPozycja[NameFactory.sb_Rb27s.SD].ToString()) + XmlConvert.ToDecimal(xmlNodeElement.FirstChild.Value);


                                    break;
                                case "UZ":

                                    dataRowPozycja[NameFactory.sb_Rb27s.UZ] = Convert.ToDecimal(dataRowPozycja[NameFactory.sb_Rb27s.UZ].ToString()) + XmlConvert.ToDecimal(xmlNodeElement.FirstChild.Value);


                                    break;
                                case "OT":

                                    dataRowPozycja[NameFactory.sb_Rb27s.OT] = Convert.ToDecimal(dataRowPozycja[NameFactory.sb_Rb27s.OT].ToString()) + XmlConvert.ToDecimal(xmlNodeElement.FirstChild.Value);


                                    break;
                                case "Uwagi":
                                    // Each remark is appended after a newline to the existing
                                    // remark text.
                                    if (xmlNodeElement.HasChildNodes)
                                        dataRowPozycja[NameFactory.sb_Rb27s.UwagaJST] = dataRowPozycja[NameFactory.sb_Rb27s.UwagaJST].ToString() + "\n" + xmlNodeElement.FirstChild.Value.ToString();


                                    break;
                                default:
                                    break;
                            }
                        }
                        catch (Exception e)
                        {
                            // A failing element is logged with the row's symbols. The row's other
                            // elements are still processed, and the row is still considered for
                            // adding below.
                            logger.LogEvent(LogEventType.error, String.Format("Błąd podczas importu wiersza {0} {1} {2} {3}. {4}{5}", _podajWartoscWezla(xmlNodePozycja, "Dzial"), _podajWartoscWezla(xmlNodePozycja, "Rozdzial"), _podajWartoscWezla(xmlNodePozycja, "Paragraf"), _podajWartoscWezla(xmlNodePozycja, "P4"), Environment.NewLine, e.Message));
                            bladWczytywania = true;
                            continue;
                        }
                    }

                    // These amount columns are passed to IsRowZeroed as the columns to check.
                    string[] ignoredColumn = { 
                          NameFactory.sb_Rb27s.PL,
                          NameFactory.sb_Rb27s.NA,
                          NameFactory.sb_Rb27s.PO,
                          NameFactory.sb_Rb27s.DW,
                          NameFactory.sb_Rb27s.DO,
                          NameFactory.sb_Rb27s.NO,
                          NameFactory.sb_Rb27s.NZ,
                          NameFactory.sb_Rb27s.NP,
                          NameFactory.sb_Rb27s.SO,
                          NameFactory.sb_Rb27s.SU,
                          NameFactory.sb_Rb27s.SD,
                          NameFactory.sb_Rb27s.UZ,
                          NameFactory.sb_Rb27s.OT
                          };
                    // A new row is added only when IsRowZeroed returns false. A reused row was
                    // changed in place and is never added twice.
                    if (!Model.Common.Utils.IsRowZeroed(dataRowPozycja, ignoredColumn) && !wierszJuzIstnieje)
                    {
                        DetailDataSourceList[0].DetailDataTable.Rows.Add(dataRowPozycja);
                    }

                    if (rozszerzoneRaportowanie)
                    {
                        logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} {1} {2} {3} zaimportowany.", _podajWartoscWezla(xmlNodePozycja, "Dzial"), _podajWartoscWezla(xmlNodePozycja, "Rozdzial"), _podajWartoscWezla(xmlNodePozycja, "Paragraf"), _podajWartoscWezla(xmlNodePozycja, "P4")));
                    }
                }
                // The summary is a warning if any element failed anywhere, otherwise a success.
                if (bladWczytywania)
                {
                    logger.LogEvent(LogEventType.warning, "Pozycje sprawozdania zaimportowane. Podczas importu pozycji wystąpiły błędy.");
                }
                else
                {
                    logger.LogEvent(LogEventType.success, "Pozycje sprawozdania zaimportowane.");
                }
            }
        }



        /// <summary>
        /// Podaj nazwę kolumny
        /// </summary>
        /// <param name="sk"></param>
        /// <returns></returns>
        private static string _podajNazweKolumny(SymbolKolumnyRb27s sk)
        {
            // WYK maps to DW and DOT maps to DO; any other symbol yields an empty column name,
            // which is passed on to the cache query.
            string ret = "";
            switch (sk)
            {
                case SymbolKolumnyRb27s.WYK:
                    ret = NameFactory.sb_Rb27s.DW;
                    break;
                case SymbolKolumnyRb27s.DOT:
                    ret = NameFactory.sb_Rb27s.DO;
                    break;
                default:
                    break;
            }
            return ret;
        }

        private static string _podajWartoscWezla(XmlNode wezel, string nazwa)
        {
            XmlNode element = wezel[nazwa];
            // Returns the element's text, or an empty string when the element or its text is
            // absent; used only in log messages.
            return (element != null && element.FirstChild != null) ? element.FirstChild.Value : String.Empty;
        }

        /// <summary>
        /// Podaj GUID kwartału.
        /// </summary>
        /// <param name="kw"></param>
        /// <returns></returns>
        private static Guid _podajGuidKwartalu(KwartalRb27s kw)
        {
            Guid ret = new Guid();
            switch (kw)
            {
                case KwartalRb27s.I:
                    ret = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "1");
                    break;
                case KwartalRb27s.II:
                    ret = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "2");
                    break;
                case KwartalRb27s.III:
                    ret = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "3");
                    break;
                case KwartalRb27s.IV:
                    ret = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4");
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Czy wedle daty statusu?
        /// </summary>
        /// <param name="swd"></param>
        /// <returns></returns>
        private static bool _czyWedlugDatyStatusu(StanWedlugRb27s swd)
        {
            // Exact match only; the next method tests the other mode, so any third value makes
            // both return false.
            if (swd == StanWedlugRb27s.DATY_STATUSU)
                return true;
            return false;
        }

        /// <summary>
        /// Czy wedle daty wysłania przez JST?
        /// </summary>
        /// <param name="swd"></param>
        /// <returns></returns>
        private static bool _czyWedlugDatyWyslaniaPrzezJST(StanWedlugRb27s swd)
        {
            if (swd == StanWedlugRb27s.DATY_WYSLANIA_PRZEZ_JST)
                return true;
            return false;
        }


        public static void UsunCacheDlaPola()
        {
            // Clearing is the only way to refresh cached tables, since entries never expire.
            if (_cache != null)
                _cache.Clear();
        }

        public static void StworzCacheDlaPola(int rok, KwartalRb27s kw, string dzial, string rozdzial, string paragraf, string finpar, SymbolKolumnyRb27s sk, StanWedlugRb27s swd, DateTime stanNa)
        {
            // Probe key with no table, used only for searching; the state date and mode are not
            // part of it.
            _cacheListObject tmp = new _cacheListObject(rok, kw, dzial, rozdzial, paragraf, finpar, sk);

            if (_cache == null)
                _cache = new ArrayList();

            // The database is queried only when no entry with this key exists. An entry built with
            // one state date or mode answers later requests with others until the cache is
            // cleared.
            if (_cache.BinarySearch(tmp, tmp) < 0)
            {
                // Loads one column's values for every unit, for the given classification, year and
                // quarter, as of stanNa.
                DataTable dt = new DBWrapper.Sprawozdania.DBRb27s().PodajListeWartosciPola(_podajNazweKolumny(sk),
                    dzial, rozdzial, paragraf, finpar, rok, _podajGuidKwartalu(kw), _czyWedlugDatyStatusu(swd),
                    _czyWedlugDatyWyslaniaPrzezJST(swd), stanNa);
                // Appends the new entry, then sets a primary key on jst_ConstID so lookups can use
                // Rows.Find. The query result must contain that column.
                int index = _cache.Add(new _cacheListObject(rok, kw, dzial, rozdzial, paragraf, finpar, sk, dt));
                ((_cacheListObject)_cache[index]).dt.PrimaryKey = new DataColumn[] { ((_cacheListObject)_cache[index]).dt.Columns[NameFactory.sb_Sprawozdanie.jst_ConstID] };
                // Appending at the end breaks the sort order, so the list is re-sorted before the
                // next BinarySearch.
                _cache.Sort(tmp);
            }
        }

        public static object PodajWartoscPola(Guid jstConstId, int rok, string dzial, string rozdzial, string paragraf, string finpar, SymbolKolumnyRb27s sk)
        {
            // Defaults to quarter IV, and the report ID found is discarded.
            Guid xx = Guid.Empty;
            KwartalRb27s yy = KwartalRb27s.IV;
            return PodajWartoscPola(jstConstId, rok, yy, dzial, rozdzial, paragraf, finpar, sk, ref xx);
        }

        public static object PodajWartoscPola(Guid jstConstId, int rok, string dzial, string rozdzial, string paragraf, string finpar, SymbolKolumnyRb27s sk, ref Guid sprID)
        {
            // Defaults to quarter IV and passes the caller's sprID through for the report ID.
            KwartalRb27s yy = KwartalRb27s.IV;
            return PodajWartoscPola(jstConstId, rok, yy, dzial, rozdzial, paragraf, finpar, sk, ref sprID);
        }

        public static object PodajWartoscPola(Guid jstConstId, int rok, KwartalRb27s kw, string dzial, string rozdzial, string paragraf, string finpar, SymbolKolumnyRb27s sk, ref Guid sprID)
        {
            // The state date defaults to today.
            DateTime stanNa = DateTime.Today;

            return PodajWartoscPola(jstConstId, rok, kw,
                    stanNa.Year, stanNa.Month, stanNa.Day, dzial,
                    rozdzial, paragraf, finpar, sk, ref sprID);
        }

        /// <summary>
        /// Podaj wartość pola.
        /// 
        /// * w kwartale IV etapie stan na wybrany dzień rok niebrany jest pod uwagę
        /// </summary>
        /// <param name="jstConstId"></param>
        /// <param name="rok"></param>
        /// <param name="kw"></param>
        /// <param name="stanNaRok"></param>
        /// <param name="stanNaMiesiac"></param>
        /// <param name="stanNaDzien"></param>
        /// <param name="dzial"></param>
        /// <param name="rozdzial"></param>
        /// <param name="paragraf"></param>
        /// <param name="finpar"></param>
        /// <param name="sk"></param>
        /// <param name="sprID"></param>
        /// <returns></returns>
        public static object PodajWartoscPola(Guid jstConstId, int rok, KwartalRb27s kw, int stanNaRok, int stanNaMiesiac, int stanNaDzien, string dzial, string rozdzial, string paragraf, string finpar, SymbolKolumnyRb27s sk, ref Guid sprID)
        {
            // The state is taken by the date of sending by the unit.
            return PodajWartoscPola(jstConstId, rok, kw,
                    StanWedlugRb27s.DATY_WYSLANIA_PRZEZ_JST,
                    stanNaRok,
                    stanNaMiesiac,
                    stanNaDzien,
                    dzial,
                    rozdzial,
                    paragraf,
                    finpar,
                    sk, ref sprID);
        }


        /// <summary>
        /// Podaj wartość pola.
        /// 
        /// * w kwartale IV etapie stan na wybrany dzień rok niebrany jest pod uwagę
        /// </summary>
        /// <param name="jstConstId"></param>
        /// <param name="rok"></param>
        /// <param name="kw"></param>
        /// <param name="swd"></param>
        /// <param name="stanNaRok"></param>
        /// <param name="stanNaMiesiac"></param>
        /// <param name="stanNaDzien"></param>
        /// <param name="dzial"></param>
        /// <param name="rozdzial"></param>
        /// <param name="paragraf"></param>
        /// <param name="finpar"></param>
        /// <param name="sk"></param>
        /// <param name="sprID"></param>
        /// <returns></returns>
        public static object PodajWartoscPola(Guid jstConstId, int rok, KwartalRb27s kw, StanWedlugRb27s swd, int stanNaRok, int stanNaMiesiac, int stanNaDzien, string dzial, string rozdzial, string paragraf, string finpar, SymbolKolumnyRb27s sk, ref Guid sprID)
        {

            // Builds the entry on first request, then searches again for its index.
            _cacheListObject tmp = new _cacheListObject(rok, kw, dzial, rozdzial, paragraf, finpar, sk);

            if (_cache == null)
                _cache = new ArrayList();

            if (_cache.BinarySearch(tmp, tmp) < 0)
            {
                StworzCacheDlaPola(rok, kw, dzial, rozdzial, paragraf, finpar, sk, swd, new DateTime(stanNaRok, stanNaMiesiac, stanNaDzien));
            }

            // Non-negative because an entry for this key either existed or was just added and
            // re-sorted.
            int index = _cache.BinarySearch(tmp, tmp);

            // Uses the primary key on jst_ConstID set when the entry was created.
            DataRow dr = ((_cacheListObject)_cache[index]).dt.Rows.Find(jstConstId);

            if (dr != null)
            {
                // sprID receives the report ID of the found row, or Guid.Empty when that column
                // holds no Guid.
                if (dr["spr_ID"] is Guid)
                    sprID = (Guid)dr["spr_ID"];
                else
                    sprID = Guid.Empty;
                // The value is read by position, relying on the column order of the query result.
                return dr[2];
            }

            // When the unit has no row, null is returned and sprID is left as the caller passed
            // it.
            return null;
        }


        /// <summary>
        /// A cache entry that also acts as the comparer; the same probe object is passed as both
        /// the item and the IComparer.
        /// </summary>
        private class _cacheListObject : IComparer
        {
            private int _rok;
            private KwartalRb27s _kwartal;

            private string _sdz;
            private string _sroz;
            private string _spar;
            private string _sfpar;
            private SymbolKolumnyRb27s _sk;
            /// <summary>
            /// Holds one column's values per unit; its primary key on jst_ConstID is set when the
            /// entry is added to the cache.
            /// </summary>
            private DataTable _dt;

            public int rok
            {
                get
                {
                    return this._rok;
                }
                set
                {
                    this._rok = value;
                }
            }
            public KwartalRb27s kwartal
            {
                get
                {
                    return this._kwartal;
                }
                set
                {
                    this._kwartal = value;
                }
            }

            public string dzial
            {
                get
                {
                    return this._sdz;
                }
                set
                {
                    this._sdz = value;
                }
            }

            public string rozdzial
            {
                get
                {
                    return this._sroz;
                }
                set
                {
                    this._sroz = value;
                }
            }

            public string paragraf
            {
                get
                {
                    return this._spar;
                }
                set
                {
                    this._spar = value;
                }
            }

            public string finpar
            {
                get
                {
                    return this._sfpar;
                }
                set
                {
                    this._sfpar = value;
                }
            }

            public SymbolKolumnyRb27s sk
            {
                get
                {
                    return this._sk;
                }
                set
                {
                    this._sk = value;
                }
            }

            public DataTable dt
            {
                get
                {
                    return this._dt;
                }
                set
                {
                    this._dt = value;
                }
            }

            /// <summary>
            /// Assumes quarter IV when no quarter is given.
            /// </summary>
            public _cacheListObject(int rok, string dzial, string rozdzial, string paragraf, string finpar, SymbolKolumnyRb27s sk)
                : this(rok, KwartalRb27s.IV, dzial, rozdzial, paragraf, finpar, sk, null)
            {
            }

            /// <summary>
            /// A key-only entry with no table, used as a search probe.
            /// </summary>
            public _cacheListObject(int rok, KwartalRb27s kw, string dzial, string rozdzial, string paragraf, string finpar, SymbolKolumnyRb27s sk)
                : this(rok, kw, dzial, rozdzial, paragraf, finpar, sk, null)
            { }

            /// <summary>
            /// Stores every key part plus the table; only the full constructor is given a table.
            /// </summary>
            public _cacheListObject(int rok, KwartalRb27s kw, string dzial, string rozdzial, string paragraf, string finpar, SymbolKolumnyRb27s sk, DataTable dt)
            {
                this._rok = rok;
                this._kwartal = kw;
                this._sdz = dzial;
                this._sroz = rozdzial;
                this._spar = paragraf;
                this._sfpar = finpar;
                this._sk = sk;
                this._dt = dt;
            }

            /// <summary>
            /// Orders by year, quarter, then section, chapter, paragraph, financing symbol, then
            /// column symbol. The state date and StanWedlugRb27s mode are not part of the key.
            /// </summary>
            public int Compare(object x, object y)
            {
                // Both arguments must be _cacheListObject instances; anything else throws.
                if (!((x is _cacheListObject) && (y is _cacheListObject)))
                {
                    throw new ArgumentException("object is not a _cacheListObject");
                }
                // x > y ?
                if (((_cacheListObject)x)._rok > ((_cacheListObject)y)._rok)
                {
                    return 1;
                }
                // x < y ?
                if (((_cacheListObject)x)._rok < ((_cacheListObject)y)._rok)
                {
                    return -1;
                }
                // Quarters compare by their enum values.
                if (((_cacheListObject)x)._kwartal > ((_cacheListObject)y)._kwartal)
                {
                    return 1;
                }
                if (((_cacheListObject)x)._kwartal < ((_cacheListObject)y)._kwartal)
                {
                    return -1;
                }
                // x > y ?
                if (((_cacheListObject)x)._sdz != ((_cacheListObject)y)._sdz)
                {
                    // The != test is an exact string equality, so a culture-aware comparison runs
                    // only when the symbols differ, and equal symbols fall through to the next key
                    // part.
                    return ((_cacheListObject)x)._sdz.CompareTo(((_cacheListObject)y)._sdz);
                }
                // x < y ?
                if (((_cacheListObject)x)._sroz != ((_cacheListObject)y)._sroz)
                {
                    return ((_cacheListObject)x)._sroz.CompareTo(((_cacheListObject)y)._sroz);
                }
                if (((_cacheListObject)x)._spar != ((_cacheListObject)y)._spar)
                {
                    // Paragraphs use the static string.Compare.
                    return string.Compare(((_cacheListObject)x)._spar, ((_cacheListObject)y)._spar);
                }
                // x > y ?
                if (((_cacheListObject)x)._sfpar != ((_cacheListObject)y)._sfpar)
                {
                    // The financing symbol is the last text key, ahead of the column symbol.
                    return ((_cacheListObject)x)._sfpar.CompareTo(((_cacheListObject)y)._sfpar);
                }
                // x < y ?
                if (((_cacheListObject)x)._sk > ((_cacheListObject)y)._sk)
                {
                    return 1;
                }
                // x < y ?
                if (((_cacheListObject)x)._sk < ((_cacheListObject)y)._sk)
                {
                    return -1;
                }
                // Zero means the same year, quarter, classification and column symbol;
                // BinarySearch treats that as a cache hit.
                return 0;
            }

        }
    }
}
