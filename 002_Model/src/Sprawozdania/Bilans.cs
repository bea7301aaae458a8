/*
 * Models a balance-sheet report as a source row plus four detail tables (assets, liabilities,
 * supplementary data and fixed supplementary data), addressed by the DDSL_ indices. The
 * constructor builds and configures those tables in index order and then attaches one RowChanged
 * handler per table. The handlers stamp newly added rows, link detail rows to their parent row,
 * and start recalculation and online verification. Recalculation, the detail-row switch and the
 * previous-year lookup are virtual hooks; their defaults here do nothing, return false or return
 * null. Other members check detail rows, reset the data, copy last year's closing figures into
 * this year's opening ones, delete a report by ID, and write and read the four tables as XML in a
 * shared element order.
 */
using System;
using System.Linq;
using System.Data;
using System.Xml;
using System.Collections;

using DBWrapper;
using DBWrapper.Sprawozdania;
using DBWrapper.Administracja;
using Model.Common;

using Velletec.Library.DbWrapper;

namespace Model.Sprawozdania
{
    /// <summary>
    /// modelowa klasa f_Bilans
    /// </summary>
    public class Bilans : Sprawozdanie
    {
        /// <summary>
        /// Shown by PobierzStanBilansuZPoprzedniegoRoku when the document is read-only and the copy
        /// is refused.
        /// </summary>
        public const string NIE_MOZNA_WYKONAC = "Nie można wykonać operacji ponieważ nie pozwala na to status sprawozdania!";

        /// <summary>
        /// Indices into DetailDataSourceList. They are correct only because the constructor adds
        /// the sources in this order: 0 assets, 1 liabilities, 2 supplementary, 3 fixed
        /// supplementary. Several methods below use the literals 0 to 3 directly, so reordering the
        /// constructor regions breaks them as well as these constants.
        /// </summary>
        public const int DDSL_AKTYWA = 0;
        public const int DDSL_PASYWA = 1;
        public const int DDSL_DANE_UZUPELNIAJACE = 2;
        public const int DDSL_DANE_UZUPELNIAJACE_STALE = 3;

        private string _nazwaBilansu;
        protected DataView _wierszeDoUszczegolowianiaAktywa;
        protected DataView _wierszeDoUszczegolowianiaPasywa;

        /// <summary>
        /// Creates a report with a fresh identity; the detail tables are still set up by the full
        /// constructor below.
        /// </summary>
        public Bilans()
            : this(Guid.NewGuid())
        {
        }


        /// <summary>
        /// Uses an empty parameter set, which the full constructor then extends with the spr_czesc
        /// entry.
        /// </summary>
        public Bilans(Guid id)
            : this(id, new SprawozdanieParameters())
        {
        }


        /// <summary>
        /// Builds all four detail sources in DDSL order, sets their column defaults and zeroes new
        /// template rows. It attaches the change handlers only at the very end, so none of the
        /// writes made here trigger handlers, recalculation or verification.
        /// </summary>
        public Bilans(Guid id, SprawozdanieParameters sp)
            : base(id, sp)
        {
            // Runs before any of this class's detail sources exist. In C#, an override sees the
            // field initializers of a derived class but not the assignments made in a derived
            // constructor body, because that body has not run yet.
            InicjalizujBilans();

            #region Table[0] - Aktywa

            // spr_czesc is added to the shared parameter set here and reassigned in the later
            // regions before each further source is created, so the order of these regions decides
            // which value is in place at each creation.
            _sprParameters.Add(new SimpleParameter("spr_czesc", "Bil-A"));
            DetailDataSourceList.Add(new DetailDataSource(new DBBilansAktywa(), _sprParameters));

            DetailDataSourceList[0].DetailDataTable.TableName = "Bilans_Aktywa";
            // Defaults apply to rows created with NewRow, so a detail row added by the user or by
            // the XML import starts with zero amounts and is not yet flagged as a detail row.
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_BilansAktywa.P].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_BilansAktywa.K].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_BilansAktywa.Uszczeg].DefaultValue = false;
            // spr_ID defaults to this report's ID so that new rows satisfy the relation
            // StworzRelacje creates between the source table and this table.
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_BilansAktywa.spr_ID].DefaultValue = ID;

            // ID may be empty when a row is added; the RowChanged handler for this table gives
            // such rows a new Guid right after the Add.
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_BilansAktywa.ID].AllowDBNull = true;

            // For each template row flagged Nowy and not yet edited since loading, P and K are set
            // to zero. The writes leave the row in the Modified state, so it is later treated as
            // changed.
            foreach (DataRow _dr in DetailDataSourceList[0].DetailDataTable.Rows)
            {
                // Nowy must hold a value Convert.ToInt32 accepts; the handlers store true, which
                // converts to 1. A DBNull in this column makes Convert.ToInt32 throw.
                if (Convert.ToInt32(_dr["Nowy"]) == 1 && _dr.RowState == DataRowState.Unchanged)
                {
                    _dr[NameFactory.sb_BilansAktywa.P] = 0;
                    _dr[NameFactory.sb_BilansAktywa.K] = 0;
                }
            }

            #endregion

            #region Table[1] - Pasywa

            // Switches the shared spr_czesc value before the liabilities source is created. The
            // same zeroing rules as for assets follow.
            _sprParameters["spr_czesc"].Value = "Bil-P";
            DetailDataSourceList.Add(new DetailDataSource(new DBBilansPasywa(), _sprParameters));

            DetailDataSourceList[1].DetailDataTable.TableName = "Bilans_Pasywa";
            DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_BilansPasywa.P].DefaultValue = 0;
            DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_BilansPasywa.K].DefaultValue = 0;
            DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_BilansPasywa.Uszczeg].DefaultValue = false;
            DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_BilansPasywa.spr_ID].DefaultValue = ID;

            DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_BilansPasywa.ID].AllowDBNull = true;

            foreach (DataRow _dr in DetailDataSourceList[1].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(_dr["Nowy"]) == 1 && _dr.RowState == DataRowState.Unchanged)
                {
                    _dr[NameFactory.sb_BilansPasywa.P] = 0;
                    _dr[NameFactory.sb_BilansPasywa.K] = 0;
                }
            }

            #endregion

            #region Table[2] - Dane uzupelnaijace

            // No spr_czesc change comes before this source; the parameter set is passed on exactly
            // as the liabilities region left it.
            DetailDataSourceList.Add(new DetailDataSource(new DBBilansUzupelnienie(), _sprParameters));

            DetailDataSourceList[2].DetailDataTable.TableName = "Bilans_DaneUzupelniajace";
            // As with assets, ID may start empty; _detailDataTable2_RowChanged assigns a new Guid
            // to every added row.
            DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_BilansUzupelnienie.ID].AllowDBNull = true;
            DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_BilansUzupelnienie.spr_ID].DefaultValue = ID;
            DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_BilansUzupelnienie.Wartosc].DefaultValue = 0;

            #endregion Table[2]

            #region Table[3] - Stałe dane uzupelnaijace

            // Sets spr_czesc for the fixed supplementary source. This source gets an extra true
            // argument that the other three sources do not get.
            _sprParameters["spr_czesc"].Value = "Bil-UzS";
            DetailDataSourceList.Add(new DetailDataSource(new DBBilansUzupelnienieStale(), _sprParameters, true));

            DetailDataSourceList[3].DetailDataTable.TableName = "Bilans_DaneUzupelniajaceStale";
            // Kod cannot be edited. Assigning to a ReadOnly column of a row that is already in the
            // table throws ReadOnlyException.
            DetailDataSourceList[3].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[3].DetailDataTable.Columns[NameFactory.sb_BilansUzupelnienieStale.Wartosc].DefaultValue = 0;

            // Only Wartosc is zeroed for new, unedited fixed rows; this table has no P and K
            // columns.
            foreach (DataRow _dr in DetailDataSourceList[3].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(_dr["Nowy"]) == 1 && _dr.RowState == DataRowState.Unchanged)
                    _dr[NameFactory.sb_BilansUzupelnienieStale.Wartosc] = 0;
            }

            #endregion Table[3]

            // Must come last. If the handlers were attached earlier, the zeroing writes above
            // would fire recalculation and verification on half-built tables.
            PodepnijZdarzeniaTabel();
        }

        public override bool CzyDostepnaOdmowaPodpisu
        {
            get
            {
                // Refusing a signature is offered when a refusal configuration exists, or when the
                // licence unit type is RIO or MF, whatever the configuration says.
                return CzyIstniejeKonfiguracjaOdmowyPodpisow || Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO || Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.MF;
            }
        }



        #region Properties

        /// <summary>
        /// Podaje obraz pozycji w tabeli aktywa dostepnych do uszczegolowienia
        /// </summary>
        public DataView WierszeDoUszczegolowianiaAktywa
        {
            get
            {
                // Each read builds a new DataView with rows that allow detailing (MoznaUszczeg
                // true) and are not detail rows themselves (Uszczeg false). It is the list of
                // possible parents for a new asset detail row.
                return new DataView(DetailDataSourceList[DDSL_AKTYWA].DetailDataTable)
                {
                    RowFilter = NameFactory.ad_SprawozdanieWiersz.MoznaUszczeg + "=true AND " +
                    NameFactory.sb_BilansAktywa.Uszczeg + "=false "
                };
            }
        }

        /// <summary>
        /// Podaje obraz pozycji w tabeli pasywa dostepnych do uszczegolowienia
        /// </summary>
        public DataView WierszeDoUszczegolowianiaPasywa
        {
            get
            {
                // Same filter over the liabilities table. The view is rebuilt on every read, so a
                // caller holding an earlier view does not see a new RowFilter.
                return new DataView(DetailDataSourceList[DDSL_PASYWA].DetailDataTable)
                {
                    RowFilter = NameFactory.ad_SprawozdanieWiersz.MoznaUszczeg + "=true AND " +
                        NameFactory.sb_BilansPasywa.Uszczeg + "=false "
                };
            }
        }

        /// <summary>
        /// Podaje pozycje słownika uzupelnie dostepne do edycji
        /// </summary>
        public DataView PozycjeSlownikaUzupelnien
        {
            get
            {
                // Each read creates a new wrapper, calls GetTable, and wraps the result in a new
                // view; two reads never share a view.
                return new DataView((new DBSlownikUzupelnien()).GetTable());
            }
        }

        /// <summary>
        /// Nazwa Bilansu
        /// </summary>
        public string NazwaBilansu
        {
            get
            {
                return _nazwaBilansu;
            }
            set
            {
                _nazwaBilansu = value;
            }
        }

        public bool DokumentAllowMoreParticulars
        {
            get
            {
                // Detailing is possible only when the document is editable and the virtual
                // CzyDokumentMoznaUszczegolawiac returns true, which it does not in this class.
                return DokumentAllowEdit && CzyDokumentMoznaUszczegolawiac();
            }
        }

        public override bool CzyKonfiuguracjaWymuszaWylacznaAgregacje
        {
            // Always false for this report type.
            get { return false; }
        }

        protected override void UstawDateLikwidacjiJednostki(DateTime data)
        {
            // Only stores the date in DataLikwidacjiJednostki; no row data changes.
            DataLikwidacjiJednostki = data;
        }
        #endregion

        #region Virtual method

        // Operacje na obiektach

        protected virtual object PodajIDSprawozdaniaZPoprzedniegoRoku()
        {
            // Default hook: with null, PobierzStanBilansuZPoprzedniegoRoku stops with an
            // information message. An override has to return a boxed Guid for the copy to run.
            return null;
        }

        #endregion


        #region Implementation

        /// <summary>
        /// Copies each closing value K of last year's report into the opening value P of the
        /// matching row of this report, for both assets and liabilities. Rows are matched on Symbol
        /// and Opis, and progress is reported along the way.
        /// </summary>
        public void PobierzStanBilansuZPoprzedniegoRoku()
        {
            // A read-only document gets an error dialog, and nothing is loaded or changed.
            if (DokumentReadOnly)
            {
                onDomainDialog(NIE_MOZNA_WYKONAC, DomainDialog.MessageType.error);
                return;
            }

            // Any result that is not a Guid, including null from the default hook, ends the copy
            // with an information message instead of a cast failure.
            object poprzednieID = PodajIDSprawozdaniaZPoprzedniegoRoku();
            if (!(poprzednieID is Guid))
            {
                onDomainDialog("Nie znaleziono bilansu z poprzedniego roku", DomainDialog.MessageType.information);
                return;
            }

            // utworzenie obiektu bilansu z poprzedniego roku, ze spr_ID, które zwraca virtual method PodajIDSprawozdaniaZPoprzedniegoRoku
            Sprawozdanie sprawozdanie = PodajKonkretneSprawozdanie(StanSlownikaNaDzien, (Guid)poprzednieID, (Guid)TypSpr);



            // Writes go into the live current table, so each assignment fires
            // _detailDataTable0_RowChanged and with it recalculation and online verification.
            DataTable daneAktywowBiezacy = this.DetailDataSourceList[DDSL_AKTYWA].DetailDataTable;
            // The progress maximum is the total number of last year's asset and liability rows.
            // The single counter ctr runs on through both loops below.
            AbstractDomainClass.onProgressStart("Pobranie stanów ", sprawozdanie.DetailDataSourceList[DDSL_AKTYWA].DetailDataTable.Rows.Count
                + sprawozdanie.DetailDataSourceList[DDSL_PASYWA].DetailDataTable.Rows.Count);

            // Shared by both loops: with 40 asset rows and 60 liability rows, liabilities report
            // positions 41 to 100.
            int ctr = 0;

            // przepisanie stanow dla wierszy aktywow, ze spr_ID ktory przeslano virtual method'em

            foreach (DataRowView rowView in sprawozdanie.DetailDataSourceList[DDSL_AKTYWA].DetailDataView)
            {
                // Rows are matched on both Symbol and Opis, because detail rows can share a symbol
                // pattern with other rows.
                DataRow[] selectedDataRows = daneAktywowBiezacy.Select(NameFactory.ad_SprawozdanieWiersz.Symbol + " = '" + rowView[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString().Replace("'", "''")
                    + "'  and " + NameFactory.ad_SprawozdanieWiersz.Opis + " = '" + rowView[NameFactory.ad_SprawozdanieWiersz.Opis].ToString().Replace("'", "''") + "'");

                // Only the first match is updated. Example: last year's row with K = 1500.00 sets
                // P = 1500.00 in this year's row with the same Symbol and Opis. The (decimal) cast
                // needs K to hold a decimal; a DBNull there throws InvalidCastException.
                if (selectedDataRows.Length > 0)
                    selectedDataRows[0][NameFactory.sb_BilansAktywa.P] = (decimal)rowView[NameFactory.sb_BilansAktywa.K];

                // Reports the symbol of the row just handled, whether or not a match was found.
                AbstractDomainClass.onProgressChanged(++ctr, "aktywa " + rowView[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString());
            }

            // Same procedure for liabilities. Writes fire _detailDataTable1_RowChanged, which
            // recalculates liabilities only.
            DataTable daneBilansPasywaBiezacy = this.DetailDataSourceList[DDSL_PASYWA].DetailDataTable;

            // przepisanie stanow dla wierszy pasywow, ze spr_ID ktory przeslano virtual method'em

            foreach (DataRowView rowView in sprawozdanie.DetailDataSourceList[DDSL_PASYWA].DetailDataView)
            {
                DataRow[] selectedDataRows = daneBilansPasywaBiezacy.Select(NameFactory.ad_SprawozdanieWiersz.Symbol + " = '" + rowView[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString().Replace("'", "''")
                    + "'  and " + NameFactory.ad_SprawozdanieWiersz.Opis + " = '" + rowView[NameFactory.ad_SprawozdanieWiersz.Opis].ToString().Replace("'", "''") + "'");

                // Closing value K from last year becomes this year's opening value P; unmatched
                // rows of last year are skipped silently.
                if (selectedDataRows.Length > 0)
                    selectedDataRows[0][NameFactory.sb_BilansPasywa.P] = (decimal)rowView[NameFactory.sb_BilansPasywa.K];
                AbstractDomainClass.onProgressChanged(++ctr, "pasywa " + rowView[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString());
            }

            // Stops progress before the closing dialog, so the progress display does not stay open
            // behind it.
            AbstractDomainClass.onProgressStop();

            // The message states the matching rule, because rows whose symbol or text changed
            // between the years keep their old P.
            onDomainDialog("Kreator zakończył pracę. "
                + "Dane zostały przeniesione tylko dla wierszy o zgodnym symbolu i treści.", DomainDialog.MessageType.information);
        }

        /// <summary>
        /// Adds the base wizards, then the previous-year copy wizard for periods from 2018 onward.
        /// </summary>
        protected override void DodajKreatory(Guid typSpr)
        {
            // While reports are being completed, no wizards are added at all, not even the base
            // ones.
            if (trwaUzupelnianieSprawozdan)
                return;

            // The base wizards come first, so the previous-year wizard is always appended after
            // them.
            base.DodajKreatory(typSpr);

            // Rok must convert to Int16. Example: Rok 2017 adds no wizard, and 2018 adds it. With
            // Okres null, the wizard is also left out.
            if (this.Okres != null && Convert.ToInt16(this.Okres.Rok) >= 2018)
            {
                Kreatory.PobierzStanBilansuZPoprzedniegoRoku newKreator = new Kreatory.PobierzStanBilansuZPoprzedniegoRoku(this);

                // The wizard requires the same permission as editing the report.
                newKreator.Uprawnienie = edytowanieVerb;
                this.Kreatory.Add(newKreator);
            }
        }

        public override bool CzyWeryfikowacRegulamiKontrolnymiPoImporciezXML()
        {
            // Always true: reports of this type are checked by the control rules after an XML
            // import.
            return true;
        }

        #region Podpinanie, odpinanie zdarzen danych

        /// <summary>
        /// Podpina zdarzenia dla tabel
        /// </summary>
        public override void PodepnijZdarzeniaTabel()
        {
            // Each table gets its own handler by DDSL index. This must be paired with
            // UsunZdarzeniaTabel, because attaching twice makes a handler run twice per change.
            DetailDataSourceList[DDSL_AKTYWA].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable0_RowChanged);
            DetailDataSourceList[DDSL_PASYWA].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable2_RowChanged);
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE_STALE].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable3_RowChanged);
        }

        public override void WyzerujDaneSprawozdania()
        {
            // Turns off recalculation in the asset and liability handlers for the many writes
            // below. It is switched back on at the end.
            AutoPrzeliczenieWierszy = false;
            // For every non-deleted asset row, P and K are set to zero, and detail rows (Uszczeg
            // true) are deleted. Loaded rows stay in the table as Deleted until changes are
            // accepted.
            foreach (DataRow row in DetailDataSourceList[DDSL_AKTYWA].DetailDataTable.Rows.Cast<DataRow>().ToArray())
                if (row.RowState != DataRowState.Deleted)
                {
                    row[NameFactory.sb_BilansAktywa.P] = 0;
                    row[NameFactory.sb_BilansAktywa.K] = 0;
                    // Detail rows are deleted, not just zeroed. The foreach runs over a copy of
                    // the rows, because Delete removes a row added since loading from the
                    // collection at once.
                    if ((bool)row[NameFactory.sb_BilansAktywa.Uszczeg])
                    {
                        row.Delete();
                    }
                }

            // The same rule for liabilities: P and K of non-deleted rows are zeroed, and detail
            // rows are deleted.
            foreach (DataRow row in DetailDataSourceList[DDSL_PASYWA].DetailDataTable.Rows.Cast<DataRow>().ToArray())
                if (row.RowState != DataRowState.Deleted)
                {
                    row[NameFactory.sb_BilansPasywa.P] = 0;
                    row[NameFactory.sb_BilansPasywa.K] = 0;
                    if ((bool)row[NameFactory.sb_BilansPasywa.Uszczeg])
                    {
                        row.Delete();
                    }
                }

            // Every supplementary row is deleted. The index runs backwards because Delete removes
            // a row added since loading from Rows at once, which would shift the later indices.
            for (int i = DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.Rows.Count - 1; i >= 0; i--)
            {
                DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.Rows[i].Delete();
            }

            // Fixed supplementary rows are kept and only Wartosc is zeroed. A plain foreach works
            // here because no row is removed.
            foreach (DataRow row in DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE_STALE].DetailDataTable.Rows)
                if (row.RowState != DataRowState.Deleted)
                {
                    row[NameFactory.sb_BilansUzupelnienieStale.Wartosc] = 0;
                }

            // Recalculation is not run here to catch up; it happens on the next change to an asset
            // or liability row.
            AutoPrzeliczenieWierszy = true;
        }

        /// <summary>
        /// Odpina zdarzenia dla tabel
        /// </summary>
        public override void UsunZdarzeniaTabel()
        {
            // Removal works with a new delegate because delegates compare equal when target and
            // method are the same.
            DetailDataSourceList[DDSL_AKTYWA].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable0_RowChanged);
            DetailDataSourceList[DDSL_PASYWA].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable2_RowChanged);
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE_STALE].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable3_RowChanged);
        }
        #endregion

        /// <summary>
        /// Tworzenie relacji
        /// </summary>
        protected override void StworzRelacje()
        {
            try
            {
                // The base relations are built first; after that, this class adds its own tables
                // and relations.
                base.StworzRelacje();

                // DataSet.Tables.Add throws if a table already belongs to another DataSet, so this
                // must run once per set of tables.
                SprDataSet.Tables.Add(_sourceDataTable);
                foreach (DetailDataSource _dsl in DetailDataSourceList)
                {
                    SprDataSet.Tables.Add(_dsl.DetailDataTable);
                }

                // Each Relations.Add(parent, child) also creates a unique constraint on the source
                // ID and a foreign key on the child spr_ID. Child rows must therefore carry this
                // report's ID, which the spr_ID defaults set in the constructor ensure.
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_BilansAktywa.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_BilansPasywa.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_BilansUzupelnienie.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[3].DetailDataTable.Columns[NameFactory.sb_BilansUzupelnienieStale.spr_ID]);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Empty hook called first in the constructor; see the note there on what an override can
        /// rely on.
        /// </summary>
        protected virtual void InicjalizujBilans() {}

        protected override ArrayList PodajListeKolumnKluczaLogicznego(int tableIndex)
        {
            // Returns the columns that identify a row logically in each detail table.
            ArrayList retVar = new ArrayList();

            switch (tableIndex)
            {
                // Assets, liabilities and fixed supplementary rows are identified by Symbol alone.
                // A detail row therefore needs its own symbol, which AgrUzupelnijNowyWiersz
                // creates.
                case DDSL_AKTYWA:
                    retVar.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                case DDSL_PASYWA:
                    retVar.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                // Supplementary rows use their own Symbol column instead of the shared row Symbol.
                case DDSL_DANE_UZUPELNIAJACE:
                    retVar.Add(NameFactory.sb_BilansUzupelnienie.Symbol);
                    break;
                case DDSL_DANE_UZUPELNIAJACE_STALE:
                    retVar.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                default:
                    // An index outside 0 to 3 returns an empty list instead of throwing.
                    retVar = new ArrayList();
                    break;
            }

            return retVar;
        }

        protected override ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
        {
            ArrayList columnsList;

            switch (tableIndex)
            {
                case DDSL_AKTYWA:
                    // Column names are written here as literals, not through NameFactory, so they
                    // must match the table columns exactly: P and K for assets.
                    columnsList = new ArrayList(new string[] { "bakt_P", "bakt_K" });
                    break;
                case DDSL_PASYWA:
                    columnsList = new ArrayList(new string[] { "bpas_P", "bpas_K" });
                    break;
                case DDSL_DANE_UZUPELNIAJACE:
                    // Supplementary tables sum a single value column each.
                    columnsList = new ArrayList(new string[] { "bu_Wartosc" });
                    break;
                case DDSL_DANE_UZUPELNIAJACE_STALE:
                    columnsList = new ArrayList(new string[] { "bus_Wartosc" });
                    break;
                // An unknown index gives an empty list, so no columns are summed.
                default:
                    columnsList = new ArrayList();
                    break;
            }

            return columnsList;
        }

        protected override void AgrUzupelnijNowyWiersz(int tableIndex, DataRow dr)
        {
            switch (tableIndex)
            {
                // Only asset and liability rows get a generated symbol; the supplementary tables
                // are left unchanged.
                case DDSL_AKTYWA:
                    if (dr != null)
                    {
                        // A DBNull Symbol also gives an empty string from ToString, so both empty
                        // and missing symbols are filled.
                        if (dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "")
                        {
                            // The next detail symbol is derived from the parent given by sw_ID.
                            // The (Guid) cast needs sw_ID to be set; a DBNull throws
                            // InvalidCastException.
                            dr[NameFactory.ad_SprawozdanieWiersz.Symbol] = PodajNastepnyWierszUszczegolawiającySymbol(
                                dr.Table, NameFactory.sb_BilansAktywa.sw_ID, NameFactory.sb_BilansAktywa.Uszczeg, (Guid)dr[NameFactory.sb_BilansAktywa.sw_ID]);
                        }
                    }
                    break;

                case DDSL_PASYWA:
                    if (dr != null)
                    {
                        if (dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "")
                        {
                            // Same as for assets, using the liability column names.
                            dr[NameFactory.ad_SprawozdanieWiersz.Symbol] = PodajNastepnyWierszUszczegolawiającySymbol(
                                dr.Table, NameFactory.sb_BilansPasywa.sw_ID, NameFactory.sb_BilansPasywa.Uszczeg, (Guid)dr[NameFactory.sb_BilansPasywa.sw_ID]);
                        }
                    }
                    break;

                default:
                    break;
            }
        }
        #region Weryfikacja sprawozdania

        /// <summary>
        /// Weryfikuje obiekt
        /// </summary>
        /// <returns>true = ok  false = błąd</returns>
        public override bool WeryfikujDane()
        {
            // The list is cleared first so that errors from an earlier run do not make this run
            // fail.
            ErrorList.Clear();
            // Base checks run first, then detail rows, then statuses without a dialog. Every step
            // adds to the same ErrorList.
            base.WeryfikujDane();
            WeryfikujWierszeUszczegolawiajace();
            // Passing false keeps the status check silent; the single message below covers all
            // errors.
            WeryfikujStatusy(false);
            // Any error from any step raises the error-list event and shows one message, and the
            // method returns false.
            if (ErrorList.Count > 0)
            {
                onErrorListChanged(this, new ErrorListChangedEventArgs(ErrorList));
                PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", DomainDialog.MessageType.error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Weryfikuje obiekt
        /// </summary>
        /// <returns>true = ok  false = błąd</returns>
        public override bool WeryfikujStatusy()
        {
            // Checks statuses and shows a dialog on failure.
            return WeryfikujStatusy(true);
        }

        /// <summary>
        /// Weryfikuje obiekt
        /// </summary>
        /// <returns>true = ok  false = błąd</returns>
        public override bool WeryfikujStatusy(bool showDialog)
        {
            // WeakValidation skips every status check, including those in the base class.
            if (WeakValidation)
                return true;

            // defErrCount is taken after that check, and nothing is added to ErrorList in between.
            if (!base.WeryfikujStatusy(showDialog))
                return false;
            int defErrCount = ErrorList.Count;

            if (ErrorList.Count > defErrCount)
            {
                if (showDialog)
                    onDomainDialog("...", DomainDialog.MessageType.error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Weryfikuje wiersze uszczegolawiajace
        /// </summary>
        private void WeryfikujWierszeUszczegolawiajace()
        {
            bool isErrors = false;
            // Nothing is checked unless detailing is allowed. With the default
            // CzyDokumentMoznaUszczegolawiac, this method adds no errors.
            if (CzyDokumentMoznaUszczegolawiac())
            {
                // Only non-deleted detail rows are checked. The (bool) cast needs Uszczeg to be
                // set, which its default of false ensures for new rows.
                foreach (DataRow row in DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted && (bool)row[NameFactory.sb_BilansAktywa.Uszczeg])
                    {
                        // Clears earlier errors only on rows that are checked again; errors on
                        // other rows stay.
                        row.ClearErrors();
                        // A missing parent is reported on Uszczeg_sw_ID, the column the user fills
                        // in, not on sw_ID, which the RowChanged handler copies from it.
                        if (row[NameFactory.sb_BilansAktywa.sw_ID] == DBNull.Value)
                            row.SetColumnError("Uszczeg_sw_ID", "wartość nie może być pusta");

                        // Parent symbol and description must also be present; each gap is marked
                        // on its own column.
                        if (row["sw_Symbol"] == DBNull.Value)
                            row.SetColumnError("sw_Symbol", "wartość nie może być pusta");
                        if (row["sw_Opis"] == DBNull.Value)
                            row.SetColumnError("sw_Opis", "wartość nie może być pusta");

                        // One bad row is enough to add the shared error below.
                        if (row.HasErrors)
                            isErrors = true;
                    }
                }
                // Same checks on liability detail rows; isErrors is shared, so errors in either
                // table produce one entry.
                foreach (DataRow row in DetailDataSourceList[1].DetailDataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted && (bool)row[NameFactory.sb_BilansPasywa.Uszczeg])
                    {
                        row.ClearErrors();
                        if (row[NameFactory.sb_BilansPasywa.sw_ID] == DBNull.Value)
                            row.SetColumnError("Uszczeg_sw_ID", "wartość nie może być pusta");

                        if (row["sw_Symbol"] == DBNull.Value)
                            row.SetColumnError("sw_Symbol", "wartość nie może być pusta");
                        if (row["sw_Opis"] == DBNull.Value)
                            row.SetColumnError("sw_Opis", "wartość nie może być pusta");

                        if (row.HasErrors)
                            isErrors = true;
                    }
                }


                // A single entry covers all detail-row errors; the individual cells carry the
                // details through SetColumnError.
                if (isErrors)
                    ErrorList.Add(new Error("Błędy", "Pozycje uszczegóławiające"));

            }
        }

        #endregion

        #region Usuwanie

        /// <summary>
        /// Usuwa obiekt o ID
        /// </summary>
        public static void Usun(Guid id)
        {
            // Builds the change notification before deleting the data.
            DomainObjectChangedEventArgs arg = new DomainObjectChangedEventArgs();
            // A full Bilans is built just to act as the modified object of the notification; its
            // constructor runs with the given ID.
            arg.ModifiedObject = new Bilans(id);
            arg.ID = id;
            arg.Type = DomainObjectChangedEventArgs.ActionType.deleted;

            DBBilansAktywa DBBA = new DBBilansAktywa();
            DBBilansPasywa DBBP = new DBBilansPasywa();
            DBBilansUzupelnienie DBBU = new DBBilansUzupelnienie();
            DBBilansUzupelnienieStale DBBUS = new DBBilansUzupelnienieStale();

            DBSprawozdanie DBS = new DBSprawozdanie();
            // One call deletes the report together with its four detail tables, passed as their
            // wrappers.
            DBS.Usun(id, new AbstractMSSQLWrapper[] { DBBA, DBBP, DBBU, DBBUS });

            // Listeners are told only after the delete call has returned without an exception.
            OnDatabaseChangedStatic(arg);
        }

        #endregion

        /// <summary>
        /// Wykonuje akcje po zmianie wiersza w detailTable1 tzn.w tabeli aktywa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _detailDataTable0_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // The handler detaches itself because its own writes to e.Row would fire RowChanged
            // again and recurse. It attaches itself again at the end.
            DetailDataSourceList[0].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable0_RowChanged);
            // Delete, Commit and Rollback actions pass through without any processing.
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);

                // A row added without an ID is a new detail row, whether added by the user or by
                // the XML import. It gets an identity, is flagged as new and as a detail row, is
                // tied to this report, and its cell masks are cleared.
                if (e.Action == DataRowAction.Add && e.Row[NameFactory.sb_BilansAktywa.ID] == DBNull.Value)
                {
                    e.Row[NameFactory.sb_BilansAktywa.ID] = Guid.NewGuid();
                    e.Row["Nowy"] = true;
                    e.Row[NameFactory.sb_BilansAktywa.Uszczeg] = true;
                    e.Row[NameFactory.sb_BilansAktywa.spr_ID] = ID;
                    e.Row[NameFactory.ad_SprawozdanieWiersz.NiedostepneKomorki] = 0;
                    e.Row[NameFactory.ad_SprawozdanieWiersz.KomorkiTylkoDoOdczytu] = 0;
                    // The parent symbol is copied so the XML export can write it as
                    // SymbolNadrzedny.
                    e.Row["SymbolNadrzedny"] = e.Row["sw_Symbol"];
                }

                // When a parent is chosen through Uszczeg_sw_ID, the row takes the parent's sw_ID.
                // It also takes the Kolejnosc of the non-detail row with that sw_ID, so the detail
                // row sorts next to its parent.
                if (e.Row["Uszczeg_sw_ID"] != DBNull.Value)
                {
                    e.Row[NameFactory.sb_BilansAktywa.sw_ID] = e.Row["Uszczeg_sw_ID"];
                    DataView tmpView = new DataView(DetailDataSourceList[0].DetailDataTable);
                    // Uszczeg = false keeps the lookup on the parent row itself and off other
                    // detail rows of the same parent.
                    tmpView.RowFilter = NameFactory.sb_BilansAktywa.sw_ID + "='" + e.Row[NameFactory.sb_BilansAktywa.sw_ID].ToString() + "' AND "
                        + NameFactory.sb_BilansAktywa.Uszczeg + "=false";
                    // Without a parent row, Kolejnosc stays unchanged.
                    if (tmpView.Count > 0)
                        e.Row[NameFactory.ad_SprawozdanieWiersz.Kolejnosc] = tmpView[0][NameFactory.ad_SprawozdanieWiersz.Kolejnosc];
                }

                // Only assets are recalculated. WyzerujDaneSprawozdania turns this off during bulk
                // writes.
                if (AutoPrzeliczenieWierszy)
                    _przeliczPolaWyliczeniowe(true, false);
                // Online verification starts only when enabled; the Add/Change check inside
                // repeats the outer condition.
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }
            }
            // Attaching again even when nothing was done keeps the handler attached exactly once,
            // as long as nothing above throws.
            DetailDataSourceList[0].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable0_RowChanged);
        }

        /// <summary>
        /// Wykonuje akcje po zmianie wiersza w detailTable2 tzn. w tabeli pasywa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _detailDataTable1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Mirrors the asset handler for liabilities, with its own column names.
            DetailDataSourceList[1].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);

                if (e.Action == DataRowAction.Add && e.Row[NameFactory.sb_BilansPasywa.ID] == DBNull.Value)
                {
                    e.Row[NameFactory.sb_BilansPasywa.ID] = Guid.NewGuid();
                    e.Row["Nowy"] = true;
                    e.Row[NameFactory.sb_BilansPasywa.Uszczeg] = true;
                    e.Row[NameFactory.sb_BilansPasywa.spr_ID] = ID;
                    e.Row[NameFactory.ad_SprawozdanieWiersz.NiedostepneKomorki] = 0;
                    e.Row[NameFactory.ad_SprawozdanieWiersz.KomorkiTylkoDoOdczytu] = 0;
                    e.Row["SymbolNadrzedny"] = e.Row["sw_Symbol"];
                }

                if (e.Row["Uszczeg_sw_ID"] != DBNull.Value)
                {
                    e.Row[NameFactory.sb_BilansPasywa.sw_ID] = e.Row["Uszczeg_sw_ID"];
                    DataView tmpView = new DataView(DetailDataSourceList[1].DetailDataTable);
                    tmpView.RowFilter = NameFactory.sb_BilansPasywa.sw_ID + "='" + e.Row[NameFactory.sb_BilansPasywa.sw_ID].ToString() + "' AND "
                        + NameFactory.sb_BilansPasywa.Uszczeg + "=false";
                    if (tmpView.Count > 0)
                        e.Row[NameFactory.ad_SprawozdanieWiersz.Kolejnosc] = tmpView[0][NameFactory.ad_SprawozdanieWiersz.Kolejnosc];
                }

                // Only liabilities are recalculated here.
                if (AutoPrzeliczenieWierszy)
                    _przeliczPolaWyliczeniowe(false, true);
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }
            }
            DetailDataSourceList[1].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
        }

        /// <summary>
        /// Event handler dla detailDataTable3
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _detailDataTable2_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Supplementary rows need no parent linking and no recalculation. They get only
            // defaults, identity, cleaned text and verification.
            DetailDataSourceList[2].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable2_RowChanged);
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);

                // Every added row gets a new Guid, even one that already had an ID.
                if (e.Action == DataRowAction.Add)
                    e.Row[NameFactory.sb_BilansUzupelnienie.ID] = Guid.NewGuid();
                // Apostrophes are removed from Symbol and Opis on every add and change. Example:
                // A'1 is stored as A1. A DBNull becomes an empty string.
                e.Row[NameFactory.sb_BilansUzupelnienie.Symbol] = e.Row[NameFactory.sb_BilansUzupelnienie.Symbol].ToString().Replace("'", "");
                e.Row[NameFactory.sb_BilansUzupelnienie.Opis] = e.Row[NameFactory.sb_BilansUzupelnienie.Opis].ToString().Replace("'", "");

                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }
            }

            DetailDataSourceList[2].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable2_RowChanged);
        }

        /// <summary>
        /// Event handler dla detailDataTable4
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _detailDataTable3_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Fixed supplementary rows get only the shared decimal defaults and verification.
            DetailDataSourceList[3].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable3_RowChanged);
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);

                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }
            }

            DetailDataSourceList[3].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable3_RowChanged);
        }


        /// <summary>
        /// Dokonuje przeliczenia sum grupowych dla obiektu
        /// </summary>
        private void _przeliczPolaWyliczeniowe(bool dlaAktywow, bool dlaPasywow)
        {
            // A read-only document is never recalculated.
            if (DokumentReadOnly)
                return;
            // Builds two Symbol-to-value maps and hands them to the virtual hook. One map holds
            // start values P and the other end values K.
            if (dlaAktywow)
            {
                Hashtable apTab = new Hashtable();
                Hashtable akTab = new Hashtable();
                foreach (DataRow row in DetailDataSourceList[DDSL_AKTYWA].DetailDataTable.Rows)
                {
                    // Deleted rows and rows without a symbol are left out of the maps.
                    if (row.RowState != DataRowState.Deleted && row[NameFactory.ad_SprawozdanieWiersz.Symbol] != DBNull.Value)
                    {
                        // The first row with a given symbol wins. Example: two rows with symbol
                        // A.I and P of 100 and 50 give ap[A.I] = 100. Values are stored as raw
                        // cell objects, so a DBNull P goes into the map unchanged.
                        if (!apTab.ContainsKey(row[NameFactory.ad_SprawozdanieWiersz.Symbol]))
                            apTab.Add(row[NameFactory.ad_SprawozdanieWiersz.Symbol], row[NameFactory.sb_BilansAktywa.P]);
                        if (!akTab.ContainsKey(row[NameFactory.ad_SprawozdanieWiersz.Symbol]))
                            akTab.Add(row[NameFactory.ad_SprawozdanieWiersz.Symbol], row[NameFactory.sb_BilansAktywa.K]);
                    }
                }

                // The default implementation does nothing. An override works with these maps, not
                // with the rows.
                PrzeliczPolaWyliczenioweDlaAktywow(apTab, akTab);
            }

            if (dlaPasywow)
            {
                Hashtable ppTab = new Hashtable();
                Hashtable pkTab = new Hashtable();
                foreach (DataRow row in DetailDataSourceList[DDSL_PASYWA].DetailDataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted && row[NameFactory.ad_SprawozdanieWiersz.Symbol] != DBNull.Value)
                    {
                        if (!ppTab.ContainsKey(row[NameFactory.ad_SprawozdanieWiersz.Symbol]))
                            ppTab.Add(row[NameFactory.ad_SprawozdanieWiersz.Symbol], row[NameFactory.sb_BilansPasywa.P]);
                        if (!pkTab.ContainsKey(row[NameFactory.ad_SprawozdanieWiersz.Symbol]))
                            pkTab.Add(row[NameFactory.ad_SprawozdanieWiersz.Symbol], row[NameFactory.sb_BilansPasywa.K]);
                    }
                }
                // Calling this hook right after building the liability maps, while the liability
                // handler is detached, keeps writes to liability rows from recursing.
                PrzeliczPolaWyliczenioweDlaPasywow(ppTab, pkTab);
            }
        }

        /// <summary>
        /// Implementuje mechanizm automatycznego wyliczania pol dla aktywow
        /// </summary>
        /// <param name="ap">Tablica wartosci na poczatek roku</param>
        /// <param name="ak">Tablica wartosci na koniec roku</param>
        protected virtual void PrzeliczPolaWyliczenioweDlaAktywow(Hashtable ap, Hashtable ak)
        {
            // virtual method'd not abstract
        }

        /// <summary>
        /// Implementuje mechanizm automatycznego wyliczania pol dla pasywow
        /// </summary>
        /// <param name="pp">Tablica wartosci na poczatek roku</param>
        /// <param name="pk">Tablica wartosci na koniec roku</param>
        protected virtual void PrzeliczPolaWyliczenioweDlaPasywow(Hashtable pp, Hashtable pk)
        {
            // virtual method'd not abstract
        }

        /// <summary>
        /// Okresla czy mozna uszczegolawiac pozycje
        /// </summary>
        public virtual bool CzyDokumentMoznaUszczegolawiac()
        {
            // virtual method'd not abstract

            return false;
        }

        #region XML

        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            // Rows.Count includes rows marked Deleted. The section element is written whenever the
            // table has rows, even if no row qualifies below.
            if (DetailDataSourceList[DDSL_AKTYWA].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Aktywa");
                foreach (DataRow row in DetailDataSourceList[DDSL_AKTYWA].DetailDataTable.Rows)
                {
                    // A row is written if P or K is a non-zero decimal, if it has a remark, or if
                    // it is a detail row. Example: a template row with P = 0, K = 0 and no remark
                    // is skipped, while a detail row with zeros is written.
                    if (ObjectIsDecimalAndNotZero(row[NameFactory.sb_BilansAktywa.P])
                        || ObjectIsDecimalAndNotZero(row[NameFactory.sb_BilansAktywa.K]) || ObjectIsStringAndNotEmpty(row[NameFactory.sb_BilansAktywa.UwagaJST])
                        || Convert.ToBoolean(row[NameFactory.sb_BilansAktywa.Uszczeg]))
                    {
                        // Element order is SymbolNadrzedny (detail rows only), Symbol, Opis
                        // (detail rows only), P, K, Uwagi. The import relies on SymbolNadrzedny
                        // coming first to recognise detail rows.
                        xml.WriteStartElement("Pozycja");

                        if (Convert.ToBoolean(row[NameFactory.sb_BilansAktywa.Uszczeg]))
                            EksportXMLElementuTypuString(ref xml, row["SymbolNadrzedny"], "SymbolNadrzedny", false);

                        // The symbol is written for every row; only detail rows also carry
                        // SymbolNadrzedny and Opis.
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);

                        if (Convert.ToBoolean(row[NameFactory.sb_BilansAktywa.Uszczeg]))
                            EksportXMLElementuTypuString(ref xml, row[NameFactory.ad_SprawozdanieWiersz.Opis], "Opis", false);
                        // Amounts are always written, even when one of them is zero, because the
                        // row already qualified through the other fields.
                        EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_BilansAktywa.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_BilansAktywa.K], "K");
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.sb_BilansAktywa.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                // Closes Aktywa; the liability section below follows the same rules.
                xml.WriteEndElement();
            }

            // Liabilities use the same conditions and element order as assets.
            if (DetailDataSourceList[DDSL_PASYWA].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Pasywa");
                foreach (DataRow row in DetailDataSourceList[DDSL_PASYWA].DetailDataTable.Rows)
                {
                    if (ObjectIsDecimalAndNotZero(row[NameFactory.sb_BilansPasywa.P])
                        || ObjectIsDecimalAndNotZero(row[NameFactory.sb_BilansPasywa.K]) || ObjectIsStringAndNotEmpty(row[NameFactory.sb_BilansPasywa.UwagaJST])
                        || Convert.ToBoolean(row[NameFactory.sb_BilansPasywa.Uszczeg]))
                    {
                        xml.WriteStartElement("Pozycja");
                        if (Convert.ToBoolean(row[NameFactory.sb_BilansPasywa.Uszczeg]))
                            EksportXMLElementuTypuString(ref xml, row["SymbolNadrzedny"], "SymbolNadrzedny", false);

                        EksportXMLElementuTypuString(ref xml, row[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);

                        if (Convert.ToBoolean(row[NameFactory.sb_BilansPasywa.Uszczeg]))
                            EksportXMLElementuTypuString(ref xml, row[NameFactory.ad_SprawozdanieWiersz.Opis], "Opis", false);
                        EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_BilansPasywa.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_BilansPasywa.K], "K");
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.sb_BilansPasywa.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }

            // Fixed rows have no detail rows, so only Symbol, Wartosc and Uwagi are written.
            if (DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE_STALE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("UzupelnienieStale");
                foreach (DataRow row in DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE_STALE].DetailDataTable.Rows)
                {
                    // A fixed row is written only if Wartosc is a non-zero decimal or the remark
                    // is not empty.
                    if ((ObjectIsDecimalAndNotZero(row[NameFactory.sb_BilansUzupelnienieStale.Wartosc])
                        || ObjectIsStringAndNotEmpty(row[NameFactory.sb_BilansUzupelnienieStale.UwagaJST])))
                    {
                        xml.WriteStartElement("Pozycja");
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_BilansUzupelnienieStale.Wartosc], "Wartosc");
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.sb_BilansUzupelnienieStale.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }

            // Every supplementary row is written, whatever its value, except rows marked
            // deleted.
            if (DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Uzupelnienie");
                foreach (DataRow row in DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    xml.WriteStartElement("Pozycja");
                    EksportXMLElementuTypuString(ref xml, row[NameFactory.sb_BilansUzupelnienie.Symbol], "Symbol", false);
                    EksportXMLElementuTypuString(ref xml, row[NameFactory.sb_BilansUzupelnienie.Opis], "Opis", false);
                    EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_BilansUzupelnienie.Wartosc], "Wartosc");
                    EksportXMLElementuTypuString(ref xml, row[NameFactory.sb_BilansUzupelnienie.UwagaJST], "Uwagi", false);

                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }

            // The same writer is returned so the caller can go on writing after these sections.
            return xml;
        }

        /// <summary>
        /// Reads the four sections in turn: existing rows are updated in place, while new detail
        /// rows and supplementary rows are added. Exceptions thrown by XmlConvert or by DataRow
        /// assignments are not caught and end the import.
        /// </summary>
        public override void ImportXMLSprawozdania(XmlNode xml, Logger logger, bool rozszerzoneRaportowanie, bool trybDodawania = false)
        {
            // Read once; it decides whether SymbolNadrzedny elements in both the asset and the
            // liability section create detail rows.
            bool uszczegolawiajSekcjePasywa = CzyDokumentMoznaUszczegolawiac();
            // -------------------------------------
            // Część specyficzna dla f_Bilans2
            // -------------------------------------
            if (xml["Aktywa"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import sekcji aktywa.");
                // Each child is one Pozycja; empty elements are skipped.
                foreach (XmlNode element in xml["Aktywa"].ChildNodes)
                {
                    if(element.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie)
                        {
                            // The log uses the text of the first child, which is Symbol for an
                            // ordinary row and SymbolNadrzedny for a detail row.
                            if (element.FirstChild.HasChildNodes)
                            {
                                logger.LogEvent(LogEventType.info, $"Import wiersza {element.FirstChild.FirstChild.Value}.");
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.info, "Import wiersza .");
                            }
                        }
                        // importRow is either an existing row to update or a new detail row;
                        // uszczegolawiaj marks the new-row case.
                        DataRow importRow = null;
                        bool uszczegolawiaj = false;
                        // A first element other than SymbolNadrzedny means an ordinary row, which
                        // is matched by Symbol in the current table.
                        if (element.FirstChild.Name != "SymbolNadrzedny")
                        {
                            if(element.FirstChild.FirstChild != null)
                            {
                                // Only the first matching row is updated; with no match, importRow
                                // stays null and an error is logged further down.
                                if (DetailDataSourceList[DDSL_AKTYWA].DetailDataTable.Select
                                    (string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, element.FirstChild.FirstChild.Value)).Length > 0)
                                {
                                    importRow = DetailDataSourceList[DDSL_AKTYWA].DetailDataTable.Select
                                        (string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, element.FirstChild.FirstChild.Value)).FirstOrDefault();
                                }
                            }
                            else
                            {
                                // An empty first element selects the row whose Symbol is a single
                                // space, if there is one.
                                importRow = DetailDataSourceList[DDSL_AKTYWA].DetailDataTable.Select
                                        (string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, ' ')).FirstOrDefault();
                            }
                        }
                        else if (uszczegolawiajSekcjePasywa)
                        {
                            DataRow parentRow = null;
                            try
                            {
                                // A filter expression that cannot be parsed throws. The catch
                                // leaves parentRow null, so the element is logged as an error and
                                // the import goes on.
                                parentRow = DetailDataSourceList[DDSL_AKTYWA].DetailDataTable.Select
                                            (string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, element.FirstChild.FirstChild.Value)).FirstOrDefault();
                            }
                            catch
                            {
                                // nie mozna uzyskac parentRow
                            }
                            if (parentRow != null)
                            {
                                // The new detail row takes its parent's sw_ID in both sw_ID and
                                // Uszczeg_sw_ID. When added, the RowChanged handler then gives it
                                // an ID and the parent's Kolejnosc.
                                importRow = DetailDataSourceList[DDSL_AKTYWA].DetailDataTable.NewRow();
                                importRow[NameFactory.sb_BilansAktywa.sw_ID] = parentRow[NameFactory.sb_BilansAktywa.sw_ID];
                                importRow["Uszczeg_sw_ID"] = parentRow[NameFactory.sb_BilansAktywa.sw_ID];
                                uszczegolawiaj = true;
                            }
                            else
                            {
                                // When detailing is not allowed, a SymbolNadrzedny element never
                                // gets here. It ends up in the invalid-symbol error further down
                                // instead.
                                logger.LogEvent(LogEventType.error, $"Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza nadrzędnego {element.FirstChild.FirstChild.Value}.");
                            }
                        }
                        if (importRow != null)
                        {
                            // Only elements with content are read; an empty P or K keeps the row's
                            // current value.
                            foreach (XmlNode node in element.ChildNodes)
                            {
                                if(node.FirstChild != null)
                                {
                                    switch (node.Name)
                                    {
                                        case "Symbol":
                                            // For an existing row, Symbol and Opis are never
                                            // overwritten, because they are the match key. The
                                            // continue moves on to the next XML element.
                                            if (!uszczegolawiaj) continue;
                                            importRow[NameFactory.ad_SprawozdanieWiersz.Symbol] = node.FirstChild.Value.ToString();
                                            importRow[NameFactory.sb_BilansAktywa.Symbol] = node.FirstChild.Value.ToString();
                                            break;
                                        case "Opis":
                                            if (!uszczegolawiaj) continue;
                                            importRow[NameFactory.ad_SprawozdanieWiersz.Opis] = node.FirstChild.Value.ToString();
                                            importRow[NameFactory.sb_BilansAktywa.Opis] = node.FirstChild.Value.ToString();
                                            break;
                                        case "P":
                                            // XmlConvert expects the XML number format, for
                                            // example 1234.50. Text such as 1 234,50 throws
                                            // FormatException.
                                            importRow[NameFactory.sb_BilansAktywa.P] = XmlConvert.ToDecimal(node.FirstChild.Value);
                                            break;
                                        case "K":
                                            importRow[NameFactory.sb_BilansAktywa.K] = XmlConvert.ToDecimal(node.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            // Uwagi replaces the remark only when the element has
                                            // content; an empty Uwagi leaves the old remark.
                                            if (node.HasChildNodes)
                                            {
                                                importRow[NameFactory.sb_BilansAktywa.UwagaJST] = node.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }
                                }
                            }
                            // Only new detail rows are added. Existing rows were already changed
                            // in place, each assignment firing the Change handler.
                            if (uszczegolawiaj)
                            {
                                DetailDataSourceList[DDSL_AKTYWA].DetailDataTable.Rows.Add(importRow);
                            }
                            if (rozszerzoneRaportowanie && element.FirstChild.FirstChild != null)
                            {
                                logger.LogEvent(LogEventType.success, $"Wiersz {element.FirstChild.FirstChild.Value} zaimportowany.");
                            }
                        }
                        else if(element.FirstChild.FirstChild != null)
                        {
                            // No matching row, or no parent where detailing is off: the row is
                            // skipped and logged with the symbol read from the XML.
                            logger.LogEvent(LogEventType.error, $"Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {element.FirstChild.FirstChild.Value}.");
                        }
                    }
                }
                logger.LogEvent(LogEventType.success, "Sekcja aktywa zaimportowana.");
            }

            // Liabilities follow exactly the same rules as assets, using the liability columns and
            // table.
            if (xml["Pasywa"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import sekcji pasywa.");
                foreach (XmlNode element in xml["Pasywa"].ChildNodes)
                {
                    if (element.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie)
                        {
                            if (element.FirstChild.HasChildNodes)
                            {
                                logger.LogEvent(LogEventType.info, $"Import wiersza {element.FirstChild.FirstChild.Value}.");
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.info, "Import wiersza .");
                            }
                        }
                        DataRow importRow = null;
                        bool uszczegolawiaj = false;
                        if (element.FirstChild.Name != "SymbolNadrzedny")
                        {
                            if(element.FirstChild.FirstChild != null)
                            {
                                if (DetailDataSourceList[DDSL_PASYWA].DetailDataTable.Select
                                    (string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, element.FirstChild.FirstChild.Value)).Length > 0)
                                {
                                    importRow = DetailDataSourceList[DDSL_PASYWA].DetailDataTable.Select
                                        (string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, element.FirstChild.FirstChild.Value)).FirstOrDefault();
                                }
                            }
                            else
                            {
                                importRow = DetailDataSourceList[DDSL_PASYWA].DetailDataTable.Select
                                        (string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, ' ')).FirstOrDefault();
                            }
                        }
                        else if (uszczegolawiajSekcjePasywa)
                        {
                            DataRow parentRow = null;
                            try
                            {
                                parentRow = DetailDataSourceList[DDSL_PASYWA].DetailDataTable.Select
                                            (string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, element.FirstChild.FirstChild.Value)).FirstOrDefault();
                            }
                            catch
                            {
                                // nie mozna uzyskac parentRow
                            }
                            if (parentRow != null)
                            {
                                // New liability detail row, linked to its parent the same way as
                                // an asset detail row.
                                importRow = DetailDataSourceList[DDSL_PASYWA].DetailDataTable.NewRow();
                                importRow[NameFactory.sb_BilansPasywa.sw_ID] = parentRow[NameFactory.sb_BilansPasywa.sw_ID];
                                importRow["Uszczeg_sw_ID"] = parentRow[NameFactory.sb_BilansPasywa.sw_ID];
                                uszczegolawiaj = true;
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.error, $"Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza nadrzędnego {element.FirstChild.FirstChild.Value}.");
                            }
                        }
                        if (importRow != null)
                        {
                            foreach (XmlNode node in element.ChildNodes)
                            {
                                if (node.FirstChild != null)
                                {
                                    switch (node.Name)
                                    {
                                        case "Symbol":
                                            if (!uszczegolawiaj) continue;
                                            importRow[NameFactory.ad_SprawozdanieWiersz.Symbol] = node.FirstChild.Value.ToString();
                                            importRow[NameFactory.sb_BilansPasywa.Symbol] = node.FirstChild.Value.ToString();
                                            break;
                                        case "Opis":
                                            if (!uszczegolawiaj) continue;
                                            importRow[NameFactory.ad_SprawozdanieWiersz.Opis] = node.FirstChild.Value.ToString();
                                            importRow[NameFactory.sb_BilansPasywa.Opis] = node.FirstChild.Value.ToString();
                                            break;
                                        case "P":
                                            importRow[NameFactory.sb_BilansPasywa.P] = XmlConvert.ToDecimal(node.FirstChild.Value);
                                            break;
                                        case "K":
                                            importRow[NameFactory.sb_BilansPasywa.K] = XmlConvert.ToDecimal(node.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (node.HasChildNodes)
                                            {
                                                importRow[NameFactory.sb_BilansPasywa.UwagaJST] = node.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }
                                }
                            }
                            if (uszczegolawiaj)
                            {
                                // Adding the row fires _detailDataTable1_RowChanged, which
                                // completes the new detail row.
                                DetailDataSourceList[DDSL_PASYWA].DetailDataTable.Rows.Add(importRow);
                            }
                            if (rozszerzoneRaportowanie && element.FirstChild.FirstChild != null)
                            {
                                logger.LogEvent(LogEventType.success, $"Wiersz {element.FirstChild.FirstChild.Value} zaimportowany.");
                            }
                        }
                        else if(element.FirstChild.FirstChild != null)
                        {
                            logger.LogEvent(LogEventType.error, $"Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {element.FirstChild.FirstChild.Value}.");
                        }
                    }
                }

                logger.LogEvent(LogEventType.success, "Sekcja pasywa zaimportowana.");
            }

            // -------------------------------------
            // Część wspólna wszystkich sprawozdań
            // -------------------------------------

            if (xml["UzupelnienieStale"] != null)
            {
                // Fixed rows are only matched and updated, never added. Each Pozycja must contain
                // a Symbol element, because element["Symbol"] is read without a null check.
                logger.LogEvent(LogEventType.info, "Import sekcji stałe dane uzupełniające.");
                foreach (XmlNode element in xml["UzupelnienieStale"].ChildNodes)
                {
                    if (element.FirstChild != null)
                    {
                        DataRow importRow = null;
                        // A Pozycja with an empty Symbol is skipped without any log entry.
                        if (element["Symbol"].InnerText != string.Empty)
                        {
                            if (rozszerzoneRaportowanie)
                            {
                                logger.LogEvent(LogEventType.info, $"Import wiersza {element["Symbol"].FirstChild.Value}.");
                            }
                            // The first row whose Symbol equals the XML symbol is updated; if none
                            // matches, an error is logged.
                            importRow = DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE_STALE].DetailDataTable.Select
                                (string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, element["Symbol"].FirstChild.Value)).FirstOrDefault();
                        }
                        if (importRow != null)
                        {
                            foreach (XmlNode node in element.ChildNodes)
                            {
                                if (node.FirstChild != null)
                                {
                                    switch (node.Name)
                                    {
                                        // Only Wartosc and Uwagi are taken from the XML; Symbol
                                        // serves only for the match.
                                        case "Wartosc":
                                            importRow[NameFactory.sb_BilansUzupelnienieStale.Wartosc] = XmlConvert.ToDecimal(node.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (node.HasChildNodes)
                                            {
                                                importRow[NameFactory.sb_BilansUzupelnienieStale.UwagaJST] = node.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }
                                }
                            }
                            if (rozszerzoneRaportowanie && element["Symbol"].InnerText != string.Empty)
                            {
                                logger.LogEvent(LogEventType.success, $"Wiersz {element["Symbol"].FirstChild.Value} zaimportowany.");
                            }
                        }
                        else if(element["Symbol"].InnerText != string.Empty)
                        {
                            // The error names the symbol from the XML so the unmatched row can be
                            // found in the file.
                            logger.LogEvent(LogEventType.error, $"Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {element["Symbol"].FirstChild.Value} .");
                        }
                    }
                }
                logger.LogEvent(LogEventType.success, "Sekcja stałe dane uzupełniające zaimportowana.");
            }

            if (xml["Uzupelnienie"] != null)
            {
                // Supplementary rows are always appended and never matched, so rows already in the
                // table stay alongside the imported ones.
                logger.LogEvent(LogEventType.info, "Import sekcji dane uzupełniające.");
                foreach (XmlNode element in xml["Uzupelnienie"].ChildNodes)
                {
                    if (element.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie)
                        {
                            if(element.FirstChild.Name.Equals("Symbol") && element.FirstChild.InnerText != string.Empty)
                            {
                                logger.LogEvent(LogEventType.info, $"Import wiersza {element["Symbol"].FirstChild.Value}.");
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.info, $"Import wiersza bez symbolu.");
                            }
                        }
                        // Starts from NewRow, so Wartosc defaults to zero and spr_ID to this
                        // report unless the XML sets them.
                        DataRow importRow = DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.NewRow();
                        foreach (XmlNode node in element.ChildNodes)
                        {
                            if (node.FirstChild != null)
                            {
                                switch (node.Name)
                                {
                                    case "Symbol":
                                        // Apostrophes in Symbol and Opis are removed by
                                        // _detailDataTable2_RowChanged once the row is added.
                                        importRow[NameFactory.sb_BilansUzupelnienie.Symbol] = node.FirstChild.Value;
                                        break;
                                    case "Opis":
                                        importRow[NameFactory.sb_BilansUzupelnienie.Opis] = node.FirstChild.Value;
                                        break;
                                    case "Wartosc":
                                        importRow[NameFactory.sb_BilansUzupelnienie.Wartosc] = XmlConvert.ToDecimal(node.FirstChild.Value);
                                        break;
                                    case "Uwagi":
                                        if (node.HasChildNodes)
                                        {
                                            importRow[NameFactory.sb_BilansUzupelnienie.UwagaJST] = node.FirstChild.Value.ToString();
                                        }
                                        break;
                                }
                            }
                        }
                        // The Add fires the supplementary handler, which assigns the ID and cleans
                        // the text.
                        DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.Rows.Add(importRow);
                        if (rozszerzoneRaportowanie)
                        {
                            if (element.FirstChild.Name.Equals("Symbol") && element.FirstChild.InnerText != string.Empty)
                            {
                                logger.LogEvent(LogEventType.success, $"Wiersz {element["Symbol"].FirstChild.Value} zaimportowany.");
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.success, $"Wiersz bez symbolu zaimportowany.");
                            }
                        }
                    }
                }
                // Logged as a success after every element has been processed, whether or not
                // individual rows were logged.
                logger.LogEvent(LogEventType.success, "Sekcja dane uzupełniające zaimportowana.");
            }
        }

        #endregion
        #endregion
    }
}
