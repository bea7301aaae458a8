/*
 * Models the Rb-PDP report as a single detail table of rows keyed by symbol (A1 to A12), each
 * holding the numeric columns W, WR, O, U, D, P and R plus a remarks field. A RowChanged handler
 * keeps row A1 equal to the sum of the other rows, leaving A12 out, and can start online
 * verification after each edit. Rows can be filled from the Rb-27s report of the same unit and
 * period, imported from a DBF file or from XML, and exported to XML. A static section looks up one
 * field's value for a unit through a cache. The cache is a sorted ArrayList searched by binary
 * search, and the nested _cacheListObject class serves both as the cache entry and as its
 * comparer. The constructor sets up columns and zeroes new rows before it hooks the table events,
 * so those writes do not trigger recalculation.
 */
using System;
using System.Xml;
using System.Data;
using DBWrapper;
using DBWrapper.Sprawozdania;
using DBWrapper.Administracja;
using Velletec.Library.XmlManager;
using System.Collections.Generic;
using System.Linq;
using Velletec.Library.DbWrapper;
using Model.Common;
using Model.Administracja;
using ExtFunctions;
using Model.Sprawozdania.Kreatory;

namespace Model.Sprawozdania
{
    //Sprawozdanie dla przyjętej sprawozdawczości (Rb-PDP)
    //Za wyjątkiem 2001 roku, wysyłane są obecnie 2 kwartalnie:
    //kwartał II
    //kwartał IV (kwartał III + IV)
    public class RbPDP : Sprawozdanie
    {
        #region Stałe

        //indeks tabeli w DetailDataSourceList
        public const int DDSL_POZYCJE = 0;

        #endregion
        #region Pola prywatne

        /// <summary>
        /// Decides whether the WR column is written by XML export and read by XML import. The
        /// constructor sets it from the period's end date, and it stays false when Okres is null.
        /// </summary>
        private bool _eksport_import_kol_WR = false;
        /// <summary>
        /// Shared by every instance. It stays null until the first lookup or cache build, and it
        /// must be kept sorted with the _cacheListObject comparer, because every lookup uses
        /// BinarySearch on it.
        /// </summary>
        private static System.Collections.ArrayList _cache = (System.Collections.ArrayList)null;

        #endregion

        #region Właściwości

        /// <summary>
        /// Reads the dictionary entry coded "rbPDP" from the object-to-verify list, using the
        /// dictionary state as of StanSlownikaNaDzien, so the result can differ between dictionary
        /// dates.
        /// </summary>
        public override Guid TypObiektuDoWeryfikacjiID
        {
            get
            {
                return SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "rbPDP");
            }
        }

        /// <summary>
        /// Always false, so the configuration never restricts this report to aggregation only.
        /// </summary>
        public override bool CzyKonfiuguracjaWymuszaWylacznaAgregacje
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region Konstruktory

        /// <summary>
        /// Each new report gets a fresh identifier; the chain then ends in the three-argument
        /// constructor.
        /// </summary>
        public RbPDP()
            : this(Guid.NewGuid())
        {
        }

        /// <summary>
        /// Supplies default report parameters when only an identifier is given.
        /// </summary>
        public RbPDP(Guid id)
            : this(id, new SprawozdanieParameters())
        {
        }

        /// <summary>
        /// The order of steps matters: the type has to be known before the creators are added, the
        /// detail source and its column settings have to exist before new rows are zeroed, and the
        /// events are hooked only at the end.
        /// </summary>
        public RbPDP(Guid id, SprawozdanieParameters sp)
            : base(id, sp)
        {
            // Fills the report type from the dictionary code "Rb-PDP" when the base constructor
            // left it as DBNull. DodajKreatory below casts TypSpr to Guid and would fail on
            // DBNull.
            if (TypSpr == DBNull.Value)
                TypSpr = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-PDP");

            DodajKreatory((Guid)TypSpr);

            // This is the only detail source, at index DDSL_POZYCJE (0). Every other member of
            // this class reaches the rows through that index.
            DetailDataSourceList.Add(new DetailDataSource(new DBRbPDP(), _sprParameters));
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.TableName = "Rb-PDP_Pozycje";

            // Symbol and description are read-only so the row identity cannot be edited. XML
            // import, the Rb-27s copy and the A1 total all find rows by Symbol.
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            // Zero defaults give newly added rows numeric values. _dodajWartosciPol casts these
            // cells straight to decimal, and that cast fails on DBNull.
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_RbPDP.W].DefaultValue = 0;
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_RbPDP.WR].DefaultValue = 0;
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_RbPDP.O].DefaultValue = 0;
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_RbPDP.U].DefaultValue = 0;
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_RbPDP.D].DefaultValue = 0;
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_RbPDP.P].DefaultValue = 0;
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_RbPDP.R].DefaultValue = 0;

            //fix:s13-0000163
            //Należy uzupełnić nowo dodane pozycje w sprawozdaniu
            foreach (DataRow r in DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Rows)
            {
                // Only rows flagged Nowy = 1 that are still Unchanged are zeroed. Assigning the
                // values moves them to the Modified state. The table events are not hooked yet, so
                // these writes do not run the A1 recalculation.
                if (System.Convert.ToInt32(r["Nowy"]) == 1 && r.RowState == DataRowState.Unchanged)
                {
                    r[NameFactory.sb_RbPDP.W] = 0;
                    r[NameFactory.sb_RbPDP.WR] = 0;
                    r[NameFactory.sb_RbPDP.O] = 0;
                    r[NameFactory.sb_RbPDP.U] = 0;
                    r[NameFactory.sb_RbPDP.D] = 0;
                    r[NameFactory.sb_RbPDP.P] = 0;
                    r[NameFactory.sb_RbPDP.R] = 0;
                }
            }

            // Hooked only after the zeroing loop, so the recalculation and online verification run
            // for later edits but not for the setup writes above.
            PodepnijZdarzeniaTabel();

            // Compares the last day of the reporting period with 30 September of the year
            // OBSLUGA_LIKWIDACJI_JEDNOSTEK_OD_ROKU. For example, a period ending 30 June of that
            // year enables WR, while one ending 31 December disables it.
            if (Okres != null)
                _eksport_import_kol_WR = Okres.PodajDateOstatniegoDniaOkresuSprawozdawczego(Okres.ID) <= new DateTime(OBSLUGA_LIKWIDACJI_JEDNOSTEK_OD_ROKU, 9, 30);
        }

        #endregion

        #region Przesłonięte metody abstrakcyjne

        /// <summary>
        /// The logical key of table 0 is the row symbol alone. Any other table index gets an empty
        /// list.
        /// </summary>
        protected override System.Collections.ArrayList PodajListeKolumnKluczaLogicznego(int tableIndex)
        {
            System.Collections.ArrayList retVal = new System.Collections.ArrayList();

            if (tableIndex == 0)
            {
                retVal.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
            }
            else
            {
                retVal = new System.Collections.ArrayList();
            }

            return retVal;
        }

        /// <summary>
        /// Lists all seven numeric columns of table 0, including WR and D, as the columns to
        /// aggregate. Other table indices return an empty list.
        /// </summary>
        protected override System.Collections.ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
        {
            System.Collections.ArrayList retVal = new System.Collections.ArrayList();

            if (tableIndex == 0)
            {
                retVal.Add(NameFactory.sb_RbPDP.W);
                retVal.Add(NameFactory.sb_RbPDP.WR);
                retVal.Add(NameFactory.sb_RbPDP.O);
                retVal.Add(NameFactory.sb_RbPDP.U);
                retVal.Add(NameFactory.sb_RbPDP.D);
                retVal.Add(NameFactory.sb_RbPDP.P);
                retVal.Add(NameFactory.sb_RbPDP.R);
            }

            return retVal;
        }

        #endregion

        #region Przesłonięte metody wirtualne

        /// <summary>
        /// Always false for this report, so creating corrections is never blocked on this ground.
        /// </summary>
        public override bool ZablokujTworzenieKorektOdGrudnia2013()
        {
            return false;
        }

        /// <summary>
        /// Registers tables that the control rules need before the first verification runs: the
        /// positions of the Rb-27s report for the same unit, period and Jednostkowe flag, and the
        /// positions of the control data for the unit's year and period code. When either lookup
        /// does not return a Guid, that table is simply not registered.
        /// </summary>
        public override void Weryfikator_PrzedPierwszaWeryfikacja(object sender, System.EventArgs e)
        {
            //REG0001 potrzebuje tabeli "Rb-27s_Pozycje"
            object sprID = PodajIDSprawozdania(((Guid)this.JstConstId), "Rb-27s", this.Okres, this.Jednostkowe);
            if (sprID is Guid)
            {
                Rb27s s = new Rb27s((Guid)sprID);
                foreach (DetailDataSource dds in s.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(dds.DetailDataTable, dds.DetailDataTable.TableName);
                }
            }

            //REG0003 potrzebuje tabeli "kontRbPDP0111-Dochody"
            DBDanaKontrolna dbdk = new DBDanaKontrolna();
            // Reads the dictionary code of the reporting period; it is passed as text, together
            // with the year, to find the control-data record.
            object sO = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika(((Guid)this.Okres.OkresSpr)).Kod;
            object dkID = dbdk.PodajGuidDanejKontrolnejDlaJSTWgOkresu((Guid)this.JstConstId, Convert.ToInt32(this.Okres.Rok), Convert.ToString(sO));
            if (dkID is Guid)
            {
                DanaKontrolna dk = new DanaKontrolna((Guid)dkID, this.JstConstId);
                _weryfikator.RejestrujTabele(dk.PozycjeDataTable, dk.PozycjeDataTable.TableName);
            }
        }

        /// <summary>
        /// Rebuilds the report from Rb-27s. It does nothing and reports an error while the document
        /// is read-only. Otherwise it zeroes every row first, because _dodajWartosciPol adds to the
        /// existing values. Without the reset, a second run would double the figures.
        /// </summary>
        public void PobierzDaneRb27S()
        {
            if (DokumentReadOnly)
            {
                onDomainDialog("Nie można wykonać operacji ponieważ nie pozwala na to status sprawozdania!", DomainDialog.MessageType.error);
                return;
            }

            // Zeroing happens before the Rb-27s lookup, so when no Rb-27s exists for the period
            // the report is left all zeros and no message is shown. The table events are hooked,
            // so each write here also recalculates A1.
            WyzerujDaneSprawozdania();
            DBSprawozdanie dbSpr = new DBSprawozdanie();
            // Finds Rb-27s by unit, period and the dictionary type "Rb-27s". A result that is not
            // a Guid means no such report exists.
            object id27s = dbSpr.PodajIdSprawozdaniaWOkresie((Guid)JstConstId, (Guid)OkresId, SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s"));
            if (id27s is Guid)
            {
                Rb27s s27 = new Rb27s((Guid)id27s);

                // Both reports are read through their first detail table, which holds the
                // positions.
                DataTable dt27 = s27.DetailDataSourceList[0].DetailDataTable;
                DataTable dtThis = DetailDataSourceList[0].DetailDataTable;

                DataRow[] drs27;
                DataRow[] drsThisArr;

                //odsetki od nieterminowych wpłat z tytułu udzielonych pożyczek i kredytów wykorzystanych jednostek niefinansowych i finansowych 
                drs27 = dt27.Select(string.Format("{0} = '75621' AND {1} = '002' AND {2} = '0'", NameFactory.sb_Rb27s.Rozdzial, NameFactory.sb_Rb27s.Paragraf, NameFactory.sb_Rb27s.FinPar));
                // Select returns an array, and _dodajWartosciPol uses only its first element, so
                // the target symbol must exist in the table.
                drsThisArr = dtThis.Select(string.Format("{0} = 'A2'", NameFactory.ad_SprawozdanieWiersz.Symbol));
                _dodajWartosciPol(drsThisArr, drs27);

                //odsetki od nieterminowych wpłat z tytułu udzielonych pożyczek i kredytów wykorzystanych jednostek samorządu od rządu centralnego
                drs27 = dt27.Select(string.Format("{0} = '75621' AND {1} = '001' AND {2} = '0'", NameFactory.sb_Rb27s.Rozdzial, NameFactory.sb_Rb27s.Paragraf, NameFactory.sb_Rb27s.FinPar));
                drsThisArr = dtThis.Select(string.Format("{0} = 'A3'", NameFactory.ad_SprawozdanieWiersz.Symbol));
                _dodajWartosciPol(drsThisArr, drs27);

                //środki pobrane przez płatnika jako zaliczka na podatek dochodowy od osób fizycznych
                drs27 = dt27.Select(string.Format("{0} = '032' AND {1} = '0'", NameFactory.sb_Rb27s.Paragraf, NameFactory.sb_Rb27s.FinPar));
                drsThisArr = dtThis.Select(string.Format("{0} = 'A4'", NameFactory.ad_SprawozdanieWiersz.Symbol));
                _dodajWartosciPol(drsThisArr, drs27);

                //wpływy z podatku od spadków i darowizn,od czynności cywilnoprawnych oraz zaległości  z lat poprzednich
                drs27 = dt27.Select(string.Format("{0} = '031' AND {1} = '0'", NameFactory.sb_Rb27s.Paragraf, NameFactory.sb_Rb27s.FinPar));
                drsThisArr = dtThis.Select(string.Format("{0} = 'A5'", NameFactory.ad_SprawozdanieWiersz.Symbol));
                _dodajWartosciPol(drsThisArr, drs27);

                //wpływy z grzywien, mandatów i innych kar pieniężnych od osób fizycznych
                drs27 = dt27.Select(string.Format("{0} = '033' AND {1} = '0'", NameFactory.sb_Rb27s.Paragraf, NameFactory.sb_Rb27s.FinPar));
                drsThisArr = dtThis.Select(string.Format("{0} = 'A6'", NameFactory.ad_SprawozdanieWiersz.Symbol));
                _dodajWartosciPol(drsThisArr, drs27);

                //wpływy z tytułu niewykonania lub nienależytego wykonania umów przez wykonawcę zamówień publicznych
                drs27 = dt27.Select(string.Format("{0} = '034' AND {1} = '0'", NameFactory.sb_Rb27s.Paragraf, NameFactory.sb_Rb27s.FinPar));
                drsThisArr = dtThis.Select(string.Format("{0} = 'A7'", NameFactory.ad_SprawozdanieWiersz.Symbol));
                _dodajWartosciPol(drsThisArr, drs27);

                //wpływy z grzywien, mandatów i innych kar pieniężnych od ludności
                drs27 = dt27.Select(string.Format("{0} = '035' AND {1} = '0'", NameFactory.sb_Rb27s.Paragraf, NameFactory.sb_Rb27s.FinPar));
                drsThisArr = dtThis.Select(string.Format("{0} = 'A8'", NameFactory.ad_SprawozdanieWiersz.Symbol));
                _dodajWartosciPol(drsThisArr, drs27);

                //środki z Funduszu Pracy na dofinansowanie programów w zakresie promocji zatrudnienia, łagodzenia skutków bezrobocia oraz aktywizacji zawodowej bezrobotnych 
                drs27 = dt27.Select(string.Format("{0} = '050' AND {1} = '0'", NameFactory.sb_Rb27s.Paragraf, NameFactory.sb_Rb27s.FinPar));
                drsThisArr = dtThis.Select(string.Format("{0} = 'A9'", NameFactory.ad_SprawozdanieWiersz.Symbol));
                _dodajWartosciPol(drsThisArr, drs27);

                //odszkodowania wypłacone przez zakłady ubezpieczeń z tytułu ubezpieczenia społecznego rolników i członków ich rodzin oraz wypadków przy pracy w gospodarstwach rolnych
                drs27 = dt27.Select(string.Format("{0} = '041' AND {1} = '0'", NameFactory.sb_Rb27s.Paragraf, NameFactory.sb_Rb27s.FinPar));
                drsThisArr = dtThis.Select(string.Format("{0} = 'A10'", NameFactory.ad_SprawozdanieWiersz.Symbol));
                _dodajWartosciPol(drsThisArr, drs27);

                //dotacje z Narodowego Funduszu Ochrony Środowiska i Gospodarki Wodnej na podstawie art. 400a ust. 1 pkt 31 ustawy - Prawo ochrony środowiska
                drs27 = dt27.Select(string.Format("{0} = '046' AND {1} = '0'", NameFactory.sb_Rb27s.Paragraf, NameFactory.sb_Rb27s.FinPar));
                drsThisArr = dtThis.Select(string.Format("{0} = 'A11'", NameFactory.ad_SprawozdanieWiersz.Symbol));
                _dodajWartosciPol(drsThisArr, drs27);

                //wpływy z tytułu dłużnych udziałów w zysku spółek z udziałem jednostek samorządu oraz ich związków
                drs27 = dt27.Select(string.Format("{0} = '051' AND {1} = '0'", NameFactory.sb_Rb27s.Paragraf, NameFactory.sb_Rb27s.FinPar));
                drsThisArr = dtThis.Select(string.Format("{0} = 'A11'", NameFactory.ad_SprawozdanieWiersz.Symbol));
                _dodajWartosciPol(drsThisArr, drs27);

                //wpływy z tytułu dłużnych udziałów w zysku spółek z udziałem jednostek samorządu oraz ich związków stosownie do procentowego udziału jednostki samorządu w kapitale (funduszu) spółki
                drs27 = dt27.Select(string.Format("{0} = '051' AND {1} = '0'", NameFactory.sb_Rb27s.Paragraf, NameFactory.sb_Rb27s.FinPar));
                drsThisArr = dtThis.Select(string.Format("{0} = 'A12'", NameFactory.ad_SprawozdanieWiersz.Symbol));
                _dodajWartosciPol(drsThisArr, drs27);

                // Shown only when an Rb-27s report was found and its values were copied.
                onDomainDialog("Pobrano dane ze sprawozdania Rb-27S.", DomainDialog.MessageType.information);
            }
        }

        /// <summary>
        /// While the static flag trwaUzupelnianieSprawozdan is set, no creators are added at all,
        /// not even the base ones. Otherwise the base creators are followed by the Rb-27s copy
        /// creator, which needs edit permission.
        /// </summary>
        protected override void DodajKreatory(Guid typSpr)
        {
            if (Sprawozdanie.trwaUzupelnianieSprawozdan)
                return;

            base.DodajKreatory(typSpr);
            PobierzDaneDoRbPDPzRb27S pdd27 = new PobierzDaneDoRbPDPzRb27S(this);
            // The creator that copies from Rb-27s is available only to users holding the editing
            // permission.
            pdd27.Uprawnienie = edytowanieVerb;
            this.Kreatory.Add(pdd27);
        }

        /// <summary>
        /// Always true, so the control rules run after each XML import of this report.
        /// </summary>
        public override bool CzyWeryfikowacRegulamiKontrolnymiPoImporciezXML()
        {
            return true;
        }
        #endregion
        #region Metody prywatne

        /// <summary>
        /// Adds the Rb-27s amounts in r2 to the first row of r1. DW always goes to W. SO goes to O
        /// except for rows A2, A3 and A8 to A12. SU, UZ and OT go to U, P and R except for rows A2
        /// and A3. For example, target A5 with source rows DW 100 and 50 and SO 10 and 5 gains 150
        /// in W and 15 in O. An empty r2 changes nothing.
        /// </summary>
        private void _dodajWartosciPol(DataRow[] r1, DataRow[] r2)
        {
            foreach (DataRow r27 in r2)
            {
                // Both cells are cast directly to decimal, so they must hold decimal values, not
                // DBNull. Each assignment fires RowChanged, which recalculates A1 again.
                r1[0][NameFactory.sb_RbPDP.W] = (decimal)r1[0][NameFactory.sb_RbPDP.W] + (decimal)r27[NameFactory.sb_Rb27s.DW];
                // Rows A2, A3 and A8 to A12 receive no O amount from Rb-27s.
                if ((r1[0][NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() != "A2" && r1[0][NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() != "A3") &&
                    (r1[0][NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() != "A8" && r1[0][NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() != "A9" && r1[0][NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() != "A10") &&
                    (r1[0][NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() != "A11" && r1[0][NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() != "A12"))
                {
                    r1[0][NameFactory.sb_RbPDP.O] = (decimal)r1[0][NameFactory.sb_RbPDP.O] + (decimal)r27[NameFactory.sb_Rb27s.SO];
                }
                // Rows A2 and A3 receive only the W amount.
                if (r1[0][NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() != "A2" && r1[0][NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() != "A3")
                {
                    r1[0][NameFactory.sb_RbPDP.U] = (decimal)r1[0][NameFactory.sb_RbPDP.U] + (decimal)r27[NameFactory.sb_Rb27s.SU];
                    r1[0][NameFactory.sb_RbPDP.P] = (decimal)r1[0][NameFactory.sb_RbPDP.P] + (decimal)r27[NameFactory.sb_Rb27s.UZ];
                    r1[0][NameFactory.sb_RbPDP.R] = (decimal)r1[0][NameFactory.sb_RbPDP.R] + (decimal)r27[NameFactory.sb_Rb27s.OT];
                }
            }
        }

        /// <summary>
        /// Sets all seven numeric columns to 0 in every row, A1 included. Remarks are left as they
        /// are.
        /// </summary>
        public override void WyzerujDaneSprawozdania()
        {
            foreach (DataRow r in DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Rows)
            {
                r[NameFactory.sb_RbPDP.W] = 0;
                r[NameFactory.sb_RbPDP.WR] = 0;
                r[NameFactory.sb_RbPDP.O] = 0;
                r[NameFactory.sb_RbPDP.U] = 0;
                r[NameFactory.sb_RbPDP.D] = 0;
                r[NameFactory.sb_RbPDP.P] = 0;
                r[NameFactory.sb_RbPDP.R] = 0;
            }
        }

        /// <summary>
        /// Metoda podpinająca zdarzenia tabel - Uwaga!! Bez wykonania tej metody nie działa prawidłowo przeliczanie pól wyliczeniowych (sum).
        /// </summary>
        public override void PodepnijZdarzeniaTabel()
        {
            // Each call adds another handler instance, so it has to alternate with
            // UsunZdarzeniaTabel. Calling it twice would make every change recalculate twice.
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable_RowChanged);
        }

        /// <summary>
        /// Metoda odłączająca zdarzenia tabel - Uwaga!! ma przeciwne działanie do podepnijZdarzeniaTabel()
        /// </summary>
        public override void UsunZdarzeniaTabel()
        {
            // A newly created delegate for the same method on the same object compares equal to
            // the hooked one, so this removes the handler added by PodepnijZdarzeniaTabel.
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable_RowChanged);
        }

        /// <summary>
        /// The handler unhooks itself first, because both setDecimalFieldValueToDefault and the A1
        /// recalculation write to rows. While it is hooked, those writes would call this handler
        /// again and recurse. It hooks itself back once the work is done.
        /// </summary>
        private void _detailDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();

            // Only added and changed rows trigger work. Deletes, commits and rollbacks just pass
            // through the unhook and rehook.
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                // Replaces missing numeric values in the changed row with defaults before summing,
                // so the totals do not meet DBNull.
                setDecimalFieldValueToDefault(e.Row);

                _przeliczPolaWyliczeniowe();

                // Verification starts only after A1 has been recalculated, so the control rules
                // see the updated total.
                if (Weryfikator.WeryfikacjaOnline == true)
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                        Weryfikator.BeginWeryfikuj();
            }
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Recomputes row A1. It skips the work when the document is read-only. Otherwise it sums
        /// W, WR, O, U, P and R over every row except A1 and A12. Column D is not summed, so A1
        /// keeps its own D. For example, with W of 10 in A2, 20 in A4 and 5 in A12, A1 gets W = 30.
        /// </summary>
        private void _przeliczPolaWyliczeniowe()
        {
            if (DokumentReadOnly)
                return;

            decimal sumW = 0;
            decimal sumWR = 0;
            decimal sumO = 0;
            decimal sumU = 0;
            decimal sumP = 0;
            decimal sumR = 0;

            foreach (DataRow r in DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Rows)
            {
                // Leaving out A1 stops the total from adding itself, and A12 never counts toward
                // A1.
                if (r[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() != "A1" && r[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() != "A12")
                {
                    // _convertToDecimal is used here instead of a cast, so that a cell that is not
                    // decimal does not stop the sum.
                    sumW += _convertToDecimal(r[NameFactory.sb_RbPDP.W]);
                    sumWR += _convertToDecimal(r[NameFactory.sb_RbPDP.WR]);
                    sumO += _convertToDecimal(r[NameFactory.sb_RbPDP.O]);
                    sumU += _convertToDecimal(r[NameFactory.sb_RbPDP.U]);
                    sumP += _convertToDecimal(r[NameFactory.sb_RbPDP.P]);
                    sumR += _convertToDecimal(r[NameFactory.sb_RbPDP.R]);
                }
            }
            // Row A1 must exist, because the first element of the Select result is taken without a
            // check.
            DataRow row = DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Select(String.Format("{0} = 'A1'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
            row[NameFactory.sb_RbPDP.W] = sumW;
            row[NameFactory.sb_RbPDP.WR] = sumWR;
            row[NameFactory.sb_RbPDP.O] = sumO;
            row[NameFactory.sb_RbPDP.U] = sumU;
            row[NameFactory.sb_RbPDP.P] = sumP;
            row[NameFactory.sb_RbPDP.R] = sumR;
        }

        protected override void StworzRelacje()
        {
            try
            {
                base.StworzRelacje();
                // Both tables have to be in SprDataSet before the relation is added, because a
                // DataRelation can only join tables of the same DataSet.
                SprDataSet.Tables.Add(_sourceDataTable);
                SprDataSet.Tables.Add(DetailDataSourceList[DDSL_POZYCJE].DetailDataTable);
                // Links the report header ID to spr_ID in the detail rows.
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                                            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbPDP.spr_ID]);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
        #region Przeładowane metody wirtualne

        /// <summary>
        /// Starts from an empty error list, runs the base checks and then the status checks without
        /// a dialog. This way one message is shown here whatever the number of errors.
        /// </summary>
        public override bool WeryfikujDane()
        {
            ErrorList.Clear();
            base.WeryfikujDane();
            this.WeryfikujStatusy(false);

            // Any error raises the error-list event, tells the user that the data cannot be saved,
            // and returns false so the caller does not save.
            if (ErrorList.Count > 0)
            {
                onErrorListChanged(this, new ErrorListChangedEventArgs(ErrorList));
                PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", DomainDialog.MessageType.error);
                return false;
            }

            return true;
        }

        public override bool WeryfikujStatusy()
        {
            // The parameterless form always shows the dialog.
            return WeryfikujStatusy(true);
        }

        public override bool WeryfikujStatusy(bool showDialog)
        {
            // With WeakValidation set, status checks are skipped and the result is true.
            if (WeakValidation)
                return true;

            if (!base.WeryfikujStatusy(showDialog))
                return false;

            int errors = ErrorList.Count;

            if (ErrorList.Count > errors)
            {
                if (showDialog)
                    onDomainDialog("...", DomainDialog.MessageType.error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the change notice from a report object created before the delete call runs. It
        /// then deletes the header together with the detail rows handled by the DBRbPDP wrapper,
        /// and only after that raises the static database-changed event.
        /// </summary>
        public static void Usun(Guid id)
        {
            DomainObjectChangedEventArgs args = new DomainObjectChangedEventArgs();
            args.ModifiedObject = new RbPDP(id);
            args.ID = id;
            args.Type = DomainObjectChangedEventArgs.ActionType.deleted;
            DBRbPDP dbspr = new DBRbPDP();
            new DBSprawozdanie().Usun(id, new AbstractMSSQLWrapper[] { dbspr });

            OnDatabaseChangedStatic(args);
        }

        #endregion
        #region I/O FILE

        /// <summary>
        /// Only the first character is checked, case-insensitively, so any name starting with 'p'
        /// or 'P' passes.
        /// </summary>
        public override void SprawdzNazwePlikuDBF(String fn, String dir)
        {
            if (fn[0].ToString().ToUpper() != "P")
            {
                throw new ExceptionBlednaNazwaPlikuDBF("Plik z danymi sprawozdania Rb-PDP powinien rozpoczynać się literą 'P'.");
            }
        }

        /// <summary>
        /// Checks that the DBF has every field the import expects. Each missing field overwrites
        /// ret, so the error names only the last missing field in check order. For example, when
        /// both A1WP and U4 are missing, the message names U4.
        /// </summary>
        public override void SprawdzStrukturePlikuDBF(DataTable dt, String filename, String dir)
        {
            String ret = String.Empty;

            if (!dt.Columns.Contains("A1WP"))
                ret = "A1WP";
            if (!dt.Columns.Contains("U1"))
                ret = "U1";
            if (!dt.Columns.Contains("UU1P"))
                ret = "UU1P";
            if (!dt.Columns.Contains("UUU1P"))
                ret = "UUU1P";
            if (!dt.Columns.Contains("UUU1PZ"))
                ret = "UUU1PZ";
            if (!dt.Columns.Contains("UUU1PR"))
                ret = "UUU1PR";

            if (!dt.Columns.Contains("A2W"))
                ret = "A2W";

            if (!dt.Columns.Contains("A3W"))
                ret = "A3W";

            if (!dt.Columns.Contains("A4W"))
                ret = "A4W";
            if (!dt.Columns.Contains("U4"))
                ret = "U4";
            if (!dt.Columns.Contains("UU4"))
                ret = "UU4";
            if (!dt.Columns.Contains("UUU4"))
                ret = "UUU4";
            if (!dt.Columns.Contains("UUU4Z"))
                ret = "UUU4Z";
            if (!dt.Columns.Contains("UUU4R"))
                ret = "UUU4R";

            if (!dt.Columns.Contains("A5W"))
                ret = "A5W";
            if (!dt.Columns.Contains("U5"))
                ret = "U5";
            if (!dt.Columns.Contains("UU5"))
                ret = "UU5";
            if (!dt.Columns.Contains("UUU5"))
                ret = "UUU5";
            if (!dt.Columns.Contains("UUU5Z"))
                ret = "UUU5Z";
            if (!dt.Columns.Contains("UUU5R"))
                ret = "UUU5R";

            if (!dt.Columns.Contains("A6W"))
                ret = "A6W";
            if (!dt.Columns.Contains("U6"))
                ret = "U6";
            if (!dt.Columns.Contains("UU6"))
                ret = "UU6";
            if (!dt.Columns.Contains("UUU6"))
                ret = "UUU6";
            if (!dt.Columns.Contains("UUU6Z"))
                ret = "UUU6Z";
            if (!dt.Columns.Contains("UUU6R"))
                ret = "UUU6R";

            if (!dt.Columns.Contains("A7W"))
                ret = "A7W";
            if (!dt.Columns.Contains("U7"))
                ret = "U7";
            if (!dt.Columns.Contains("UU7"))
                ret = "UU7";
            if (!dt.Columns.Contains("UUU7"))
                ret = "UUU7";
            if (!dt.Columns.Contains("UUU7Z"))
                ret = "UUU7Z";
            if (!dt.Columns.Contains("UUU7R"))
                ret = "UUU7R";

            if (!dt.Columns.Contains("A8W"))
                ret = "A8W";
            if (!dt.Columns.Contains("UU8"))
                ret = "UU8";
            if (!dt.Columns.Contains("UUU8"))
                ret = "UUU8";
            if (!dt.Columns.Contains("UUU8Z"))
                ret = "UUU8Z";
            if (!dt.Columns.Contains("UUU8R"))
                ret = "UUU8R";

            if (!dt.Columns.Contains("A9W"))
                ret = "A9W";
            if (!dt.Columns.Contains("UU9"))
                ret = "UU9";
            if (!dt.Columns.Contains("UUU9"))
                ret = "UUU9";
            if (!dt.Columns.Contains("UUU9Z"))
                ret = "UUU9Z";
            if (!dt.Columns.Contains("UUU9R"))
                ret = "UUU9R";


            if (!dt.Columns.Contains("A10W"))
                ret = "A10W";
            if (!dt.Columns.Contains("UU10"))
                ret = "UU10";
            if (!dt.Columns.Contains("UUU10"))
                ret = "UUU10";
            if (!dt.Columns.Contains("UUU10Z"))
                ret = "UUU10Z";
            if (!dt.Columns.Contains("UUU10R"))
                ret = "UUU10R";

            if (!dt.Columns.Contains("A11W"))
                ret = "A11W";
            if (!dt.Columns.Contains("UU11"))
                ret = "UU11";
            if (!dt.Columns.Contains("UUU11"))
                ret = "UUU11";
            if (!dt.Columns.Contains("UUU11Z"))
                ret = "UUU11Z";
            if (!dt.Columns.Contains("UUU11R"))
                ret = "UUU11R";

            if (!dt.Columns.Contains("A111W"))
                ret = "A111W";
            if (!dt.Columns.Contains("UU111"))
                ret = "UU111";
            if (!dt.Columns.Contains("UUU111"))
                ret = "UUU111";
            if (!dt.Columns.Contains("UUU111Z"))
                ret = "UUU111Z";
            if (!dt.Columns.Contains("UUU111R"))
                ret = "UUU111R";

            // An exception is thrown only if at least one field is missing. Otherwise the method
            // returns silently.
            if (ret != String.Empty)
            {
                ret = "Plik nie posiada pola " + ret + ".";
                throw new ExceptionBlednaStrukturaPlikuDBF(ret);
            }
        }

        /// <summary>
        /// Reads only the first record of the DBF table, so an empty table fails when dv[0] is
        /// read. Values are added to what the rows already hold rather than replacing it. WR and D
        /// are never read from the DBF.
        /// </summary>
        public override void ImportujSprawozdanieDBF(DataTable dt, String filename, String dir)
        {
            DataView dv = new DataView(dt);

            DataRowView dr = dv[0];

            DataTable dtPozycje = DetailDataSourceList[DDSL_POZYCJE].DetailDataTable;
            // The progress total is the number of rows in the positions table, while twelve steps
            // are reported below.
            AbstractDomainClass.onProgressStart("Import pozycji sprawozdania", dtPozycje.Rows.Count, true);
            int prog = 0;

            // While the RowChanged handler is hooked, the next write to any other row recomputes
            // A1 from the other rows. So the amounts added to A1 here are replaced by that sum.
            DataRow r = dtPozycje.Select("sw_Symbol = 'A1'")[0];
            r[NameFactory.sb_RbPDP.W] = _convertToDecimal(r[NameFactory.sb_RbPDP.W]) + _convertToDecimal(dr["A1WP"]);
            r[NameFactory.sb_RbPDP.O] = _convertToDecimal(r[NameFactory.sb_RbPDP.O]) + _convertToDecimal(dr["U1"]);
            r[NameFactory.sb_RbPDP.U] = _convertToDecimal(r[NameFactory.sb_RbPDP.U]) + _convertToDecimal(dr["UU1P"]);
            r[NameFactory.sb_RbPDP.P] = _convertToDecimal(r[NameFactory.sb_RbPDP.P]) + _convertToDecimal(dr["UUU1PZ"]);
            r[NameFactory.sb_RbPDP.R] = _convertToDecimal(r[NameFactory.sb_RbPDP.R]) + _convertToDecimal(dr["UUU1PR"]);
            AbstractDomainClass.onProgressChanged(++prog);

            // Rows A2 and A3 take only the W amount from the file.
            r = dtPozycje.Select("sw_Symbol = 'A2'")[0];
            r[NameFactory.sb_RbPDP.W] = _convertToDecimal(r[NameFactory.sb_RbPDP.W]) + _convertToDecimal(dr["A2W"]);
            AbstractDomainClass.onProgressChanged(++prog);

            r = dtPozycje.Select("sw_Symbol = 'A3'")[0];
            r[NameFactory.sb_RbPDP.W] = _convertToDecimal(r[NameFactory.sb_RbPDP.W]) + _convertToDecimal(dr["A3W"]);
            AbstractDomainClass.onProgressChanged(++prog);

            r = dtPozycje.Select("sw_Symbol = 'A4'")[0];
            r[NameFactory.sb_RbPDP.W] = _convertToDecimal(r[NameFactory.sb_RbPDP.W]) + _convertToDecimal(dr["A4W"]);
            r[NameFactory.sb_RbPDP.O] = _convertToDecimal(r[NameFactory.sb_RbPDP.O]) + _convertToDecimal(dr["U4"]);
            r[NameFactory.sb_RbPDP.U] = _convertToDecimal(r[NameFactory.sb_RbPDP.U]) + _convertToDecimal(dr["UU4"]);
            r[NameFactory.sb_RbPDP.P] = _convertToDecimal(r[NameFactory.sb_RbPDP.P]) + _convertToDecimal(dr["UUU4Z"]);
            r[NameFactory.sb_RbPDP.R] = _convertToDecimal(r[NameFactory.sb_RbPDP.R]) + _convertToDecimal(dr["UUU4R"]);
            AbstractDomainClass.onProgressChanged(++prog);

            r = dtPozycje.Select("sw_Symbol = 'A5'")[0];
            r[NameFactory.sb_RbPDP.W] = _convertToDecimal(r[NameFactory.sb_RbPDP.W]) + _convertToDecimal(dr["A5W"]);
            r[NameFactory.sb_RbPDP.O] = _convertToDecimal(r[NameFactory.sb_RbPDP.O]) + _convertToDecimal(dr["U5"]);
            r[NameFactory.sb_RbPDP.U] = _convertToDecimal(r[NameFactory.sb_RbPDP.U]) + _convertToDecimal(dr["UU5"]);
            r[NameFactory.sb_RbPDP.P] = _convertToDecimal(r[NameFactory.sb_RbPDP.P]) + _convertToDecimal(dr["UUU5Z"]);
            r[NameFactory.sb_RbPDP.R] = _convertToDecimal(r[NameFactory.sb_RbPDP.R]) + _convertToDecimal(dr["UUU5R"]);
            AbstractDomainClass.onProgressChanged(++prog);

            r = dtPozycje.Select("sw_Symbol = 'A6'")[0];
            r[NameFactory.sb_RbPDP.W] = _convertToDecimal(r[NameFactory.sb_RbPDP.W]) + _convertToDecimal(dr["A6W"]);
            r[NameFactory.sb_RbPDP.O] = _convertToDecimal(r[NameFactory.sb_RbPDP.O]) + _convertToDecimal(dr["U6"]);
            r[NameFactory.sb_RbPDP.U] = _convertToDecimal(r[NameFactory.sb_RbPDP.U]) + _convertToDecimal(dr["UU6"]);
            r[NameFactory.sb_RbPDP.P] = _convertToDecimal(r[NameFactory.sb_RbPDP.P]) + _convertToDecimal(dr["UUU6Z"]);
            r[NameFactory.sb_RbPDP.R] = _convertToDecimal(r[NameFactory.sb_RbPDP.R]) + _convertToDecimal(dr["UUU6R"]);
            AbstractDomainClass.onProgressChanged(++prog);

            r = dtPozycje.Select("sw_Symbol = 'A7'")[0];
            r[NameFactory.sb_RbPDP.W] = _convertToDecimal(r[NameFactory.sb_RbPDP.W]) + _convertToDecimal(dr["A7W"]);
            r[NameFactory.sb_RbPDP.O] = _convertToDecimal(r[NameFactory.sb_RbPDP.O]) + _convertToDecimal(dr["U7"]);
            r[NameFactory.sb_RbPDP.U] = _convertToDecimal(r[NameFactory.sb_RbPDP.U]) + _convertToDecimal(dr["UU7"]);
            r[NameFactory.sb_RbPDP.P] = _convertToDecimal(r[NameFactory.sb_RbPDP.P]) + _convertToDecimal(dr["UUU7Z"]);
            r[NameFactory.sb_RbPDP.R] = _convertToDecimal(r[NameFactory.sb_RbPDP.R]) + _convertToDecimal(dr["UUU7R"]);
            AbstractDomainClass.onProgressChanged(++prog);

            // Rows A8 to A12 have no O field in the file, so their O column is left as it is.
            r = dtPozycje.Select("sw_Symbol = 'A8'")[0];
            r[NameFactory.sb_RbPDP.W] = _convertToDecimal(r[NameFactory.sb_RbPDP.W]) + _convertToDecimal(dr["A8W"]);
            r[NameFactory.sb_RbPDP.U] = _convertToDecimal(r[NameFactory.sb_RbPDP.U]) + _convertToDecimal(dr["UU8"]);
            r[NameFactory.sb_RbPDP.P] = _convertToDecimal(r[NameFactory.sb_RbPDP.P]) + _convertToDecimal(dr["UUU8Z"]);
            r[NameFactory.sb_RbPDP.R] = _convertToDecimal(r[NameFactory.sb_RbPDP.R]) + _convertToDecimal(dr["UUU8R"]);
            AbstractDomainClass.onProgressChanged(++prog);

            r = dtPozycje.Select("sw_Symbol = 'A9'")[0];
            r[NameFactory.sb_RbPDP.W] = _convertToDecimal(r[NameFactory.sb_RbPDP.W]) + _convertToDecimal(dr["A9W"]);
            r[NameFactory.sb_RbPDP.U] = _convertToDecimal(r[NameFactory.sb_RbPDP.U]) + _convertToDecimal(dr["UU9"]);
            r[NameFactory.sb_RbPDP.P] = _convertToDecimal(r[NameFactory.sb_RbPDP.P]) + _convertToDecimal(dr["UUU9Z"]);
            r[NameFactory.sb_RbPDP.R] = _convertToDecimal(r[NameFactory.sb_RbPDP.R]) + _convertToDecimal(dr["UUU9R"]);
            AbstractDomainClass.onProgressChanged(++prog);

            r = dtPozycje.Select("sw_Symbol = 'A10'")[0];
            r[NameFactory.sb_RbPDP.W] = _convertToDecimal(r[NameFactory.sb_RbPDP.W]) + _convertToDecimal(dr["A10W"]);
            r[NameFactory.sb_RbPDP.U] = _convertToDecimal(r[NameFactory.sb_RbPDP.U]) + _convertToDecimal(dr["UU10"]);
            r[NameFactory.sb_RbPDP.P] = _convertToDecimal(r[NameFactory.sb_RbPDP.P]) + _convertToDecimal(dr["UUU10Z"]);
            r[NameFactory.sb_RbPDP.R] = _convertToDecimal(r[NameFactory.sb_RbPDP.R]) + _convertToDecimal(dr["UUU10R"]);
            AbstractDomainClass.onProgressChanged(++prog);

            r = dtPozycje.Select("sw_Symbol = 'A11'")[0];
            r[NameFactory.sb_RbPDP.W] = _convertToDecimal(r[NameFactory.sb_RbPDP.W]) + _convertToDecimal(dr["A11W"]);
            r[NameFactory.sb_RbPDP.U] = _convertToDecimal(r[NameFactory.sb_RbPDP.U]) + _convertToDecimal(dr["UU11"]);
            r[NameFactory.sb_RbPDP.P] = _convertToDecimal(r[NameFactory.sb_RbPDP.P]) + _convertToDecimal(dr["UUU11Z"]);
            r[NameFactory.sb_RbPDP.R] = _convertToDecimal(r[NameFactory.sb_RbPDP.R]) + _convertToDecimal(dr["UUU11R"]);
            AbstractDomainClass.onProgressChanged(++prog);

            // Row A12 is filled from the fields with the 111 suffix.
            r = dtPozycje.Select("sw_Symbol = 'A12'")[0];
            r[NameFactory.sb_RbPDP.W] = _convertToDecimal(r[NameFactory.sb_RbPDP.W]) + _convertToDecimal(dr["A111W"]);
            r[NameFactory.sb_RbPDP.U] = _convertToDecimal(r[NameFactory.sb_RbPDP.U]) + _convertToDecimal(dr["UU111"]);
            r[NameFactory.sb_RbPDP.P] = _convertToDecimal(r[NameFactory.sb_RbPDP.P]) + _convertToDecimal(dr["UUU111Z"]);
            r[NameFactory.sb_RbPDP.R] = _convertToDecimal(r[NameFactory.sb_RbPDP.R]) + _convertToDecimal(dr["UUU111R"]);
            AbstractDomainClass.onProgressChanged(++prog);

            AbstractDomainClass.onProgressStop();
        }

        /// <summary>
        /// Writes the Rb-PDP element: a signature id, the header, and then one Pozycja for each row
        /// that has any non-zero amount or a non-empty remark. WR counts toward that test, and is
        /// written, only when _eksport_import_kol_WR is true. If the table has rows but all are
        /// empty, an empty Pozycje element is written.
        /// </summary>
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            xml.WriteStartElement("Rb-PDP");
            AddXmlIdForSignature(xml);
            EksportXMLNaglowekSprawozdania(xml);

            // With no rows at all, the Pozycje element is left out entirely.
            if (DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Pozycje");
                foreach (DataRow r in DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Rows)
                {
                    // A row whose only non-zero value is WR is skipped when the WR column is off,
                    // so WR alone cannot make a row appear.
                    if (ObjectIsDecimalAndNotZero(r[NameFactory.sb_RbPDP.W]) ||
                        (ObjectIsDecimalAndNotZero(r[NameFactory.sb_RbPDP.WR]) && _eksport_import_kol_WR) ||
                        (ObjectIsDecimalAndNotZero(r[NameFactory.sb_RbPDP.O]) ||
                         ObjectIsDecimalAndNotZero(r[NameFactory.sb_RbPDP.U]) ||
                         ObjectIsDecimalAndNotZero(r[NameFactory.sb_RbPDP.D]) ||
                         ObjectIsDecimalAndNotZero(r[NameFactory.sb_RbPDP.P]) ||
                         ObjectIsDecimalAndNotZero(r[NameFactory.sb_RbPDP.R]) ||
                         ObjectIsStringAndNotEmpty(r[NameFactory.sb_RbPDP.UwagaJST])))
                    {
                        xml.WriteStartElement("Pozycja");
                        EksportXMLElementuTypuString(ref xml, r[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);

                        EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_RbPDP.W], "W");
                        if (_eksport_import_kol_WR)
                            EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_RbPDP.WR], "WR");
                        EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_RbPDP.O], "O");
                        EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_RbPDP.U], "U");
                        EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_RbPDP.D], "D");
                        EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_RbPDP.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_RbPDP.R], "R");
                        EksportXMLElementuTypuString(ref xml, r[NameFactory.sb_RbPDP.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }
            xml.WriteEndElement();

            return xml;
        }

        /// <summary>
        /// Imports each child of Pozycje. The row symbol is read from the text of the node's first
        /// child, so the Symbol element must come first. Values found in the XML replace the row's
        /// values, unlike the DBF import, which adds. Unknown symbols are logged as errors and
        /// skipped. Element names that do not match any case, including Symbol itself, are ignored.
        /// </summary>
        public override void ImportXMLSprawozdania(XmlNode xml, Logger logger, bool rozszerzoneRaportowanie, bool trybDodawania = false)
        {
            if (xml["Pozycje"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import pozycji sprawozdania.");
                foreach (XmlNode n in xml["Pozycje"].ChildNodes)
                {
                    if (rozszerzoneRaportowanie)
                        logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0}.", n.FirstChild.FirstChild.Value));

                    // Quotes in the symbol are doubled so the text is safe inside the Select
                    // filter. FirstOrDefault returns null instead of throwing when no row matches.
                    DataRow row = DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Select(string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol,
                                                                                                                       (n.FirstChild.FirstChild.Value ?? string.Empty).Replace("'", "''"))).FirstOrDefault();
                    if (row != null)
                    {
                        foreach (XmlNode nAttr in n.ChildNodes)
                        {
                            switch (nAttr.Name)
                            {
                                case "W":
                                    // XmlConvert reads the number in invariant XML format, so a
                                    // value such as "12.50" is accepted, while "12,50" throws and
                                    // stops the import.
                                    row[NameFactory.sb_RbPDP.W] = XmlConvert.ToDecimal(nAttr.FirstChild.Value);
                                    break;
                                case "WR":
                                    // A WR element is read but ignored when the WR column is off
                                    // for this period.
                                    if (_eksport_import_kol_WR)
                                        row[NameFactory.sb_RbPDP.WR] = XmlConvert.ToDecimal(nAttr.FirstChild.Value);
                                    break;
                                case "O":
                                    row[NameFactory.sb_RbPDP.O] = XmlConvert.ToDecimal(nAttr.FirstChild.Value);
                                    break;
                                case "U":
                                    row[NameFactory.sb_RbPDP.U] = XmlConvert.ToDecimal(nAttr.FirstChild.Value);
                                    break;
                                case "D":
                                    row[NameFactory.sb_RbPDP.D] = XmlConvert.ToDecimal(nAttr.FirstChild.Value);
                                    break;
                                case "P":
                                    row[NameFactory.sb_RbPDP.P] = XmlConvert.ToDecimal(nAttr.FirstChild.Value);
                                    break;
                                case "R":
                                    row[NameFactory.sb_RbPDP.R] = XmlConvert.ToDecimal(nAttr.FirstChild.Value);
                                    break;
                                case "Uwagi":
                                    // An empty Uwagi element leaves the existing remark unchanged.
                                    if (nAttr.HasChildNodes)
                                        row[NameFactory.sb_RbPDP.UwagaJST] = nAttr.FirstChild.Value.ToString();
                                    break;
                                default:
                                    break;
                            }
                        }

                        if (rozszerzoneRaportowanie)
                            logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", n.FirstChild.FirstChild.Value));
                    }
                    else
                    {
                        logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", n.FirstChild.FirstChild.Value));
                    }
                }
                logger.LogEvent(LogEventType.success, "Pozycje sprawozdania zaimportowane.");
            }
        }
        #endregion
        #region Pmod

        /// <summary>
        /// Maps a column symbol to its table column name. WR has no symbol here, and an unmatched
        /// value returns an empty string.
        /// </summary>
        private static string _podajNazweKolumny(SymbolKolumnyRbPDP sk)
        {
            string retVal = "";

            switch (sk)
            {
                case SymbolKolumnyRbPDP.WYK: retVal = NameFactory.sb_RbPDP.W;
                    break;
                case SymbolKolumnyRbPDP.SOS: retVal = NameFactory.sb_RbPDP.O;
                    break;
                case SymbolKolumnyRbPDP.SUU: retVal = NameFactory.sb_RbPDP.U;
                    break;
                case SymbolKolumnyRbPDP.SDD: retVal = NameFactory.sb_RbPDP.D;
                    break;
                case SymbolKolumnyRbPDP.SDP: retVal = NameFactory.sb_RbPDP.P;
                    break;
                case SymbolKolumnyRbPDP.SDR: retVal = NameFactory.sb_RbPDP.R;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Maps a row symbol and year to the GUID of the row type. Rows A2 and A3 change at 2006
        /// and 2010, A6 and A7 at 2003, and A12 at 2010. For example, A2 in 2008 takes the middle
        /// GUID. An unmatched symbol returns Guid.Empty.
        /// </summary>
        private static Guid _podajGuidTypuWiersza(SymbolWierszaRbPDP sw, int rok, KwartalRbPDP kw)
        {

            Guid retVal = Guid.Empty;

            switch (sw)
            {
                case SymbolWierszaRbPDP.A1: retVal = new Guid("{69D5BCCE-40DE-4CDF-92EC-58E74525E999}"); break;
                case SymbolWierszaRbPDP.A2: if (rok < 2006) retVal = new Guid("{8559253A-9DF5-4961-95B3-C3B18FC522FF}"); else if (rok < 2010) retVal = new Guid("{1195D4E1-E777-4463-9194-38222ACF6B27}"); else retVal = new Guid("{713B9438-354C-4BB8-803D-32E404C06D2E}"); break;
                case SymbolWierszaRbPDP.A3: if (rok < 2006) retVal = new Guid("{089365D8-EFED-4C70-9818-67F7DF8825B1}"); else if (rok < 2010) retVal = new Guid("{263E6D5B-20E7-43A9-BD87-D84389525FFB}");  else retVal = new Guid("61DDB598-3873-4444-B9B8-CACCA70C4CA1"); break;
                case SymbolWierszaRbPDP.A4: retVal = new Guid("{94F35D7B-3CC3-4C6F-9764-B3528E928F16}"); break;
                case SymbolWierszaRbPDP.A5: retVal = new Guid("{4DE06E81-6BA0-48DA-8AAA-DD271395CBC9}"); break;
                case SymbolWierszaRbPDP.A6: if (rok < 2003) retVal = new Guid("{09e7f8e8-e62e-4571-988d-ffb9deacb40f}"); else retVal = new Guid("{88fbddd0-fa13-4f75-b02b-e02e901aae01}"); break;
                case SymbolWierszaRbPDP.A7: if (rok < 2003) retVal = new Guid("{6b249f47-9def-42a6-9157-3bcb050a53e4}"); else retVal = new Guid("{ab48e90b-1030-4ebb-8035-079a66bd49aa}"); break;
                case SymbolWierszaRbPDP.A8: retVal = new Guid("{E9241DBE-65D9-4377-BE13-9C0E4429D811}"); break;
                case SymbolWierszaRbPDP.A9: retVal = new Guid("{3FDB97EC-B8F3-45F3-8E6E-BBF67D519B11}"); break;
                case SymbolWierszaRbPDP.A10: retVal = new Guid("{40F0109C-0602-43F4-BBB3-093B04C3C47E}"); break;
                case SymbolWierszaRbPDP.A11: retVal = new Guid("{14FCEC89-7903-48AF-A83A-4822EABC995C}"); break;
                case SymbolWierszaRbPDP.A12: if (rok < 2010) retVal = new Guid("{9401F06C-6F5C-4089-9BD2-4C427AE27B47}"); else retVal = new Guid("CEFF8F82-6E8C-464C-8DEA-6902D801AFC3"); break;                
            }

            return retVal;
        }

        /// <summary>
        /// Quarter II maps to the okresyMF entry "2" and quarter IV to "4". Any other quarter
        /// returns Guid.Empty.
        /// </summary>
        private static Guid _podajGuidKwartalu(KwartalRbPDP kw)
        {
            Guid retVal = Guid.Empty;

            //Był problem z nazwami okresów, gdy ta funkcja odwoływała się do DBRbPDP.kodII i DBRbPDP.kodIV - błędnie zwracała wartości.
            //Błędna wartość nie powstawała w przypadku - SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "2")).
            switch (kw)
            {
                case KwartalRbPDP.II:
                    retVal = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "2");
                    break;
                case KwartalRbPDP.IV:
                    retVal = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4");
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// True only for DATY_STATUSU. Together with the next method, it turns one enum value into
        /// the two flags the database query takes.
        /// </summary>
        private static bool _czyWedlugDatyStatusu(StanWedlug swd)
        {
            if (swd == StanWedlug.DATY_STATUSU)
                return true;

            return false;
        }

        /// <summary>
        /// True only for DATY_WYSLANIA_PRZEZ_JST. Any other value gives false from both methods.
        /// </summary>
        private static bool _czyWedlugDatyWyslaniaPrzezJST(StanWedlug swd)
        {
            if (swd == StanWedlug.DATY_WYSLANIA_PRZEZ_JST)
                return true;

            return false;
        }

        /// <summary>
        /// After clearing, every lookup queries the database again. The list object is kept, so its
        /// sorted order trivially holds.
        /// </summary>
        public static void UsunCacheDlaPola()
        {
            if (_cache != null)
                _cache.Clear();
        }

        /// <summary>
        /// Builds one cache entry keyed only by year, quarter, row and column. The StanWedlug mode
        /// and the stanNa date are not part of the key. So once an entry exists, later calls with a
        /// different date or mode reuse the first result until UsunCacheDlaPola clears the cache.
        /// </summary>
        public static void StworzCacheDlaPola(int rok, KwartalRbPDP kw, SymbolWierszaRbPDP sw, SymbolKolumnyRbPDP sk, StanWedlug swd, DateTime stanNa)
        {
            _cacheListObject co = new RbPDP._cacheListObject(rok, kw, sw, sk);

            if (_cache == null)
                _cache = new System.Collections.ArrayList();

            // A negative BinarySearch result means there is no entry with this key yet. co serves
            // both as the probe and as the comparer.
            if (_cache.BinarySearch(co, co) < 0)
            {
                DataTable dt = new DBRbPDP().PodajListeWartosciPola(_podajNazweKolumny(sk), _podajGuidTypuWiersza(sw, rok, kw), rok, _podajGuidKwartalu(kw), _czyWedlugDatyStatusu(swd), _czyWedlugDatyWyslaniaPrzezJST(swd), stanNa);
                // Add appends the entry at the end, and the Sort below restores the order that
                // BinarySearch depends on.
                int index = _cache.Add(new RbPDP._cacheListObject(rok, kw, sw, sk, dt));
                RbPDP._cacheListObject rpObj = (RbPDP._cacheListObject)_cache[index];
                // Keying the result on jst_ConstID lets PodajWartoscPola use Rows.Find. Setting
                // the key throws if the query returned the same unit twice.
                rpObj.dt.PrimaryKey = new DataColumn[] { rpObj.dt.Columns[NameFactory.sb_Sprawozdanie.jst_ConstID] };
                _cache.Sort(co);
            }
        }

        /// <summary>
        /// Runs one fixed query, with hard-coded row type, quarter, year and date, against the W
        /// column and returns the table directly, without using the cache.
        /// </summary>
        public static DataTable TestTmp()
        {
            DBRbPDP dbTest = new DBRbPDP();
            Guid g1 = new Guid("8559253a-9df5-4961-95b3-c3b18fc522ff"); //środki uzyskane od innych jednostek samorządu terytorialnego
            Guid g2 = new Guid("24be6fd3-1217-4adb-a921-f95b2465b7fc"); //kwartał IV
            DateTime dt = new DateTime(2009, 4, 23);
            return dbTest.PodajListeWartosciPola("rbpdp_W", g1, 2004, g2, false, true, dt);
        }

        /// <summary>
        /// Assumes quarter IV and discards the report identifier it finds.
        /// </summary>
        public static object PodajWartoscPola(Guid jstConstId, int rok, SymbolWierszaRbPDP sw, SymbolKolumnyRbPDP sk)
        {
            Guid tmpID = Guid.Empty;
            KwartalRbPDP kw = KwartalRbPDP.IV;
            return PodajWartoscPola(jstConstId, rok, kw, sw, sk, ref tmpID);
        }

        public static object PodajWartoscPola(Guid jstConstId, int rok, SymbolWierszaRbPDP sw, SymbolKolumnyRbPDP sk, ref Guid sprID)
        {
            // Assumes quarter IV and passes the report identifier back through sprID.
            KwartalRbPDP kw = KwartalRbPDP.IV;
            return PodajWartoscPola(jstConstId, rok, kw, sw, sk, ref sprID);
        }

        public static object PodajWartoscPola(Guid jstConstId, int rok, KwartalRbPDP kw, SymbolWierszaRbPDP sw, SymbolKolumnyRbPDP sk, ref Guid sprID)
        {
            // Uses today's date as the "state as of" date. It only matters when the cache does not
            // yet hold the key.
            int aktualnyRok = DateTime.Today.Year;
            int aktualnyMiesiac = DateTime.Today.Month;
            int aktualnyDzien = DateTime.Today.Day;

            return PodajWartoscPola(jstConstId, rok, kw, aktualnyRok, aktualnyMiesiac, aktualnyDzien, sw, sk, ref sprID);
        }

        public static object PodajWartoscPola(Guid jstConstId, int rok, KwartalRbPDP kw, int stanNaRok, int stanNaMiesiac, int stanNaDzien, SymbolWierszaRbPDP sw, SymbolKolumnyRbPDP sk, ref Guid sprID)
        {
            // Defaults to the date the unit sent the report as the state criterion.
            return PodajWartoscPola(jstConstId, rok, kw, StanWedlug.DATY_WYSLANIA_PRZEZ_JST, stanNaRok, stanNaMiesiac, stanNaDzien, sw, sk, ref sprID);
        }

        /// <summary>
        /// Returns the value of one field for one unit. It makes sure a cache entry exists, finds
        /// it again by binary search, then finds the unit's row by primary key. Column 2 of that
        /// row, taken by position, is the value. It returns null when the unit is missing, and in
        /// that case sprID is left unchanged.
        /// </summary>
        public static object PodajWartoscPola(Guid jstConstId, int rok, KwartalRbPDP kw, StanWedlug swd, int stanNaRok, int stanNaMiesiac, int stanNaDzien, SymbolWierszaRbPDP sw, SymbolKolumnyRbPDP sk, ref Guid sprID)
        {
            _cacheListObject co = new RbPDP._cacheListObject(rok, kw, sw, sk);

            if (_cache == null)
                _cache = new System.Collections.ArrayList(); ;

            if (_cache.BinarySearch(co, co) < 0)
            {
                // The date is built only when a new entry is needed, so an invalid day or month
                // throws only then.
                StworzCacheDlaPola(rok, kw, sw, sk, swd, new DateTime(stanNaRok, stanNaMiesiac, stanNaDzien));
            }
            // After StworzCacheDlaPola has run, this search finds the entry it just inserted.
            int index = _cache.BinarySearch(co, co);
            DataRow r = ((_cacheListObject)_cache[index]).dt.Rows.Find(jstConstId);
            if (r != null)
            {
                // A non-Guid spr_ID, such as DBNull, gives Guid.Empty.
                if (r["spr_ID"] is Guid)
                    sprID = (Guid)r["spr_ID"];
                else
                    sprID = Guid.Empty;

                return r[2];
            }

            return null;
        }


        #endregion

        /// <summary>
        /// One cache entry: the four key fields plus the cached DataTable. The same class is the
        /// IComparer that orders the cache list.
        /// </summary>
        class _cacheListObject : System.Collections.IComparer
        {
            private int _rok = 2008;
            private KwartalRbPDP _kwartal = KwartalRbPDP.IV;
            private SymbolWierszaRbPDP _sw = SymbolWierszaRbPDP.A1;
            private SymbolKolumnyRbPDP _sk = SymbolKolumnyRbPDP.WYK;
            /// <summary>
            /// Holds the query result. It is null in probe objects that are used only as search
            /// keys.
            /// </summary>
            private DataTable _dt = null;

            #region Public Properties
            public int rok
            {
                get { return _rok; }
                set { _rok = value; }
            }

            public KwartalRbPDP kwartal
            {
                get { return _kwartal; }
                set { _kwartal = value; }
            }

            public SymbolWierszaRbPDP sw
            {
                get { return _sw; }
                set { _sw = value; }
            }

            public SymbolKolumnyRbPDP sk
            {
                get { return _sk; }
                set { _sk = value; }
            }

            public DataTable dt
            {
                get { return _dt; }
                set { _dt = value; }
            }
            #endregion
            #region Constructors
            /// <summary>
            /// Fills in quarter IV when no quarter is given.
            /// </summary>
            public _cacheListObject(int rok, SymbolWierszaRbPDP sw, SymbolKolumnyRbPDP sk)
                : this(rok, KwartalRbPDP.IV, sw, sk, null)
            {
            }

            public _cacheListObject(int rok, KwartalRbPDP kw, SymbolWierszaRbPDP sw, SymbolKolumnyRbPDP sk)
                : this(rok, kw, sw, sk, null)
            {
            }

            /// <summary>
            /// The dt argument is stored as given. Key-only entries pass null.
            /// </summary>
            public _cacheListObject(int rok, KwartalRbPDP kw, SymbolWierszaRbPDP sw, SymbolKolumnyRbPDP sk, DataTable dt)
            {
                _rok = rok;
                _kwartal = kw;
                _sw = sw;
                _sk = sk;
                _dt = dt;
            }
            #endregion

            #region IComparer Members

            /// <summary>
            /// Orders entries by year, then row symbol, then column symbol, then quarter. The table
            /// is ignored, so two entries with the same four fields compare as 0. For example, any
            /// entry for 2008 sorts before any entry for 2009, whatever its other fields. Arguments
            /// that are not entries throw ArgumentException.
            /// </summary>
            public int Compare(object x, object y)
            {
                if ((!(x is _cacheListObject)) || (!(y is _cacheListObject)))
                    throw new ArgumentException("object is not a _cacheListObject");

                if (((_cacheListObject)x)._rok > ((_cacheListObject)y)._rok)
                    return 1;
                if (((_cacheListObject)x)._rok < ((_cacheListObject)y)._rok)
                    return -1;

                if (((_cacheListObject)x)._sw > ((_cacheListObject)y)._sw)
                    return 1;
                if (((_cacheListObject)x)._sw < ((_cacheListObject)y)._sw)
                    return -1;

                if (((_cacheListObject)x)._sk > ((_cacheListObject)y)._sk)
                    return 1;
                if (((_cacheListObject)x)._sk < ((_cacheListObject)y)._sk)
                    return -1;

                if (((_cacheListObject)x)._kwartal > ((_cacheListObject)y)._kwartal)
                    return 1;
                if (((_cacheListObject)x)._kwartal < ((_cacheListObject)y)._kwartal)
                    return -1;

                return 0;
            }

            #endregion
        }
    }
}
