/*
 * Copies an Excel workbook into the Rb-Z report, keeps the list of unit REGONs and its "1", "1.1",
 * "1.2"… numbering, fills new reports, prepares the validator and zeroes the report. It also tells
 * the aggregation code which columns key, group and sum each detail table. Every method works on
 * the detail tables in DetailDataSourceList, chosen by position: 0 rbztd, 1 rbzpg, 2 rbzpw, 3
 * rbzkz, 4 rbzkp, 5 rbzzu, 6 rbzod, 7 rbzdu, 8 rbzzk, 9 rbzjo, plus the credit-and-loan table
 * named by DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI. The REGON methods also share listRegonow_11_12.
 * Bulk writes run with the RowChanged handlers detached, and PodepnijZdarzeniaTabel attaches them
 * again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Model.Administracja;
using Model.Common;
using Model.Sprawozdania.Walidator;
using Model.Writers.Factories;
using TXTextControl.DocumentServer.OCR.LineRecognition;
using DBWrapper;
using DBWrapper.Administracja;
using DBWrapper.Sprawozdania;
using ClearLogic2Class;
using System.Data.Common;
using Model.Sprawozdania;
using Model.Exceptions;
using Model.Exceptions.Sprawozdania;
using Model.Writers;
using PDFSignDll;
using Model.Writers.Zalaczniki;
using Model.Common.GeneratorFinansowy;
using Model.Sprawozdania.Rb40sl;
using System.Linq;

#pragma warning disable 162

namespace Model.Sprawozdania
{
    /// <summary>
    /// Klasa reprezentująca sprawozdanie RbZ
    /// </summary>
    public partial class RbZ : SprawozdanieJOP
    {
        #region Metody

        /// <summary>
        /// Importuje dane z pliku Excela.
        /// </summary>
        /// <param name="path">Pełna ścieżka z nazwą pliku.</param>
        public void ImportujZExcela(string path)
        {
            // A report whose status makes the document read-only gets only an error dialog, and
            // none of its tables are touched.
            if (DokumentReadOnly)
            {
                string errorMessage = "Status sprawozdania nie pozwala zaimportowac danych z pliku" ;
                onDomainDialog(errorMessage, DomainDialog.MessageType.error);
                return;
            }

            // The JOP symbol code is passed to the importer, which uses it to read every sheet.
            string symbolJOP = Model.Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)this.SymbolJOPID).Kod.ToString();
            // The period's dictionary code is converted to a short, so it must hold a number that
            // fits in a short; this value is passed to the importer as the month.
            short miesiac = Convert.ToInt16(Model.Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)this.Okres.OkresSpr).Kod);
            // The importer gets the report type, file path, month, year and the unit's REGON.
            ImporterXLS importerExcela = new ImporterXLS((Guid)TypSpr, path, miesiac, (int)this.Okres.Rok, this.Jednostka.Regon);

            // When the importer reports failure the method stops before any table is changed.
            if (!importerExcela.ImportujWszystko(symbolJOP))
                return;
      
            DataView dvImportowanyPlik;
            DataRowView rvImportowaneDane;
            DataView dvDetailDataTable;                        

            //Rb-Z.E
            dvImportowanyPlik = importerExcela.Zaimportowane["RBZE"];
            // Each sheet needs at least one row, and only its first row is read. When a sheet is
            // empty the method returns at once: sheets already copied keep their new values and no
            // completion message is shown.
            if (dvImportowanyPlik.Count == 0)
                return;
            rvImportowaneDane = dvImportowanyPlik[0];

            // Rb-Z.E values go to table 0 (rbztd), whose rows are found by their symbol.
            dvDetailDataTable = new DataView(this.DetailDataSourceList[0].DetailDataTable);
            // DataView.Find needs a sort on the searched column, so the view is sorted by row
            // symbol before any lookup.
            dvDetailDataTable.Sort = NameFactory.ad_SprawozdanieWiersz.Symbol;

            // Maps a row symbol in the report to the prefix of its column names in the imported
            // sheet, e.g. row "E1.1" reads columns beginning with "E11".
            Dictionary<string, string> conv = new Dictionary<string, string>();
            conv.Add("E1.1", "E11");
            conv.Add("E1.2", "E12");
            conv.Add("E2.1", "E21");
            conv.Add("E2.2", "E22");
            conv.Add("E3", "E30");
            conv.Add("E4.1", "E41");
            conv.Add("E4.2", "E42");

            foreach (KeyValuePair<string, string> key in conv)
            {
                // Find returns -1 when no row has this symbol, and indexing the view with -1
                // throws, so every mapped symbol must exist in the table.
                DataRowView drvWiersz = dvDetailDataTable[dvDetailDataTable.Find(key.Key)];
                drvWiersz.BeginEdit();

                string kluczKey = key.Value;
                // Column suffixes start at 5 and go up by one for each target field. Padding is a
                // "0" while the counter is one digit and none after that, so names stay five
                // characters: for prefix E11, KG1..KBC read E1105..E1109 and KBK..ZPZ read
                // E1110..E1117.
                int j = 5;
                drvWiersz[NameFactory.sb_RbZtd.KG1] = rvImportowaneDane[string.Format("{0}0{1}", kluczKey, j++)];
                drvWiersz[NameFactory.sb_RbZtd.KG2] = rvImportowaneDane[string.Format("{0}0{1}", kluczKey, j++)];
                drvWiersz[NameFactory.sb_RbZtd.KG3] = rvImportowaneDane[string.Format("{0}0{1}", kluczKey, j++)];
                drvWiersz[NameFactory.sb_RbZtd.KG4] = rvImportowaneDane[string.Format("{0}0{1}", kluczKey, j++)];
                drvWiersz[NameFactory.sb_RbZtd.KBC] = rvImportowaneDane[string.Format("{0}0{1}", kluczKey, j++)];
                drvWiersz[NameFactory.sb_RbZtd.KBK] = rvImportowaneDane[string.Format("{0}{1}", kluczKey, j++)];
                drvWiersz[NameFactory.sb_RbZtd.KIF] = rvImportowaneDane[string.Format("{0}{1}", kluczKey, j++)];
                drvWiersz[NameFactory.sb_RbZtd.KPN] = rvImportowaneDane[string.Format("{0}{1}", kluczKey, j++)];
                drvWiersz[NameFactory.sb_RbZtd.KGD] = rvImportowaneDane[string.Format("{0}{1}", kluczKey, j++)];
                drvWiersz[NameFactory.sb_RbZtd.KIN] = rvImportowaneDane[string.Format("{0}{1}", kluczKey, j++)];
                drvWiersz[NameFactory.sb_RbZtd.ZO] = rvImportowaneDane[string.Format("{0}{1}", kluczKey, j++)];
                drvWiersz[NameFactory.sb_RbZtd.ZSE] = rvImportowaneDane[string.Format("{0}{1}", kluczKey, j++)];
                drvWiersz[NameFactory.sb_RbZtd.ZPZ] = rvImportowaneDane[string.Format("{0}{1}", kluczKey, j++)];

                drvWiersz.EndEdit();
            }

            //Rb-Z.F
            dvImportowanyPlik = importerExcela.Zaimportowane["RBZF"];
            if (dvImportowanyPlik.Count == 0)
                return;
            rvImportowaneDane = dvImportowanyPlik[0];

            // Rb-Z.F values go to table 1 (rbzpg), again looked up by row symbol.
            dvDetailDataTable = new DataView(this.DetailDataSourceList[1].DetailDataTable);
            dvDetailDataTable.Sort = NameFactory.ad_SprawozdanieWiersz.Symbol;

            // Here the report symbols and the sheet prefixes are the same, F1 to F3.
            conv = new Dictionary<string, string>();
            conv.Add("F1", "F1");
            conv.Add("F2", "F2");
            conv.Add("F3", "F3");

            foreach (KeyValuePair<string, string> key in conv)
            {
                DataRowView drvWiersz = dvDetailDataTable[dvDetailDataTable.Find(key.Key)];
                drvWiersz.BeginEdit();

                string kluczKey = key.Value;
                // The counter starts at 4 with a "00" pad, so for F1 the fields G1, G2, G3, G4 and
                // PP read F1004 to F1008.
                int j = 4;
                drvWiersz[NameFactory.sb_RbZpg.G1] = rvImportowaneDane[string.Format("{0}00{1}", kluczKey, j++)];
                drvWiersz[NameFactory.sb_RbZpg.G2] = rvImportowaneDane[string.Format("{0}00{1}", kluczKey, j++)];
                drvWiersz[NameFactory.sb_RbZpg.G3] = rvImportowaneDane[string.Format("{0}00{1}", kluczKey, j++)];
                drvWiersz[NameFactory.sb_RbZpg.G4] = rvImportowaneDane[string.Format("{0}00{1}", kluczKey, j++)];
                drvWiersz[NameFactory.sb_RbZpg.PP] = rvImportowaneDane[string.Format("{0}00{1}", kluczKey, j++)];

                drvWiersz.EndEdit();
            }

            //Rb-Z.C
            dvImportowanyPlik = importerExcela.Zaimportowane["RBZC"];
            if (dvImportowanyPlik.Count == 0)
                return;
            rvImportowaneDane = dvImportowanyPlik[0];

            // The first part of Rb-Z.C goes to table 4 (rbzkp), rows "1" and "2".
            dvDetailDataTable = new DataView(this.DetailDataSourceList[4].DetailDataTable);
            dvDetailDataTable.Sort = NameFactory.ad_SprawozdanieWiersz.Symbol;

            // Row "1" takes sheet columns C1001 to C1004, and row "2" fills only IZO and IZD from
            // C1005 and C1006.
            DataRowView rvWiersz = dvDetailDataTable[dvDetailDataTable.Find("1")];
            rvWiersz.BeginEdit();
            rvWiersz[NameFactory.sb_RbZkp.BPO] = rvImportowaneDane["C1001"];
            rvWiersz[NameFactory.sb_RbZkp.BPD] = rvImportowaneDane["C1002"];
            rvWiersz[NameFactory.sb_RbZkp.IZO] = rvImportowaneDane["C1003"];
            rvWiersz[NameFactory.sb_RbZkp.IZD] = rvImportowaneDane["C1004"];
            rvWiersz.EndEdit();

            rvWiersz = dvDetailDataTable[dvDetailDataTable.Find("2")];
            rvWiersz.BeginEdit();
            rvWiersz[NameFactory.sb_RbZkp.IZO] = rvImportowaneDane["C1005"];
            rvWiersz[NameFactory.sb_RbZkp.IZD] = rvImportowaneDane["C1006"];
            rvWiersz.EndEdit();

            // The second part of Rb-Z.C goes to table 7 (rbzdu), which is read from the same sheet
            // row.
            dvDetailDataTable = new DataView(this.DetailDataSourceList[7].DetailDataTable);
            dvDetailDataTable.Sort = NameFactory.ad_SprawozdanieWiersz.Symbol;

            // The row is found by a null symbol, so this table is expected to hold a row whose
            // Symbol is DBNull; it takes C2001 and C2002.
            rvWiersz = dvDetailDataTable[dvDetailDataTable.Find(DBNull.Value)];
            rvWiersz.BeginEdit();
            rvWiersz[NameFactory.sb_RbZdu.P] = rvImportowaneDane["C2001"];
            rvWiersz[NameFactory.sb_RbZdu.W] = rvImportowaneDane["C2002"];
            rvWiersz.EndEdit();

            // The third part of Rb-Z.C fills the credit-and-loan table, rows "1" to "6".
            dvDetailDataTable = new DataView(this.DetailDataSourceList[DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI].DetailDataTable);
            dvDetailDataTable.Sort = NameFactory.ad_SprawozdanieWiersz.Symbol;

            // Row "n" reads columns with prefix "C3n".
            conv = new Dictionary<string, string>();
            conv.Add("1", "C31");
            conv.Add("2", "C32");
            conv.Add("3", "C33");
            conv.Add("4", "C34");
            conv.Add("5", "C35");
            conv.Add("6", "C36");

            foreach (KeyValuePair<string, string> key in conv)
            {
                DataRowView drvWiersz = dvDetailDataTable[dvDetailDataTable.Find(key.Key)];
                drvWiersz.BeginEdit();

                string kluczKey = key.Value;
                // The counter starts at 3 with a "0" pad, so row "1" reads C3103 (BK) to C3108
                // (WZ).
                int j = 3;
                drvWiersz[NameFactory.sb_RbZtk.BK] = rvImportowaneDane[string.Format("{0}0{1}", kluczKey, j++)];
                drvWiersz[NameFactory.sb_RbZtk.INF] = rvImportowaneDane[string.Format("{0}0{1}", kluczKey, j++)];
                drvWiersz[NameFactory.sb_RbZtk.IP] = rvImportowaneDane[string.Format("{0}0{1}", kluczKey, j++)];
                drvWiersz[NameFactory.sb_RbZtk.PN] = rvImportowaneDane[string.Format("{0}0{1}", kluczKey, j++)];
                drvWiersz[NameFactory.sb_RbZtk.PW] = rvImportowaneDane[string.Format("{0}0{1}", kluczKey, j++)];
                drvWiersz[NameFactory.sb_RbZtk.WZ] = rvImportowaneDane[string.Format("{0}0{1}", kluczKey, j++)];

                drvWiersz.EndEdit();
            }

            //Rb-Z.D
            dvImportowanyPlik = importerExcela.Zaimportowane["RBZD"];
            if (dvImportowanyPlik.Count == 0)
                return;
            rvImportowaneDane = dvImportowanyPlik[0];

            // Rb-Z.D goes to table 8 (rbzzk): row "A" takes D0001 and row "B" takes D0002, each
            // into field O.
            dvDetailDataTable = new DataView(this.DetailDataSourceList[8].DetailDataTable);
            dvDetailDataTable.Sort = NameFactory.ad_SprawozdanieWiersz.Symbol;

            rvWiersz = dvDetailDataTable[dvDetailDataTable.Find("A")];
            rvWiersz.BeginEdit();
            rvWiersz[NameFactory.sb_RbZzk.O] = rvImportowaneDane["D0001"];
            rvWiersz.EndEdit();

            rvWiersz = dvDetailDataTable[dvDetailDataTable.Find("B")];
            rvWiersz.BeginEdit();
            rvWiersz[NameFactory.sb_RbZzk.O] = rvImportowaneDane["D0002"];
            rvWiersz.EndEdit();

            //Rb-Z.O
            dvImportowanyPlik = importerExcela.Zaimportowane["RBZO"];
            if (dvImportowanyPlik.Count == 0)
                return;
            rvImportowaneDane = dvImportowanyPlik[0];

            // Rb-Z.O goes to table 6 (rbzod), into the row with a null symbol; ZN takes OK3 and ZW
            // takes OK4.
            dvDetailDataTable = new DataView(this.DetailDataSourceList[6].DetailDataTable);
            dvDetailDataTable.Sort = NameFactory.ad_SprawozdanieWiersz.Symbol;

            rvWiersz = dvDetailDataTable[dvDetailDataTable.Find(DBNull.Value)];
            rvWiersz.BeginEdit();
            rvWiersz[NameFactory.sb_RbZod.ZN] = rvImportowaneDane["OK3"];
            rvWiersz[NameFactory.sb_RbZod.ZW] = rvImportowaneDane["OK4"];
            rvWiersz.EndEdit();
            // Only reached when all five sheets had a first row and were copied.
            onDomainDialog("Import zakończony", DomainDialog.MessageType.information);
        }

        /// <summary>
        /// Always returns false for Rb-Z, overriding the base class answer.
        /// </summary>
        public override bool ZablokujTworzenieKorektOdGrudnia2013()
        {
            return false;
        }

        /// <summary>
        /// Doadaje tabelki do kreatorów.
        /// </summary>
        protected override void DodajKreatory(Guid typSpr)
        {
            // While the static flag Sprawozdanie.trwaUzupelnianieSprawozdan is set, no creators
            // are added; otherwise the base class adds them.
            if (Sprawozdanie.trwaUzupelnianieSprawozdan)
                return;

            base.DodajKreatory(typSpr);
        }

        /// <summary>
        /// Przenumerowuje pozycje zbioru Lp.w części za Jednostkę
        /// </summary>
        public void PrzenumerujLpwCzesciJednostki()
        {
            // Renumbers the rbzjo table (index 9) so its LP values run "1", "1.1", "1.2"… in their
            // current numeric order. A read-only report is left unchanged.
            if (ReadOnly)
                return;

            int i = 0;

            // The view reads table 9 without a filter or sort at this point.
            DataView dataViewOr = new DataView(DetailDataSourceList[9].DetailDataTable);

            // A blank LP is set to "9.999". KluczLp turns that into the key (9, 999), which sorts
            // after any "1.x" entry, so blank rows end up last.
            foreach (DataRowView drv in dataViewOr)
            {
                if (drv[NameFactory.sb_RbZjo.LP].ToString() == string.Empty)
                    drv[NameFactory.sb_RbZjo.LP] = "9.999";
            }

            // The rows are ordered by the numeric parts of LP, so the current order is kept.
            dataViewOr.Sort = NameFactory.sb_RbZjo.LP;

            // Sorts numerically on the first and second dot-separated parts. For example "1.10"
            // gives (1, 10) and so follows "1.9", where a text sort would put it before "1.2".
            // LINQ OrderBy reads the whole view before the loop starts, so the LP changes made
            // inside the loop do not reorder it.
            foreach (DataRowView drv in dataViewOr.Cast<DataRowView>()
                .OrderBy(r => KluczLp(r[NameFactory.sb_RbZjo.LP], 0))
                .ThenBy(r => KluczLp(r[NameFactory.sb_RbZjo.LP], 1)))
            {
                // The first row gets "1" and each later row gets "1." followed by its position:
                // the second gets "1.1", the third "1.2".
                string nr = "1";
                if (i >= 1)
                    nr = "1." + i;

                // A value is written only when it differs, so rows that already have the right
                // number are not changed and do not raise RowChanged.
                if (drv[NameFactory.sb_RbZjo.LP].ToString() != nr)
                    drv[NameFactory.sb_RbZjo.LP] = nr;

                i++;
            }
        }

        /// <summary>
        /// Returns the integer in dot-separated part czesc of an LP value, or -1 when that part is
        /// missing or not a number. For example "1" gives 1 for part 0 and -1 for part 1, so "1"
        /// sorts before "1.1".
        /// </summary>
        private static int KluczLp(object lp, int czesc)
        {
            // The value is read through ToString, so DBNull gives an empty string, which yields -1
            // for both parts.
            string[] czesci = lp.ToString().Split('.');
            int wartosc;
            return czesci.Length > czesc && int.TryParse(czesci[czesc], out wartosc) ? wartosc : -1;
        }

        /// <summary>
        /// Dodaje REGON do listy jednostek.
        /// </summary>
        /// <param name="regon">REGON.</param>
        public void DodajDoListyJednostekREGON(string regon)
        {
            // Does nothing unless ObslugaTabeliRegonowJednostek is true.
            if (!ObslugaTabeliRegonowJednostek)
                return;

            int i = 0;
            string lp;

            // Counts only rows that are not deleted, so rows removed earlier in the session do not
            // raise the next number.
            foreach (DataRow dr in DetailDataSourceList[9].DetailDataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                    i++;
            }

            lp = "1";

            // The new LP comes from the number of live rows: no rows gives "1", one gives "1.1",
            // two gives "1.2", three gives "1.3", and so on.
            if (i == 1)
                lp = "1.1";
            else if (i >= 2)
                lp = "1." + i;

            // REGONs stored as "1.1" or "1.2" go into listRegonow_11_12, without duplicate checks.
            if (lp == "1.1" || lp == "1.2")
            {
                listRegonow_11_12.Add(regon.Trim());
            }
            else
            {
                // From "1.3" on, a REGON already held in the list is not added again. For example,
                // after calls for A, B, C and then B, the rows are "1" A, "1.1" B, "1.2" C, and
                // the fourth call adds nothing.
                if (listRegonow_11_12.Contains(regon.Trim()))
                    return;
            }

            // The new row gets a fresh Guid, the computed LP and the REGON exactly as passed in;
            // only the list check uses the trimmed REGON.
            DataRow drNew = DetailDataSourceList[9].DetailDataTable.NewRow();
            drNew[NameFactory.sb_RbZjo.ID] = Guid.NewGuid();
            drNew[NameFactory.sb_RbZjo.LP] = lp;
            drNew[NameFactory.sb_RbZjo.REGON] = regon;

            DetailDataSourceList[9].DetailDataTable.Rows.Add(drNew);
        }

        /// <summary>
        /// Uzupelnia dane Sprawozdania
        /// </summary>
        /// <param name="stanNa">Data stanu słownika, dla którego będzie wykonywny import</param>
        /// <param name="jst_ID">Id Jednostki "parenta" dla której tworzone jest przedmiotowe sprawozdanie</param>
        /// <param name="drJednostka">Rekord DataRow z danymi "jednostki" (reprezentowany przez obekt Jednostka)</param>
        /// <param name="sp">Parametry służące do określania jednego z "wyliczanych" </param>
        /// <param name="force">Parametry służące do określania jednego z "wyliczanych" </param>      
        protected override void UzupelnijDaneSprawozdania(DateTime stanNa, Guid jst_ID, DataRow drJednostka, SprawozdanieParameters sp, bool force = false)
        {
            // The unit's subtype becomes the JOP symbol only when it is set and its dictionary
            // entry belongs to the meta-dictionary of units with legal personality. Otherwise
            // SymbolJOPID keeps its value.
            if (drJednostka["jst_Podtyp_slo_ID"] != DBNull.Value && SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)drJednostka["jst_Podtyp_slo_ID"]).MetaSlownik == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGiudDlaMetaslownika(SlownikHelper.Kod.jednostkiZOsobowosciaPrawna))
            {
                this.SymbolJOPID = drJednostka["jst_Podtyp_slo_ID"];
            }

            // The base class fills the report first; only after that is the stored report fetched
            // and possibly given REGON rows.
            base.UzupelnijDaneSprawozdania(stanNa, jst_ID, drJednostka, sp, force);

            // The report with this ID is fetched again as a separate Sprawozdanie object, with the
            // Podaj action. The REGON rows below are added to that object, while the emptiness
            // check reads table 9 of the current instance.
            Sprawozdanie sprawozdanieRbZ = Sprawozdanie._dzialajNaSprawozdaniu(stanNa, this.ID, (Guid)sp.TypSprawozdania_slo_ID, Sprawozdanie.rodzajAkcji.Podaj);
            // REGON rows are added only when this instance's unit list is empty, the fetched
            // report is not a JO report and it has a unit.
            if (DetailDataSourceList[9].DetailDataTable.Rows.Count == 0 && !sprawozdanieRbZ.CzySprawozdanieJo && sprawozdanieRbZ.Jednostka != null)
            {
                ((RbZ)sprawozdanieRbZ).DodajDoListyJednostekREGON(sprawozdanieRbZ.Jednostka.Regon);
                // When the fetched report has no JOP symbol, the same REGON is added a second
                // time. With an empty list the first call stores it as "1" and this call as "1.1".
                if (((RbZ)sprawozdanieRbZ).SymbolJOPID == DBNull.Value)
                {
                    ((RbZ)sprawozdanieRbZ).DodajDoListyJednostekREGON(sprawozdanieRbZ.Jednostka.Regon);
                }

                // The helper for this report sets the confirmation before the save.
                AbstractSprawozdanieHelper sprHelper = SubSystemFactory.Concrete.MakeSprawozdanieHelper(sprawozdanieRbZ);
                sprHelper.UstawPotwierdzenie();
                // The report is saved with weak validation, which is switched off again right
                // after the save.
                sprawozdanieRbZ.WeakValidation = true;
                sprawozdanieRbZ.ZapiszDane();
                sprawozdanieRbZ.WeakValidation = false;
            }
        }

        /// <summary>
        /// Empties the list of REGONs held at "1.1" and "1.2" that DodajDoListyJednostekREGON uses
        /// to skip repeats.
        /// </summary>
        public void WyczyscListeRegonow()
        {
            this.listRegonow_11_12.Clear();
        }

        #region Weryfikacja

        /// <summary>
        /// Zdarzenie przed pierwsza weryfikacja.
        /// </summary>
        public override void Weryfikator_PrzedPierwszaWeryfikacja(object sender, EventArgs e)
        {
            //Rb-27s
            object rB27sId = PodajIDSprawozdania((Guid)JstConstId, "Rb-27s", Okres, Jednostkowe);
            //Rb-28s
            object rB28sId = PodajIDSprawozdania((Guid)JstConstId, "Rb-28s", Okres, Jednostkowe);
            //Rb-NDS
            object rBNDSId = PodajIDSprawozdania((Guid)JstConstId, "Rb-NDS", Okres);
            //RB-UZ
            object rBUZId = this.PodajIDSprawozdaniaTypuJOP((Guid)JstConstId, "Rb-UZ", Okres, this.SymbolJOPID, Jednostkowe);

            // The validator gets the organisational units for this unit on the report date, under
            // the table name "JOdlaJSTiRIO".
            Jednostka jed = new Jednostka(this.Jednostka.ID);
            JednostkaOrganizacyjna jOrganizacyjna = new JednostkaOrganizacyjna();
            // Tables registered here can be used by validation rules under the given names.
            _weryfikator.RejestrujTabele(jOrganizacyjna.PobierzJOdlaRIOiJST(jed.ID, DataSprawozdania), "JOdlaJSTiRIO");

            // Each related report (Rb-27s, Rb-28s, Rb-NDS and Rb-UZ for the same unit and period)
            // is loaded only when its ID lookup returned a Guid. All of its detail tables are then
            // registered under their own table names. Rb-NDS is looked up without the Jednostkowe
            // argument, and Rb-UZ by this report's JOP symbol.
            if (rB27sId is Guid)
            {
                Rb27s rb27s = new Rb27s((Guid) rB27sId);
                foreach (DetailDataSource detailDataSource in rb27s.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(detailDataSource.DetailDataTable,
                        detailDataSource.DetailDataTable.TableName);
                }
            }
            if (rB28sId is Guid)
            {
                Rb28s rb28s = new Rb28s((Guid)rB28sId);
                foreach (DetailDataSource detailDataSource in rb28s.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(detailDataSource.DetailDataTable,
                        detailDataSource.DetailDataTable.TableName);
                }
            }

            if (rBNDSId is Guid)
            {
                RbNDS rbNDS = new RbNDS((Guid)rBNDSId);
                foreach (DetailDataSource detailDataSource in rbNDS.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(detailDataSource.DetailDataTable,
                        detailDataSource.DetailDataTable.TableName);
                }
            }

            if (rBUZId is Guid)
            {
                RbUZ rbUZ = new RbUZ((Guid)rBUZId);
                foreach (DetailDataSource detailDataSource in rbUZ.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(detailDataSource.DetailDataTable,
                        detailDataSource.DetailDataTable.TableName);
                }
            }                        

            // The control data record is found for the unit by year and by the period's dictionary
            // code.
            DBDanaKontrolna dDaneKontr = new DBDanaKontrolna();
            object symbolOkresSpr = Model.Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)Okres.OkresSpr).Kod;
            object danaKontrolnaGuid = dDaneKontr.PodajGuidDanejKontrolnejDlaJSTWgOkresu((Guid)JstConstId,
                Convert.ToInt32(Okres.Rok), Convert.ToString(symbolOkresSpr));

            // When a control record exists, its item table is registered under its own name;
            // otherwise nothing is added.
            if (danaKontrolnaGuid is Guid)
            {
                DanaKontrolna danaKontrolna = new DanaKontrolna((Guid)danaKontrolnaGuid);
                _weryfikator.RejestrujTabele(danaKontrolna.PozycjeDataTable,
                    danaKontrolna.PozycjeDataTable.TableName);
            }
        }
        #endregion

        /// <summary>
        /// Resets the report after the base reset. Fixed-row tables keep their rows with amounts
        /// set to 0, and the list tables 2, 3, 5 and 9 lose all their rows.
        /// </summary>
        public override void WyzerujDaneSprawozdania()
        {
            base.WyzerujDaneSprawozdania();
            // Row handlers are detached while tables 0 and 1 are zeroed, so setting each cell does
            // not run them.
            UsunZdarzeniaTabel();

            foreach (DataRow drJO in DetailDataSourceList[0].DetailDataTable.Rows)
            {
                drJO[NameFactory.sb_RbZtd.KBC] = 0;
                drJO[NameFactory.sb_RbZtd.KBK] = 0;
                drJO[NameFactory.sb_RbZtd.KFP] = 0;
                drJO[NameFactory.sb_RbZtd.KG1] = 0;
                drJO[NameFactory.sb_RbZtd.KG2] = 0;
                drJO[NameFactory.sb_RbZtd.KG3] = 0;
                drJO[NameFactory.sb_RbZtd.KO] = 0;
                drJO[NameFactory.sb_RbZtd.KSP] = 0;
                drJO[NameFactory.sb_RbZtd.Z] = 0;
                drJO[NameFactory.sb_RbZtd.ZIF] = 0;
                drJO[NameFactory.sb_RbZtd.ZIP] = 0;
                drJO[NameFactory.sb_RbZtd.ZO] = 0;

                drJO[NameFactory.sb_RbZtd.KG4] = 0;
                drJO[NameFactory.sb_RbZtd.KIF] = 0;
                drJO[NameFactory.sb_RbZtd.KPN] = 0;
                drJO[NameFactory.sb_RbZtd.KGD] = 0;
                drJO[NameFactory.sb_RbZtd.KIN] = 0;
        
                drJO[NameFactory.sb_RbZtd.ZSE] = 0;
                drJO[NameFactory.sb_RbZtd.ZPZ] = 0;
            }

            foreach (DataRow drJO in DetailDataSourceList[1].DetailDataTable.Rows)
            {
                drJO[NameFactory.sb_RbZpg.O] = 0;
                drJO[NameFactory.sb_RbZpg.FP] = 0;
                drJO[NameFactory.sb_RbZpg.G1] = 0;
                drJO[NameFactory.sb_RbZpg.SP] = 0;
                drJO[NameFactory.sb_RbZpg.G2] = 0;
                drJO[NameFactory.sb_RbZpg.G3] = 0;
                drJO[NameFactory.sb_RbZpg.G4] = 0;
                drJO[NameFactory.sb_RbZpg.PP] = 0;
            }

            // Handlers are attached again at this point, so the deletions and zeroing of tables 2
            // and later do raise RowChanged.
            PodepnijZdarzeniaTabel();

            // Rows are deleted from the last index down. Deleting an added row removes it from the
            // collection and shifts later indices, and going backwards keeps the remaining indices
            // valid.
            for (int i = DetailDataSourceList[2].DetailDataTable.Rows.Count - 1; i >= 0; i--)
                DetailDataSourceList[2].DetailDataTable.Rows[i].Delete();

            for (int i = DetailDataSourceList[3].DetailDataTable.Rows.Count - 1; i >= 0; i--)
                DetailDataSourceList[3].DetailDataTable.Rows[i].Delete();

            foreach (DataRow drJO in DetailDataSourceList[4].DetailDataTable.Rows)
            {
                drJO[NameFactory.sb_RbZkp.BPO] = 0;
                drJO[NameFactory.sb_RbZkp.BPD] = 0;
                drJO[NameFactory.sb_RbZkp.IZO] = 0;
                drJO[NameFactory.sb_RbZkp.IZD] = 0;
            }

            for (int i = DetailDataSourceList[5].DetailDataTable.Rows.Count - 1; i >= 0; i--)
                DetailDataSourceList[5].DetailDataTable.Rows[i].Delete();

            foreach (DataRow drJO in DetailDataSourceList[6].DetailDataTable.Rows)
            {
                drJO[NameFactory.sb_RbZod.ZO] = 0;
                drJO[NameFactory.sb_RbZod.ZN] = 0;
                drJO[NameFactory.sb_RbZod.ZW] = 0;
            }
          
            foreach (DataRow drJO in DetailDataSourceList[7].DetailDataTable.Rows)
            {
                drJO[NameFactory.sb_RbZdu.P] = 0;
                drJO[NameFactory.sb_RbZdu.W] = 0;
            }

            foreach (DataRow drJO in DetailDataSourceList[8].DetailDataTable.Rows)
            {
                drJO[NameFactory.sb_RbZzk.O] = 0;
            }

            // Clearing table 9 leaves no live rows, so the next REGON added gets LP "1".
            // listRegonow_11_12 is not cleared here.
            for (int i = DetailDataSourceList[9].DetailDataTable.Rows.Count - 1; i >= 0; i--)
                DetailDataSourceList[9].DetailDataTable.Rows[i].Delete();

            foreach (DataRow drJO in DetailDataSourceList[DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI].DetailDataTable.Rows)
            {
                drJO[NameFactory.sb_RbZtk.O] = 0;
                drJO[NameFactory.sb_RbZtk.BK] = 0;
                drJO[NameFactory.sb_RbZtk.INF] = 0;
                drJO[NameFactory.sb_RbZtk.IP] = 0;
                drJO[NameFactory.sb_RbZtk.PN] = 0;
                drJO[NameFactory.sb_RbZtk.PW] = 0;
                drJO[NameFactory.sb_RbZtk.WZ] = 0;
            }
        }

        /// <summary>
        /// Returns the columns that identify a row of the given table across reports: the row
        /// symbol for fixed-row tables, LP for the list tables 2, 3, 5 and 9. Any other index gives
        /// an empty list.
        /// </summary>
        protected override ArrayList PodajListeKolumnKluczaLogicznego(int tableIndex)
        {
            ArrayList arrKwAtKluczeLogiczne = new ArrayList();

            switch (tableIndex)
            {
                case 0: //rbztd
                    arrKwAtKluczeLogiczne.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                case 1: //rbzpg
                    arrKwAtKluczeLogiczne.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                case 2: //rbzpw         
                    arrKwAtKluczeLogiczne.Add(NameFactory.sb_RbZpw.LP);
                    break;
                case 3: //rbzkz    
                    arrKwAtKluczeLogiczne.Add(NameFactory.sb_RbZkz.LP);
                    break;
                case 4: //rbzkp    
                    arrKwAtKluczeLogiczne.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                case 5: //rbzzu          
                    arrKwAtKluczeLogiczne.Add(NameFactory.sb_RbZzu.LP);
                    break;
                case 6: //rbzod  
                    arrKwAtKluczeLogiczne.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                case 7: //rbzdu      
                    arrKwAtKluczeLogiczne.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                case 8: //rbzzk          
                    arrKwAtKluczeLogiczne.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                case 9: //rbzjo           
                    arrKwAtKluczeLogiczne.Add(NameFactory.sb_RbZjo.LP);
                    break;
                case 10: //sb_RbZtk        
                    arrKwAtKluczeLogiczne.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                default:
                    arrKwAtKluczeLogiczne = new ArrayList();
                    break;
            }

            return arrKwAtKluczeLogiczne;
        }

        /// <summary>
        /// Returns the columns that rows of each table are grouped by during aggregation. Fixed-row
        /// tables group by their row ID column, and list tables by their descriptive columns such
        /// as currency or instrument type.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnGrupowanych(int tableIndex)
        {
            ArrayList lista;

            // Index 9 (rbzjo) has no case, so like any unknown index it gets an empty list here
            // and in AgrPodajListeKolumnAgregowanych.
            switch (tableIndex)
            {
                case 0: //rbztd  
                    lista = new ArrayList(new[]
                    {
                        "rbztd_sw_ID"
                    });
                    break;
                case 1: //rbzpg  
                    lista = new ArrayList(new[]
                    {
                        "rbzpg_sw_ID"
                    });
                    break;
                case 2: //rbzpw  
                    lista = new ArrayList(new[]
                    {
                        "rbzpw_RodzajInstrumentu_slo_ID",
                        "rbzpw_Waluta_slo_ID",
                        "rbzpw_DE",
                        "rbzpw_DW"
                    });
                    break;
                case 3: //rbzkz  
                    lista = new ArrayList(new[]
                    {
                        "rbzkz_Waluta_slo_ID",
                        "rbzkz_OP",
                        "rbzkz_DZ",
                        "rbzkz_DS"
                    });
                    break;
                case 4: //rbzkp            
                    lista = new ArrayList(new[]
                    {
                        "rbzkp_sw_ID"
                    });
                    break;
                case 5: //rbzzu
                    lista = new ArrayList(new[]
                    {
                        "rbzzu_BDZ",
                        "rbzzu_BDP",
                        "rbzzu_BDK",
                        "rbzzu_BCzyUjeto_slo_ID",
                        "rbzzu_IDZ",
                        "rbzzu_IDP",
                        "rbzzu_IDK",
                        "rbzzu_ICzyUjeto_slo_ID"
                    });
                    break;
                case 6: //rbzod
                    lista = new ArrayList(new[]
                    {
                        "rbzod_sw_ID"
                    });
                    break;
                case 7: //rbzdu
                    lista = new ArrayList(new[]
                    {
                        "rbzdu_sw_ID"
                    });
                    break;
                case 8: //rbzzk  
                    lista = new ArrayList(new[]
                    {
                        "rbzzk_sw_ID"
                    });
                    break;
                case 10: //sb_RbZtk  
                    lista = new ArrayList(new[]
                    {
                        NameFactory.sb_RbZtk.sw_ID
                    });
                    break;
                default:
                    lista = new ArrayList();
                    break;
            }

            return lista;
        }

        /// <summary>
        /// Returns the amount columns that aggregation sums within each group from
        /// AgrPodajListeKolumnGrupowanych, for the same table indexes.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
        {
            ArrayList lista;

            switch (tableIndex)
            {
                // Table 0 lists more columns than the import fills, e.g. Z, KO and KFP, so amounts
                // entered by hand or carried over are aggregated too.
                case 0: //rbztd  
                    lista = new ArrayList(new[]
                    {
                        "rbztd_Z",
                        "rbztd_KO",
                        "rbztd_KFP", 
                        "rbztd_KG1",
                        "rbztd_KSP",
                        "rbztd_KG2",
                        "rbztd_KG3",
                        "rbztd_KG4",
                        "rbztd_KBC",
                        "rbztd_KBK",
                        "rbztd_KIF",
                        "rbztd_KPN",
                        "rbztd_KGD",
                        "rbztd_KIN",
                        "rbztd_ZO",
                        "rbztd_ZIP",
                        "rbztd_ZIF",
                        "rbztd_ZSE",
                        "rbztd_ZPZ"
                    });
                    break;
                case 1: //rbzpg  
                    lista = new ArrayList(new[]
                    {
                        "rbzpg_O",
                        "rbzpg_FP",
                        "rbzpg_G1",
                        "rbzpg_SP",
                        "rbzpg_G2",
                        "rbzpg_G3",
                        "rbzpg_G4",
                        "rbzpg_PP"
                    });
                    break;
                case 2: //rbzpw         
                    lista = new ArrayList(new[]
                    {
                        "rbzpw_WN"
                    });
                    break;
                case 3: //rbzkz      
                    lista = new ArrayList(new[]
                    {
                        "rbzkz_WN"
                    });
                    break;
                case 4: //rbzkp           
                    lista = new ArrayList(new[]
                    {
                        "rbzkp_BPO",
                        "rbzkp_BPD",
                        "rbzkp_IZO",
                        "rbzkp_IZD"
                    });
                    break;
                case 5: //rbzzu
                    lista = new ArrayList(new[]
                    {
                        "rbzzu_BWN",
                        "rbzzu_IWN"
                    });
                    break;
                case 6: //rbzod  
                    lista = new ArrayList(new[]
                    {
                        "rbzod_ZO",
                        "rbzod_ZN",
                        "rbzod_ZW"
                    });
                    break;
                case 7: //rbzdu      
                    lista = new ArrayList(new[]
                    {
                        "rbzdu_P",
                        "rbzdu_W"
                    });
                    break;
                case 8: //rbzzk          
                    lista = new ArrayList(new[]
                    {
                        "rbzzk_O"
                    });
                    break;
                case 10: //sb_RbZtk        
                    lista = new ArrayList(new[]
                    {
                        NameFactory.sb_RbZtk.O,
                        NameFactory.sb_RbZtk.BK,
                        NameFactory.sb_RbZtk.INF,
                        NameFactory.sb_RbZtk.IP,
                        NameFactory.sb_RbZtk.PN,
                        NameFactory.sb_RbZtk.PW,
                        NameFactory.sb_RbZtk.WZ
                    });
                    break;
                default:
                    lista = new ArrayList();
                    break;
            }

            return lista;
        }

        /// <summary>
        /// Attaches a RowChanged handler to each of the eleven detail tables. C# events add a new
        /// subscription on every call, so each call should follow UsunZdarzeniaTabel, as
        /// WyzerujDaneSprawozdania does.
        /// </summary>
        public override void PodepnijZdarzeniaTabel()
        {
            DetailDataSourceList[0].DetailDataTable.RowChanged += _detailDataTable0_RowChanged;
            DetailDataSourceList[1].DetailDataTable.RowChanged += _detailDataTable1_RowChanged;
            DetailDataSourceList[2].DetailDataTable.RowChanged += _detailDataTable2_RowChanged;
            DetailDataSourceList[3].DetailDataTable.RowChanged += _detailDataTable3_RowChanged;
            DetailDataSourceList[4].DetailDataTable.RowChanged += _detailDataTable4_RowChanged;
            DetailDataSourceList[5].DetailDataTable.RowChanged += _detailDataTable5_RowChanged;
            DetailDataSourceList[6].DetailDataTable.RowChanged += _detailDataTable6_RowChanged;
            DetailDataSourceList[7].DetailDataTable.RowChanged += _detailDataTable7_RowChanged;
            DetailDataSourceList[8].DetailDataTable.RowChanged += _detailDataTable8_RowChanged;
            DetailDataSourceList[9].DetailDataTable.RowChanged += _detailDataTable9_RowChanged;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI].DetailDataTable.RowChanged += _detailDataTable10_RowChanged;
        }

        #endregion
    }
}
