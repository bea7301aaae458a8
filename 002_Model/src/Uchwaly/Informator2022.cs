/*
 * Builds and fills a budget summary table for a planning document. Each row is one summary
 * position: incomes, expenses, deficit or surplus, revenues, outflows, the balance, and several
 * indicators. Each row holds a value before the change, the change itself, and the value after it.
 * InicjujPozycje decides which rows exist and appends them to the inherited InformatorTable in
 * display order. It works from a bit mask of document attachments and three flags. PrzeliczPozycje
 * then finds each row by its symbol, reads totals or filtered sums from the document's four
 * position collections, and derives the remaining rows arithmetically from Pozycja values computed
 * earlier in the same pass. The two methods share only the table and the symbol constants, so a
 * row must exist before it can be filled, and every derived block depends on the order of the
 * blocks above it.
 */
using Model.Diagnostyka;
using System;
using System.Linq;
using System.Data;

namespace Model.Uchwaly
{
    /// <summary>
    /// Overrides two hooks of InformatorAbstract and relies on inherited members it does not
    /// declare: InformatorTable, the KOLUMNA_ column names, Dokument, PodajFiltr and both
    /// ZaktualizujWiersz overloads.
    /// </summary>
    public class Informator2022 : InformatorAbstract
    {

        /// <summary>
        /// Each POZYCJA_SYMBOL_ constant is written to KOLUMNA_Symbol and later used to find the
        /// same row again. Its POZYCJA_NAZWA_ partner is the text written to KOLUMNA_Pozycja, and
        /// leading spaces in that text indent sub-positions. Symbols must stay unique within the
        /// table, because every lookup uses SingleOrDefault, which throws when two rows match.
        /// </summary>
        private const string POZYCJA_SYMBOL_D = "D";
        private const string POZYCJA_NAZWA_D = "[1] Dochody";
        private const string POZYCJA_SYMBOL_Db = "Db";
        private const string POZYCJA_NAZWA_Db = "  [1.1] Dochody bieżące (Db)";
        private const string POZYCJA_SYMBOL_Dscb = "Dscb";
        private const string POZYCJA_NAZWA_Dscb = "    [1.1.4] Dotacje i środki na cele bieżące";
        private const string POZYCJA_SYMBOL_Dscbr = "Dscbr";
        private const string POZYCJA_NAZWA_Dscbr = "    [9.1.1] Dotacje i środki na cele bieżące na realizację …";
        private const string POZYCJA_SYMBOL_Dm = "Dm";
        private const string POZYCJA_NAZWA_Dm = "  [2.1] Dochody majątkowe (Dm)";
        private const string POZYCJA_SYMBOL_Dsm = "Dsm";
        private const string POZYCJA_NAZWA_Dsm = "  [1.2.1] Dochody ze sprzedaży majątku (Dsm)";
        private const string POZYCJA_SYMBOL_W = "W";
        private const string POZYCJA_NAZWA_W = "[2] Wydatki";
        private const string POZYCJA_SYMBOL_Wb = "Wb";
        private const string POZYCJA_NAZWA_Wb = "  [2.1] Wydatki bieżące (Wb)";
        private const string POZYCJA_SYMBOL_Wbp = "Wbp";
        private const string POZYCJA_NAZWA_Wbp = "  [9.3.1] Wydatki bieżące na programy …";
        private const string POZYCJA_SYMBOL_Wod = "Wod";
        private const string POZYCJA_NAZWA_Wod = "  [2.1.3] Wydatki na obsługę długu";
        private const string POZYCJA_SYMBOL_Wsz = "Wsz";
        private const string POZYCJA_NAZWA_Wsz = "  [10.7.2.1.1] spłata zobowiązań […] w formie wydatku bieżącego";
        private const string POZYCJA_SYMBOL_Wm = "Wm";
        private const string POZYCJA_NAZWA_Wm = "  [2.2] Wydatki majątkowe (Wm)";
        private const string POZYCJA_SYMBOL_DN = "DN";
        private const string POZYCJA_NAZWA_DN = "[3] Deficyt/Nadwyżka budżetu";
        private const string POZYCJA_SYMBOL_DNdbwb = "DNdbwb";
        private const string POZYCJA_NAZWA_DNdbwb = "  Db - Wb";
        /// <summary>
        /// The constant's name and its string value differ in letter order. Both methods use this
        /// same constant, so the row that is added is still the row that is found.
        /// </summary>
        private const string POZYCJA_SYMBOL_DNdbuewbue = "DNdbeuwbue";
        private const string POZYCJA_NAZWA_DNdbeuwbue = "  Db_UE [9.1.1] - Wb_UE [9.3.1]";
        private const string POZYCJA_SYMBOL_DNdmwm = "DNdmwm";
        private const string POZYCJA_NAZWA_DNdmwm = "  Dm - Wm";
        private const string POZYCJA_SYMBOL_P = "P";
        private const string POZYCJA_NAZWA_P = "[4] Przychody";
        private const string POZYCJA_SYMBOL_Pndw = "Pndw";
        private const string POZYCJA_NAZWA_Pndw = "  [4.2] Środki z art. 217 ust. 2 pkt 5 i 8 (Ndw)";
        private const string POZYCJA_SYMBOL_Pws = "Pws";
        private const string POZYCJA_NAZWA_Pws = "  [4.3] Środki z art. 217 ust. 2 pkt 6 (Ws)";
        private const string POZYCJA_SYMBOL_Psp = "Psp";
        private const string POZYCJA_NAZWA_Psp = "  [4.4] Spłaty pożyczek - art. 217 ust. 2 pkt 7 (Sp)";
        private const string POZYCJA_SYMBOL_R = "R";
        private const string POZYCJA_NAZWA_R = "[5] Rozchody";
        private const string POZYCJA_SYMBOL_B = "B";
        private const string POZYCJA_NAZWA_B = "Bilansowanie budżetu";
        private const string POZYCJA_SYMBOL_Wsk = "Wsk";
        private const string POZYCJA_NAZWA_Wsk = "Wskaźniki";
        /// <summary>
        /// All three Art.242 variants and both Art.243 variants are added and computed together.
        /// Nothing in this class picks one of them by year.
        /// </summary>
        private const string POZYCJA_SYMBOL_Wsk242do2021 = "Wsk242do2021";
        private const string POZYCJA_NAZWA_Wsk242do2021 = "  [7.2] Art.242 [do 2021]: (Db-Wb)+(Ndw)+(Ws)";
        private const string POZYCJA_SYMBOL_Wsk242od2022do2025 = "Wsk242od2022do2025";
        private const string POZYCJA_NAZWA_Wsk242od2022do2025 = "  [7.2] Art.242 [od 2022 do 2025]: (Db-Wb)+(Ndw)+(Ws)+(Sp)";
        private const string POZYCJA_SYMBOL_Wsk242od2026 = "Wsk242od2026";
        private const string POZYCJA_NAZWA_Wsk242od2026 = "  [7.2] Art.242 [od 2026]: (Db-Wb)+(Ndw)+(Sp)";
        private const string POZYCJA_SYMBOL_Wsk243v2020 = "Wsk243v2020";
        private const string POZYCJA_NAZWA_Wsk243v2020 = "  [8.2_v2020] Art.243: wsk. jednoroczny - średnia trzyletnia";
        private const string POZYCJA_SYMBOL_Wsk243v2026 = "Wsk243v2026";
        private const string POZYCJA_NAZWA_Wsk243v2026 = "  [8.2_v2026] Art.243: wsk. jednoroczny - średnia siedmioletnia";

        /// <summary>
        /// These keys are passed to PodajFiltr to choose the subset of document positions that is
        /// summed for a sub-row. They have the same text as the matching POZYCJA_SYMBOL_ values but
        /// are separate constants, so changing a row symbol does not change the filter key.
        /// </summary>
        private const string FILTR_SYMBOL_Dm = "Dm";
        private const string FILTR_SYMBOL_Dscb = "Dscb";
        private const string FILTR_SYMBOL_Dscbr = "Dscbr";
        private const string FILTR_SYMBOL_Dsm = "Dsm";
        private const string FILTR_SYMBOL_Wbp = "Wbp";
        private const string FILTR_SYMBOL_Wod = "Wod";
        private const string FILTR_SYMBOL_Wsz = "Wsz";
        private const string FILTR_SYMBOL_Wm = "Wm";
        private const string FILTR_SYMBOL_Pndw = "Pndw";
        private const string FILTR_SYMBOL_Pws = "Pws";
        private const string FILTR_SYMBOL_Psp = "Psp";

        /// <summary>
        /// Only forwards the document to the base constructor; this class sets up no state of its
        /// own.
        /// </summary>
        public Informator2022(Dokument dokument) :base(dokument)
        {
        }

        /// <summary>
        /// Appends rows and never removes any, so calling it twice on the same table duplicates
        /// symbols, and the lookups in PrzeliczPozycje then throw. atrybut is tested bit by bit
        /// against the dictionary entries for Dochody, Wydatki, Przychody and Rozchody.
        /// infromatorRozszerzony adds the detail and indicator rows. czyZarzadzenieZmieniajceBudzet
        /// suppresses the P and R groups.
        /// </summary>
        protected override void InicjujPozycje(long atrybut, Administracja.SlownikHelper sh, bool jestKolumnaParagrafowWDochodach, bool infromatorRozszerzony, bool czyZarzadzenieZmieniajceBudzet)
        {
            // A section is included when atrybut shares at least one bit with the entry's
            // WartoscBitowa. For example, atrybut 0b0101 AND 0b0100 gives 0b0100, which is greater
            // than 0. The dictionary entry is fetched again for every test in this method.
            if ((atrybut & sh.PodajPozycjeSlownika(Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Dochody").WartoscBitowa) > 0)
            {
                DataRow dataRow = InformatorTable.NewRow();
                dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_D;
                dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_D;
                // KOLUMNA_Total mirrors infromatorRozszerzony, so the D row is flagged only when
                // detail rows follow it. W, P and R use the same pattern, while DN, B and Wsk are
                // always flagged true.
                dataRow[KOLUMNA_Total] = infromatorRozszerzony;
                InformatorTable.Rows.Add(dataRow);
                // Income detail rows exist only in extended mode. Without them, PrzeliczPozycje
                // finds no Db, Dscb, Dscbr, Dm or Dsm row and skips those blocks.
                if (infromatorRozszerzony)
                {
                    dataRow = InformatorTable.NewRow();
                    dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Db;
                    dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Db;
                    InformatorTable.Rows.Add(dataRow);

                    dataRow = InformatorTable.NewRow();
                    dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Dscb;
                    dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Dscb;
                    InformatorTable.Rows.Add(dataRow);

                    dataRow = InformatorTable.NewRow();
                    dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Dscbr;
                    dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Dscbr;
                    InformatorTable.Rows.Add(dataRow);

                    dataRow = InformatorTable.NewRow();
                    dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Dm;
                    dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Dm;
                    InformatorTable.Rows.Add(dataRow);

                    dataRow = InformatorTable.NewRow();
                    dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Dsm;
                    dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Dsm;
                    // Dsm is the only row given a value in column "X". That value is true exactly
                    // when jestKolumnaParagrafowWDochodach is false.
                    dataRow["X"] = !jestKolumnaParagrafowWDochodach;
                    InformatorTable.Rows.Add(dataRow);
                }
            }
            // Uses the same bit test as the income section, this time against the Wydatki entry.
            if ((atrybut & sh.PodajPozycjeSlownika(Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Wydatki").WartoscBitowa) > 0)
            {
                DataRow dataRow = InformatorTable.NewRow();
                dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_W;
                dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_W;
                dataRow[KOLUMNA_Total] = infromatorRozszerzony;
                InformatorTable.Rows.Add(dataRow);
                // Expense detail rows exist only in extended mode; W then becomes a flagged group
                // row above them.
                if (infromatorRozszerzony)
                {
                    dataRow = InformatorTable.NewRow();
                    dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wb;
                    dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wb;
                    InformatorTable.Rows.Add(dataRow);

                    dataRow = InformatorTable.NewRow();
                    dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wbp;
                    dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wbp;
                    InformatorTable.Rows.Add(dataRow);

                    dataRow = InformatorTable.NewRow();
                    dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wod;
                    dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wod;
                    InformatorTable.Rows.Add(dataRow);

                    dataRow = InformatorTable.NewRow();
                    dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wsz;
                    dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wsz;
                    InformatorTable.Rows.Add(dataRow);

                    dataRow = InformatorTable.NewRow();
                    dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wm;
                    dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wm;
                    InformatorTable.Rows.Add(dataRow);
                }
            }
            // DN appears when either the income or the expense bit is set. If only one is set, the
            // other side's Pozycja is never filled from the document. DN is then computed against
            // a freshly constructed Pozycja for that side.
            if ((atrybut & sh.PodajPozycjeSlownika(Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Dochody").WartoscBitowa) > 0
                || (atrybut & sh.PodajPozycjeSlownika(Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Wydatki").WartoscBitowa) > 0) {
                DataRow dataRow = InformatorTable.NewRow();
                dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_DN;
                dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_DN;
                // Unlike D and W, this group row is flagged in KOLUMNA_Total in both modes.
                dataRow[KOLUMNA_Total] = true;
                InformatorTable.Rows.Add(dataRow);
                if (infromatorRozszerzony)
                {
                    dataRow = InformatorTable.NewRow();
                    dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_DNdbwb;
                    dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_DNdbwb;
                    InformatorTable.Rows.Add(dataRow);

                    dataRow = InformatorTable.NewRow();
                    dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_DNdbuewbue;
                    dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_DNdbeuwbue;
                    InformatorTable.Rows.Add(dataRow);

                    dataRow = InformatorTable.NewRow();
                    dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_DNdmwm;
                    dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_DNdmwm;
                    InformatorTable.Rows.Add(dataRow);
                }
            }
            // The revenue section needs its bit and is left out entirely when
            // czyZarzadzenieZmieniajceBudzet is true, even if the bit is set.
            if ((atrybut & sh.PodajPozycjeSlownika(Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Przychody").WartoscBitowa) > 0 
                && !czyZarzadzenieZmieniajceBudzet) {
                DataRow dataRow = InformatorTable.NewRow();
                dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_P;
                dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_P;
                dataRow[KOLUMNA_Total] = infromatorRozszerzony;
                InformatorTable.Rows.Add(dataRow);
                // Pndw, Pws and Psp are created only in extended mode. They feed only the Art.242
                // indicator rows.
                if (infromatorRozszerzony)
                {
                    dataRow = InformatorTable.NewRow();
                    dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Pndw;
                    dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Pndw;
                    InformatorTable.Rows.Add(dataRow);

                    dataRow = InformatorTable.NewRow();
                    dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Pws;
                    dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Pws;
                    InformatorTable.Rows.Add(dataRow);

                    dataRow = InformatorTable.NewRow();
                    dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Psp;
                    dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Psp;
                    InformatorTable.Rows.Add(dataRow);
                }
            }
            // Outflows get a single row with no sub-rows in either mode, and the same
            // czyZarzadzenieZmieniajceBudzet suppression as revenues.
            if ((atrybut & sh.PodajPozycjeSlownika(Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Rozchody").WartoscBitowa) > 0 
                && !czyZarzadzenieZmieniajceBudzet) {
                DataRow dataRow = InformatorTable.NewRow();
                dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_R;
                dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_R;
                dataRow[KOLUMNA_Total] = infromatorRozszerzony;
                InformatorTable.Rows.Add(dataRow);
            }

            // B uses a wider condition than P and R. With the Przychody bit set and
            // czyZarzadzenieZmieniajceBudzet true, B is added while P and R are not, so the
            // balance uses their unfilled Pozycja objects. In extended mode, B appears even with
            // neither bit set.
            if ((atrybut & sh.PodajPozycjeSlownika(Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Przychody").WartoscBitowa) > 0
                || (atrybut & sh.PodajPozycjeSlownika(Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Rozchody").WartoscBitowa) > 0
                || ( infromatorRozszerzony && !czyZarzadzenieZmieniajceBudzet)) {
                DataRow dataRow = InformatorTable.NewRow();
                dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_B;
                dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_B;
                dataRow[KOLUMNA_Total] = true;
                InformatorTable.Rows.Add(dataRow);
            }

            // The indicator block depends only on infromatorRozszerzony, not on atrybut. If the
            // income or expense bits are unset, the indicators are computed from Pozycja objects
            // that were never filled from the document.
            if (infromatorRozszerzony)
            {
                // Wsk is a heading row. It is flagged as total, and PrzeliczPozycje never looks up
                // its symbol, so it carries no values.
                DataRow dataRow = InformatorTable.NewRow();
                dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wsk;
                dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wsk;
                dataRow[KOLUMNA_Total] = true;
                InformatorTable.Rows.Add(dataRow);

                dataRow = InformatorTable.NewRow();
                dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wsk242do2021;
                dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wsk242do2021;
                InformatorTable.Rows.Add(dataRow);

                dataRow = InformatorTable.NewRow();
                dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wsk242od2022do2025;
                dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wsk242od2022do2025;
                InformatorTable.Rows.Add(dataRow);

                dataRow = InformatorTable.NewRow();
                dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wsk242od2026;
                dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wsk242od2026;
                InformatorTable.Rows.Add(dataRow);

                dataRow = InformatorTable.NewRow();
                dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wsk243v2020;
                dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wsk243v2020;
                // The two Art.243 rows hold quotients rather than amounts. They are the only rows
                // that get a value in KOLUMNA_Format, and every other row leaves it unset.
                dataRow[KOLUMNA_Format] = "p";
                InformatorTable.Rows.Add(dataRow);

                dataRow = InformatorTable.NewRow();
                dataRow[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wsk243v2026;
                dataRow[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wsk243v2026;
                dataRow[KOLUMNA_Format] = "p";
                InformatorTable.Rows.Add(dataRow);
            }
        }

        /// <summary>
        /// Recalculates every row that exists. Rows read from the document come before the rows
        /// derived from them, and derived blocks read local Pozycja variables rather than the
        /// table. Each local Pozycja is constructed whether or not its row exists, so an absent row
        /// still takes part in later formulas with its unfilled values.
        /// </summary>
        protected override void PrzeliczPozycje()
        {
            // The table must already exist. Rows missing from it are skipped silently, but a
            // missing table stops the whole recalculation.
            if (InformatorTable == null)
            {
                throw new Exception("Informator nie został zainicjowany.");
            }

            DataRow dataRow;

            Pozycja pozycjaD = new Pozycja();
            // Returns null when the row was not created (short mode or an unset section bit).
            // Throws InvalidOperationException when more than one row carries the symbol. This
            // same lookup pattern is repeated for every row below.
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_D));
            // Needs both the row and the document's income collection; otherwise pozycjaD stays
            // unfilled and DN, Db and B later use it as is.
            if (dataRow != null && Dokument.PozycjeDochod != null)
            {
                pozycjaD.Zmiana = Dokument.PozycjeDochod.WartoscZmiany;
                pozycjaD.PoZmianie = Dokument.PozycjeDochod.WartoscPoZmianie;
                // The document gives the after-change value and the change; the before value is
                // derived from them. For example, PoZmianie 1000 and Zmiana 150 give PrzedZmiana
                // 850. Every block below that reads the document uses this same step.
                pozycjaD.PrzedZmiana = pozycjaD.PoZmianie - pozycjaD.Zmiana;
                // Only this row uses the overload with three separate values; all the other rows
                // pass the Pozycja itself.
                ZaktualizujWiersz(dataRow, pozycjaD.PrzedZmiana, pozycjaD.Zmiana, pozycjaD.PoZmianie);
            }

            Pozycja pozycjaDscb = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Dscb));
            if (dataRow != null && Dokument.PozycjeDochod != null)
            {
                // Both sums use a filter built from the same key, so the change and the
                // after-change value cover the same subset of income positions. PodajFiltr is
                // called once for each sum.
                pozycjaDscb.Zmiana = Dokument.PozycjeDochod.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Dscb));
                pozycjaDscb.PoZmianie = Dokument.PozycjeDochod.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Dscb));
                pozycjaDscb.PrzedZmiana = pozycjaDscb.PoZmianie - pozycjaDscb.Zmiana;
                ZaktualizujWiersz(dataRow, pozycjaDscb);
            }

            Pozycja pozycjaDscbr = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Dscbr));
            if (dataRow != null && Dokument.PozycjeDochod != null)
            {
                // Dscbr is used in DNdbeuwbue and in both Art.243 numerators, while Dscb appears
                // only in the Art.243 denominators.
                pozycjaDscbr.Zmiana = Dokument.PozycjeDochod.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Dscbr));
                pozycjaDscbr.PoZmianie = Dokument.PozycjeDochod.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Dscbr));
                pozycjaDscbr.PrzedZmiana = pozycjaDscbr.PoZmianie - pozycjaDscbr.Zmiana;
                ZaktualizujWiersz(dataRow, pozycjaDscbr);
            }

            // Dm must be filled before the Db block runs, because Db is derived from it, even
            // though the Db row sits above Dm in the table.
            Pozycja pozycjaDm = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Dm));
            if (dataRow != null && Dokument.PozycjeDochod != null)
            {
                pozycjaDm.Zmiana = Dokument.PozycjeDochod.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Dm));
                pozycjaDm.PoZmianie = Dokument.PozycjeDochod.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Dm));
                pozycjaDm.PrzedZmiana = pozycjaDm.PoZmianie - pozycjaDm.Zmiana;
                ZaktualizujWiersz(dataRow, pozycjaDm);
            }

            Pozycja pozycjaDsm = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Dsm));
            if (dataRow != null && Dokument.PozycjeDochod != null)
            {
                // Dsm is used only in the Wsk243v2020 numerator; the v2026 variant leaves it out.
                pozycjaDsm.Zmiana = Dokument.PozycjeDochod.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Dsm));
                pozycjaDsm.PoZmianie = Dokument.PozycjeDochod.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Dsm));
                pozycjaDsm.PrzedZmiana = pozycjaDsm.PoZmianie - pozycjaDsm.Zmiana;
                ZaktualizujWiersz(dataRow, pozycjaDsm);
            }

            Pozycja pozycjaDb = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Db));
            // The Db block checks only for the row, not for PozycjeDochod, because it reads local
            // Pozycja values and nothing from the document.
            if (dataRow != null)
            {
                // Db is computed as D minus Dm for each column. For example, D after change 1000
                // and Dm 250 give Db 750.
                pozycjaDb.PrzedZmiana = pozycjaD.PrzedZmiana - pozycjaDm.PrzedZmiana;
                pozycjaDb.Zmiana = pozycjaD.Zmiana - pozycjaDm.Zmiana;
                pozycjaDb.PoZmianie = pozycjaD.PoZmianie - pozycjaDm.PoZmianie;
                ZaktualizujWiersz(dataRow, pozycjaDb);
            }

            Pozycja pozycjaW = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_W));
            // Expense totals are read the same way as income totals: PrzedZmiana is derived as
            // PoZmianie minus Zmiana.
            if (dataRow != null && Dokument.PozycjeWydatek != null)
            {
                pozycjaW.Zmiana = Dokument.PozycjeWydatek.WartoscZmiany;
                pozycjaW.PoZmianie = Dokument.PozycjeWydatek.WartoscPoZmianie;
                pozycjaW.PrzedZmiana = pozycjaW.PoZmianie - pozycjaW.Zmiana;
                ZaktualizujWiersz(dataRow, pozycjaW);
            }

            // Wbp, Wod and Wsz are only ever subtracted from Wb inside the Art.243 formulas; Wbp
            // is also used in DNdbeuwbue.
            Pozycja pozycjaWbp = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Wbp));
            if (dataRow != null && Dokument.PozycjeWydatek != null)
            {
                pozycjaWbp.Zmiana = Dokument.PozycjeWydatek.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Wbp));
                pozycjaWbp.PoZmianie = Dokument.PozycjeWydatek.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Wbp));
                pozycjaWbp.PrzedZmiana = pozycjaWbp.PoZmianie - pozycjaWbp.Zmiana;
                ZaktualizujWiersz(dataRow, pozycjaWbp);
            }

            Pozycja pozycjaWod = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Wod));
            if (dataRow != null && Dokument.PozycjeWydatek != null)
            {
                pozycjaWod.Zmiana = Dokument.PozycjeWydatek.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Wod));
                pozycjaWod.PoZmianie = Dokument.PozycjeWydatek.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Wod));
                pozycjaWod.PrzedZmiana = pozycjaWod.PoZmianie - pozycjaWod.Zmiana;
                ZaktualizujWiersz(dataRow, pozycjaWod);
            }

            Pozycja pozycjaWsz = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Wsz));
            if (dataRow != null && Dokument.PozycjeWydatek != null)
            {
                pozycjaWsz.Zmiana = Dokument.PozycjeWydatek.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Wsz));
                pozycjaWsz.PoZmianie = Dokument.PozycjeWydatek.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Wsz));
                pozycjaWsz.PrzedZmiana = pozycjaWsz.PoZmianie - pozycjaWsz.Zmiana;
                ZaktualizujWiersz(dataRow, pozycjaWsz);
            }

            // Wm is filled before Wb because Wb is derived from it.
            Pozycja pozycjaWm = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Wm));
            if (dataRow != null && Dokument.PozycjeWydatek != null)
            {
                pozycjaWm.Zmiana = Dokument.PozycjeWydatek.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Wm));
                pozycjaWm.PoZmianie = Dokument.PozycjeWydatek.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Wm));
                pozycjaWm.PrzedZmiana = pozycjaWm.PoZmianie - pozycjaWm.Zmiana;
                ZaktualizujWiersz(dataRow, pozycjaWm);
            }

            Pozycja pozycjaWb = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Wb));
            if (dataRow != null)
            {
                // Wb is W minus Wm. For example, W 1200 and Wm 400 give Wb 800.
                pozycjaWb.PrzedZmiana = pozycjaW.PrzedZmiana - pozycjaWm.PrzedZmiana;
                pozycjaWb.Zmiana = pozycjaW.Zmiana - pozycjaWm.Zmiana;
                pozycjaWb.PoZmianie = pozycjaW.PoZmianie - pozycjaWm.PoZmianie;
                ZaktualizujWiersz(dataRow, pozycjaWb);
            }

            Pozycja pozycjaDN = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_DN));
            if (dataRow != null)
            {
                // DN is D minus W per column; with D 1000 and W 1200 it is −200, which is negative
                // when expenses exceed incomes.
                pozycjaDN.PrzedZmiana = pozycjaD.PrzedZmiana - pozycjaW.PrzedZmiana;
                pozycjaDN.Zmiana = pozycjaD.Zmiana - pozycjaW.Zmiana;
                pozycjaDN.PoZmianie = pozycjaD.PoZmianie - pozycjaW.PoZmianie;
                ZaktualizujWiersz(dataRow, pozycjaDN);
            }

            Pozycja pozycjaDNdbwb = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_DNdbwb));
            if (dataRow != null)
            {
                // DNdbwb is Db minus Wb; with the figures above, 750 − 800 = −50.
                pozycjaDNdbwb.PrzedZmiana = pozycjaDb.PrzedZmiana - pozycjaWb.PrzedZmiana;
                pozycjaDNdbwb.Zmiana = pozycjaDb.Zmiana - pozycjaWb.Zmiana;
                pozycjaDNdbwb.PoZmianie = pozycjaDb.PoZmianie - pozycjaWb.PoZmianie;
                ZaktualizujWiersz(dataRow, pozycjaDNdbwb);
            }

            Pozycja pozycjaDNdbuewbue = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_DNdbuewbue));
            if (dataRow != null)
            {
                // Pairs Dscbr with Wbp only; neither the totals nor the Art.243 adjustments enter
                // here.
                pozycjaDNdbuewbue.PrzedZmiana = pozycjaDscbr.PrzedZmiana - pozycjaWbp.PrzedZmiana;
                pozycjaDNdbuewbue.Zmiana = pozycjaDscbr.Zmiana - pozycjaWbp.Zmiana;
                pozycjaDNdbuewbue.PoZmianie = pozycjaDscbr.PoZmianie - pozycjaWbp.PoZmianie;
                ZaktualizujWiersz(dataRow, pozycjaDNdbuewbue);
            }

            Pozycja pozycjaDNdmwm = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_DNdmwm));
            if (dataRow != null)
            {
                // DNdmwm is Dm minus Wm: 250 − 400 = −150. Since Db = D − Dm and Wb = W − Wm,
                // DNdbwb + DNdmwm always equals DN: −50 + (−150) = −200.
                pozycjaDNdmwm.PrzedZmiana = pozycjaDm.PrzedZmiana - pozycjaWm.PrzedZmiana;
                pozycjaDNdmwm.Zmiana = pozycjaDm.Zmiana - pozycjaWm.Zmiana;
                pozycjaDNdmwm.PoZmianie = pozycjaDm.PoZmianie - pozycjaWm.PoZmianie;
                ZaktualizujWiersz(dataRow, pozycjaDNdmwm);
            }

            Pozycja pozycjaP = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_P));
            // When czyZarzadzenieZmieniajceBudzet suppressed the P row, this block is skipped and
            // pozycjaP stays unfilled for B and the Art.242 rows.
            if (dataRow != null && Dokument.PozycjePrzychod != null)
            {
                pozycjaP.Zmiana = Dokument.PozycjePrzychod.WartoscZmiany;
                pozycjaP.PoZmianie = Dokument.PozycjePrzychod.WartoscPoZmianie;
                pozycjaP.PrzedZmiana = pozycjaP.PoZmianie - pozycjaP.Zmiana;
                ZaktualizujWiersz(dataRow, pozycjaP);
            }

            Pozycja pozycjaPndw = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Pndw));
            if (dataRow != null && Dokument.PozycjePrzychod != null)
            {
                // Pndw, Pws and Psp are filtered subsets of revenues, and their only consumers are
                // the three Art.242 variants.
                pozycjaPndw.Zmiana = Dokument.PozycjePrzychod.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Pndw));
                pozycjaPndw.PoZmianie = Dokument.PozycjePrzychod.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Pndw));
                pozycjaPndw.PrzedZmiana = pozycjaPndw.PoZmianie - pozycjaPndw.Zmiana;
                ZaktualizujWiersz(dataRow, pozycjaPndw);
            }

            Pozycja pozycjaPws = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Pws));
            if (dataRow != null && Dokument.PozycjePrzychod != null)
            {
                pozycjaPws.Zmiana = Dokument.PozycjePrzychod.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Pws));
                pozycjaPws.PoZmianie = Dokument.PozycjePrzychod.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Pws));
                pozycjaPws.PrzedZmiana = pozycjaPws.PoZmianie - pozycjaPws.Zmiana;
                ZaktualizujWiersz(dataRow, pozycjaPws);
            }

            Pozycja pozycjaPsp = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Psp));
            if (dataRow != null && Dokument.PozycjePrzychod != null)
            {
                pozycjaPsp.Zmiana = Dokument.PozycjePrzychod.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Psp));
                pozycjaPsp.PoZmianie = Dokument.PozycjePrzychod.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Psp));
                pozycjaPsp.PrzedZmiana = pozycjaPsp.PoZmianie - pozycjaPsp.Zmiana;
                ZaktualizujWiersz(dataRow, pozycjaPsp);
            }

            Pozycja pozycjaR = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_R));
            // R is read exactly like the other totals: PrzedZmiana is derived as PoZmianie minus
            // Zmiana.
            if (dataRow != null && Dokument.PozycjeRozchod != null)
            {
                pozycjaR.Zmiana = Dokument.PozycjeRozchod.WartoscZmiany;
                pozycjaR.PoZmianie = Dokument.PozycjeRozchod.WartoscPoZmianie;
                pozycjaR.PrzedZmiana = pozycjaR.PoZmianie - pozycjaR.Zmiana;
                ZaktualizujWiersz(dataRow, pozycjaR);
            }

            Pozycja pozycjaB = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_B));
            if (dataRow != null)
            {
                // B is D − W + P − R per column. For example, 1000 − 1200 + 300 − 100 = 0, so B is
                // zero when revenues minus outflows exactly offset DN.
                pozycjaB.PrzedZmiana = pozycjaD.PrzedZmiana - pozycjaW.PrzedZmiana + pozycjaP.PrzedZmiana - pozycjaR.PrzedZmiana;
                pozycjaB.Zmiana = pozycjaD.Zmiana - pozycjaW.Zmiana + pozycjaP.Zmiana - pozycjaR.Zmiana;
                pozycjaB.PoZmianie = pozycjaD.PoZmianie - pozycjaW.PoZmianie + pozycjaP.PoZmianie - pozycjaR.PoZmianie;
                ZaktualizujWiersz(dataRow, pozycjaB);
            }


            // Unlike the rows above, the Art.242 rows compute the before and after values directly
            // and derive Zmiana as their difference.
            Pozycja pozycjaWsk242do2021 = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Wsk242do2021));
            if (dataRow != null)
            {
                // This variant uses Db, Wb, Pndw and Pws. Example: Db 750, Wb 800, Pndw 60 and Pws
                // 10 give 750 − 800 + 60 + 10 = 20.
                pozycjaWsk242do2021.PrzedZmiana = pozycjaDb.PrzedZmiana - pozycjaWb.PrzedZmiana + pozycjaPndw.PrzedZmiana + pozycjaPws.PrzedZmiana;
                pozycjaWsk242do2021.PoZmianie = pozycjaDb.PoZmianie - pozycjaWb.PoZmianie + pozycjaPndw.PoZmianie + pozycjaPws.PoZmianie;
                pozycjaWsk242do2021.Zmiana = pozycjaWsk242do2021.PoZmianie - pozycjaWsk242do2021.PrzedZmiana;
                ZaktualizujWiersz(dataRow, pozycjaWsk242do2021);
            }

            Pozycja pozycjaWsk242od2022do2025 = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Wsk242od2022do2025));
            if (dataRow != null)
            {
                // Adds Psp to the previous formula. With Psp 5, the same figures give 25.
                pozycjaWsk242od2022do2025.PrzedZmiana = pozycjaDb.PrzedZmiana - pozycjaWb.PrzedZmiana + pozycjaPndw.PrzedZmiana + pozycjaPws.PrzedZmiana + pozycjaPsp.PrzedZmiana;
                pozycjaWsk242od2022do2025.PoZmianie = pozycjaDb.PoZmianie - pozycjaWb.PoZmianie + pozycjaPndw.PoZmianie + pozycjaPws.PoZmianie + pozycjaPsp.PoZmianie;
                pozycjaWsk242od2022do2025.Zmiana = pozycjaWsk242od2022do2025.PoZmianie - pozycjaWsk242od2022do2025.PrzedZmiana;
                ZaktualizujWiersz(dataRow, pozycjaWsk242od2022do2025);
            }

            Pozycja pozycjaWsk242od2026 = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Wsk242od2026));
            if (dataRow != null)
            {
                // Keeps Psp but drops Pws: 750 − 800 + 60 + 5 = 15.
                pozycjaWsk242od2026.PrzedZmiana = pozycjaDb.PrzedZmiana - pozycjaWb.PrzedZmiana + pozycjaPndw.PrzedZmiana + pozycjaPsp.PrzedZmiana;
                pozycjaWsk242od2026.PoZmianie = pozycjaDb.PoZmianie - pozycjaWb.PoZmianie + pozycjaPndw.PoZmianie + pozycjaPsp.PoZmianie;
                pozycjaWsk242od2026.Zmiana = pozycjaWsk242od2026.PoZmianie - pozycjaWsk242od2026.PrzedZmiana;
                ZaktualizujWiersz(dataRow, pozycjaWsk242od2026);
            }

            // Both Art.243 rows divide by Db − Dscb. Their numerators are Db − Dscbr − (Wb − Wbp −
            // Wsz − Wod), and only the v2020 variant also adds Dsm.
            Pozycja pozycjaWsk243v2020 = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Wsk243v2020));
            if (dataRow != null)
            {
                // When the denominator is zero, that column is left as the fresh Pozycja holds it,
                // and Zmiana below still subtracts it. Example: Db 1000, Dscbr 100, Wb 800, Wbp
                // 50, Wsz 20, Wod 30, Dsm 40 and Dscb 200 give (900 − 700 + 40) / 800 = 0.3.
                if (pozycjaDb.PrzedZmiana - pozycjaDscb.PrzedZmiana != 0) { pozycjaWsk243v2020.PrzedZmiana = (pozycjaDb.PrzedZmiana - pozycjaDscbr.PrzedZmiana - (pozycjaWb.PrzedZmiana - pozycjaWbp.PrzedZmiana - pozycjaWsz.PrzedZmiana - pozycjaWod.PrzedZmiana) + pozycjaDsm.PrzedZmiana) / (pozycjaDb.PrzedZmiana - pozycjaDscb.PrzedZmiana); }
                if (pozycjaDb.PoZmianie - pozycjaDscb.PoZmianie != 0) { pozycjaWsk243v2020.PoZmianie = (pozycjaDb.PoZmianie - pozycjaDscbr.PoZmianie - (pozycjaWb.PoZmianie - pozycjaWbp.PoZmianie - pozycjaWsz.PoZmianie - pozycjaWod.PoZmianie) + pozycjaDsm.PoZmianie) / (pozycjaDb.PoZmianie - pozycjaDscb.PoZmianie); }
                pozycjaWsk243v2020.Zmiana = pozycjaWsk243v2020.PoZmianie - pozycjaWsk243v2020.PrzedZmiana;
                ZaktualizujWiersz(dataRow, pozycjaWsk243v2020);
            }

            Pozycja pozycjaWsk243v2026 = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => (r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Wsk243v2026));
            if (dataRow != null)
            {
                // With the same figures but without Dsm, the numerator is 200, giving 200 / 800 =
                // 0.25. The zero-denominator guard works as in the v2020 row.
                if (pozycjaDb.PrzedZmiana - pozycjaDscb.PrzedZmiana != 0) { pozycjaWsk243v2026.PrzedZmiana = (pozycjaDb.PrzedZmiana - pozycjaDscbr.PrzedZmiana - (pozycjaWb.PrzedZmiana - pozycjaWbp.PrzedZmiana - pozycjaWsz.PrzedZmiana - pozycjaWod.PrzedZmiana)) / (pozycjaDb.PrzedZmiana - pozycjaDscb.PrzedZmiana); }
                if (pozycjaDb.PoZmianie - pozycjaDscb.PoZmianie != 0) { pozycjaWsk243v2026.PoZmianie = (pozycjaDb.PoZmianie - pozycjaDscbr.PoZmianie - (pozycjaWb.PoZmianie - pozycjaWbp.PoZmianie - pozycjaWsz.PoZmianie - pozycjaWod.PoZmianie)) / (pozycjaDb.PoZmianie - pozycjaDscb.PoZmianie); }
                // The change is the difference of the two ratios, e.g. 0.25 before and 0.30 after
                // give 0.05; it is not a ratio of the changes.
                pozycjaWsk243v2026.Zmiana = pozycjaWsk243v2026.PoZmianie - pozycjaWsk243v2026.PrzedZmiana;
                ZaktualizujWiersz(dataRow, pozycjaWsk243v2026);
            }
        }

    }
}
