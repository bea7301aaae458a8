/*
 * Builds and fills a budget summary table of incomes, expenditures, the balance between them,
 * revenues, outflows, the overall balance and two families of ratio indicators for a planning
 * document. InicjujPozycje must run first: it adds one DataRow per position, keyed by a short
 * symbol, and decides from the attachment bit mask and the flags which rows exist. PrzeliczPozycje
 * then looks each row up by symbol and writes its before-change, change and after-change amounts.
 * Values come from the document's income, expenditure, revenue and outflow collections, either as
 * totals or narrowed by named filters. Derived rows reuse Pozycja locals computed earlier in the
 * same pass, so the order of the calculation blocks matters.
 */
using System;
using System.Linq;
using System.Data;
using Model.Administracja;


namespace Model.Uchwaly
{
    /// <summary>
    /// Informator o planowanych kwotach dochodów, wydatków, przychodów i rozchodów z załącznika
    /// do uchwały budżetowej z interfejsem od 2020 r.
    /// </summary>
    public class Informator2020 : InformatorAbstract
    {

        // Pozycje:
        private const string POZYCJA_SYMBOL_D = @"D";
        /// <summary>
        /// Each position has a symbol and a display label. The symbol is the key PrzeliczPozycje
        /// uses to find its row again, so every symbol must be unique in the table, or
        /// SingleOrDefault throws. Leading spaces in a label indent a child row under the header
        /// row above it.
        /// </summary>
        private const string POZYCJA_NAZWA_D = @"[1] Dochody";
        private const string POZYCJA_SYMBOL_Db = @"Db";
        private const string POZYCJA_NAZWA_Db = @"  [1.1] Dochody bieżące (Db)";
        private const string POZYCJA_SYMBOL_Dscb = @"Dscb";
        private const string POZYCJA_NAZWA_Dscb = @"    [1.1.4] Dotacje i środki na cele bieżące";
        private const string POZYCJA_SYMBOL_Dscbr = @"Dscbr";
        private const string POZYCJA_NAZWA_Dscbr = @"    [9.1.1] Dotacje i środki na cele bieżące na realizację …";
        private const string POZYCJA_SYMBOL_Dm = @"Dm";
        private const string POZYCJA_NAZWA_Dm = @"  [2.1] Dochody majątkowe (Dm)";
        private const string POZYCJA_SYMBOL_Dsm = @"Dsm";
        private const string POZYCJA_NAZWA_Dsm = @"  [1.2.1] Dochody ze sprzedaży majątku (Dsm)";
        private const string POZYCJA_SYMBOL_W = @"W";
        private const string POZYCJA_NAZWA_W = @"[2] Wydatki";
        private const string POZYCJA_SYMBOL_Wb = @"Wb";
        private const string POZYCJA_NAZWA_Wb = @"  [2.1] Wydatki bieżące (Wb)";
        private const string POZYCJA_SYMBOL_Wbp = @"Wbp";
        private const string POZYCJA_NAZWA_Wbp = @"  [9.3.1] Wydatki bieżące na programy …";
        private const string POZYCJA_SYMBOL_Wod = @"Wod";
        private const string POZYCJA_NAZWA_Wod = @"  [2.1.3] Wydatki na obsługę długu";
        private const string POZYCJA_SYMBOL_Wsz = @"Wsz";
        private const string POZYCJA_NAZWA_Wsz = @"  [10.7.2.1.1] spłata zobowiązań […] w formie wydatku bieżącego";
        private const string POZYCJA_SYMBOL_Wm = @"Wm";
        private const string POZYCJA_NAZWA_Wm = @"  [2.2] Wydatki majątkowe (Wm)";
        private const string POZYCJA_SYMBOL_DN = @"DN";
        private const string POZYCJA_NAZWA_DN = @"[3] Deficyt/Nadwyżka budżetu";
        private const string POZYCJA_SYMBOL_DNdbwb = @"DNdbwb";
        private const string POZYCJA_NAZWA_DNdbwb = @"  Db - Wb";
        /// <summary>
        /// The constant name differs from the stored string, but only the string is written into
        /// the symbol column. PrzeliczPozycje searches with the same constant, so the row is still
        /// found.
        /// </summary>
        private const string POZYCJA_SYMBOL_DNdbuewbue = @"DNdbeuwbue";
        private const string POZYCJA_NAZWA_DNdbeuwbue = @"  Db_UE [9.1.1] - Wb_UE [9.3.1]";
        private const string POZYCJA_SYMBOL_DNdmwm = @"DNdmwm";
        private const string POZYCJA_NAZWA_DNdmwm = @"  Dm - Wm";
        private const string POZYCJA_SYMBOL_P = @"P";
        private const string POZYCJA_NAZWA_P = @"[4] Przychody";
        private const string POZYCJA_SYMBOL_Pndw = @"Pndw";
        private const string POZYCJA_NAZWA_Pndw = @"  [4.2] Środki z art. 217 ust. 2 pkt 5 i 8 (Ndw)";
        private const string POZYCJA_SYMBOL_Pws = @"Pws";
        private const string POZYCJA_NAZWA_Pws = @"  [4.3] Środki z art. 217 ust. 2 pkt 6 (Ws)";
        private const string POZYCJA_SYMBOL_Psp = @"Psp";
        private const string POZYCJA_NAZWA_Psp = @"  [4.4] Spłaty pożyczek - art. 217 ust. 2 pkt 7 (Sp)";
        private const string POZYCJA_SYMBOL_R = @"R";
        private const string POZYCJA_NAZWA_R = @"[5] Rozchody";
        private const string POZYCJA_SYMBOL_B = @"B";
        private const string POZYCJA_NAZWA_B = @"Bilansowanie budżetu";
        private const string POZYCJA_SYMBOL_Wsk = @"Wsk";
        private const string POZYCJA_NAZWA_Wsk = @"Wskaźniki";
        /// <summary>
        /// Three variants of the Art.242 indicator are kept side by side. They differ only in which
        /// revenue positions are added to Db-Wb, as their labels show.
        /// </summary>
        private const string POZYCJA_SYMBOL_Wsk242do2021 = @"Wsk242do2021";
        private const string POZYCJA_NAZWA_Wsk242do2021 = @"  [7.2] Art.242 [do 2021]: (Db-Wb)+(Ndw)+(Ws)";
        private const string POZYCJA_SYMBOL_Wsk242od2022 = @"Wsk242od2022";
        private const string POZYCJA_NAZWA_Wsk242od2022 = @"  [7.2] Art.242 [w 2022]: (Db-Wb)+(Ndw)+(Ws)+(Sp)";
        private const string POZYCJA_SYMBOL_Wsk242od2023 = @"Wsk242od2023";
        private const string POZYCJA_NAZWA_Wsk242od2023 = @"  [7.2] Art.242 [od 2023]: (Db-Wb)+(Ndw)+(Sp)";
        /// <summary>
        /// The two Art.243 rows share one ratio formula. The v2020 variant adds income from asset
        /// sales to the numerator and the v2026 variant does not. Both are shown with format "p".
        /// </summary>
        private const string POZYCJA_SYMBOL_Wsk243v2020 = @"Wsk243v2020";
        private const string POZYCJA_NAZWA_Wsk243v2020 = @"  [8.2_v2020] Art.243: wsk. jednoroczny - średnia trzyletnia";
        private const string POZYCJA_SYMBOL_Wsk243v2026 = @"Wsk243v2026";
        private const string POZYCJA_NAZWA_Wsk243v2026 = @"  [8.2_v2026] Art.243: wsk. jednoroczny - średnia siedmioletnia";

        // Symbole filtrów w plikach z dochodami i wydatkami:
        private const string FILTR_SYMBOL_Dm = @"Dm";
        /// <summary>
        /// These symbols go to PodajFiltr in PrzeliczPozycje to narrow a collection to one subset.
        /// They match the position symbols textually but are kept as separate constants, so the row
        /// key and the filter key can change independently.
        /// </summary>
        private const string FILTR_SYMBOL_Dscb = @"Dscb";
        private const string FILTR_SYMBOL_Dscbr = @"Dscbr";
        private const string FILTR_SYMBOL_Dsm = @"Dsm";
        private const string FILTR_SYMBOL_Wbp = @"Wbp";
        private const string FILTR_SYMBOL_Wod = @"Wod";
        private const string FILTR_SYMBOL_Wsz = @"Wsz";
        private const string FILTR_SYMBOL_Wm = @"Wm";
        private const string FILTR_SYMBOL_Pndw = @"Pndw";
        private const string FILTR_SYMBOL_Pws = @"Pws";
        private const string FILTR_SYMBOL_Psp = @"Psp";

        /// <summary>
        /// The document is passed to the base class. PrzeliczPozycje later reads its income,
        /// expenditure, revenue and outflow collections through the Dokument property.
        /// </summary>
        public Informator2020(Dokument dokument)
            : base(dokument)
        {
        }


        /// <summary>
        /// Adds rows to InformatorTable in display order and leaves all amounts empty. atrybut is a
        /// bit mask; a section appears only when its dictionary entry's WartoscBitowa bit is set.
        /// For example, if only the Dochody bit is set, the D header, the DN header and, in the
        /// expanded view, their children and the indicator rows are added. The expanded-view flag
        /// adds child rows and the indicator block. A budget-amending order suppresses Przychody
        /// and Rozchody. Each block adds each symbol at most once per call.
        /// </summary>
        protected override void InicjujPozycje(Int64 atrybut,
            SlownikHelper sh,
            bool jestKolumnaParagrafowWDochodach,
            bool infromatorRozszerzony,
            bool czyZarzadzenieZmieniajceBudzet)
        {
            // One variable is reused for every row. Each NewRow call gives a fresh detached row
            // that Rows.Add then attaches, so reusing the variable does not overwrite earlier
            // rows.
            DataRow row;

            // Dochody:
            if ((atrybut & sh.PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, @"Dochody").WartoscBitowa) > 0)
            {
                // This block is entered only when the Dochody bit of atrybut is set. The header
                // row is always added in that case.
                row = InformatorTable.NewRow();
                row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_D;
                row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_D;
                // The header is flagged as a total only in the expanded view, where child rows
                // follow it. In the short view it stands alone as an ordinary row.
                row[KOLUMNA_Total] = infromatorRozszerzony;
                InformatorTable.Rows.Add(row);


                // The Db row added next has no data source of its own. PrzeliczPozycje derives it
                // as D minus Dm, so the D and Dm rows must keep their symbols for Db to make
                // sense.
                if (infromatorRozszerzony)
                {
                    row = InformatorTable.NewRow();
                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Db;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Db;
                    InformatorTable.Rows.Add(row);

                    row = InformatorTable.NewRow();
                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Dscb;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Dscb;
                    InformatorTable.Rows.Add(row);

                    row = InformatorTable.NewRow();
                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Dscbr;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Dscbr;
                    InformatorTable.Rows.Add(row);

                    row = InformatorTable.NewRow();
                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Dm;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Dm;
                    InformatorTable.Rows.Add(row);

                    row = InformatorTable.NewRow();
                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Dsm;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Dsm;
                    // Column "X" on this row is set true exactly when the paragraph-column flag is
                    // false, and false otherwise. No other row sets this column here.
                    row[@"X"] = jestKolumnaParagrafowWDochodach == false;
                    InformatorTable.Rows.Add(row);
                }

            }

            // Wydatki:
            if ((atrybut & sh.PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, @"Wydatki").WartoscBitowa) > 0)
            {
                // This block runs only when the Wydatki bit is set. The same header and total rule
                // as for incomes applies.
                row = InformatorTable.NewRow();
                row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_W;
                row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_W;
                row[KOLUMNA_Total] = infromatorRozszerzony;
                InformatorTable.Rows.Add(row);


                if (infromatorRozszerzony)
                {

                    // Wb, like Db, is not read from a filter. PrzeliczPozycje computes it as W
                    // minus Wm.
                    row = InformatorTable.NewRow();
                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wb;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wb;
                    InformatorTable.Rows.Add(row);

                    row = InformatorTable.NewRow();
                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wbp;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wbp;
                    InformatorTable.Rows.Add(row);

                    row = InformatorTable.NewRow();
                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wod;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wod;
                    InformatorTable.Rows.Add(row);

                    row = InformatorTable.NewRow();
                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wsz;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wsz;
                    InformatorTable.Rows.Add(row);

                    row = InformatorTable.NewRow();
                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wm;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wm;
                    InformatorTable.Rows.Add(row);
                }
            }

            // Różnice:
            if ((atrybut & sh.PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, @"Dochody").WartoscBitowa) > 0
            || (atrybut & sh.PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, @"Wydatki").WartoscBitowa) > 0)
            {
                // DN appears whenever incomes or expenditures are present, because its value is
                // their difference. It is always a total, even in the short view. If only one side
                // is enabled, the other side's Pozycja in PrzeliczPozycje stays as newly
                // constructed.
                row = InformatorTable.NewRow();
                row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_DN;
                row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_DN;
                // Total is true here regardless of the expanded-view flag, unlike the D, W, P and
                // R headers.
                row[KOLUMNA_Total] = true;
                InformatorTable.Rows.Add(row);


                if (infromatorRozszerzony)
                {
                    // The three child rows break the difference into current, the filtered current
                    // subset, and asset parts. Their values come from Pozycja locals built in
                    // earlier blocks of PrzeliczPozycje.
                    row = InformatorTable.NewRow();
                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_DNdbwb;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_DNdbwb;
                    InformatorTable.Rows.Add(row);

                    row = InformatorTable.NewRow();
                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_DNdbuewbue;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_DNdbeuwbue;
                    InformatorTable.Rows.Add(row);

                    row = InformatorTable.NewRow();
                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_DNdmwm;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_DNdmwm;
                    InformatorTable.Rows.Add(row);
                }
            }


            // Przychody:
            if ((atrybut & sh.PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, @"Przychody").WartoscBitowa) > 0 && czyZarzadzenieZmieniajceBudzet == false)
            {
                // This block is reached only when the Przychody bit is set and the document is not
                // a budget-amending order. With such an order no P rows exist, so the revenue
                // locals in PrzeliczPozycje stay as newly constructed.
                row = InformatorTable.NewRow();
                row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_P;
                row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_P;
                row[KOLUMNA_Total] = infromatorRozszerzony;
                InformatorTable.Rows.Add(row);


                if (infromatorRozszerzony)
                {
                    // Pndw, Pws and Psp feed the Art.242 indicators. When these rows are absent,
                    // the indicator formulas use the newly constructed Pozycja values instead.
                    row = InformatorTable.NewRow();
                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Pndw;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Pndw;
                    InformatorTable.Rows.Add(row);

                    row = InformatorTable.NewRow();
                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Pws;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Pws;
                    InformatorTable.Rows.Add(row);

                    row = InformatorTable.NewRow();
                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Psp;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Psp;
                    InformatorTable.Rows.Add(row);
                }
            }

            // Rozchody:
            if ((atrybut & sh.PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, @"Rozchody").WartoscBitowa) > 0 && czyZarzadzenieZmieniajceBudzet == false)
            {
                // R has no child rows. It appears under the same condition as P: its bit must be
                // set and the document must not be a budget-amending order.
                row = InformatorTable.NewRow();
                row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_R;
                row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_R;
                row[KOLUMNA_Total] = infromatorRozszerzony;
                InformatorTable.Rows.Add(row);
            }


            // Bilans:
            if ((atrybut & sh.PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, @"Przychody").WartoscBitowa) > 0
            || (atrybut & sh.PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, @"Rozchody").WartoscBitowa) > 0
            || (infromatorRozszerzony && czyZarzadzenieZmieniajceBudzet == false))
            {
                // The balance row appears if either the Przychody or the Rozchody bit is set, even
                // for a budget-amending order. It also appears in the expanded view when the
                // document is not such an order. It is always flagged as a total.
                row = InformatorTable.NewRow();
                row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_B;
                row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_B;
                row[KOLUMNA_Total] = true;
                InformatorTable.Rows.Add(row);
            }

            // The indicator block depends only on the expanded-view flag, not on any atrybut bit.
            // Its values are derived from Db, Wb and the filtered income, expenditure and revenue
            // rows.
            if (infromatorRozszerzony)
            {
                row = InformatorTable.NewRow();
                row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wsk;
                row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wsk;
                row[KOLUMNA_Total] = true;
                InformatorTable.Rows.Add(row);

                // The Art.242 rows get no Format value, while the Art.243 rows below do. The 242
                // rows hold amounts and the 243 rows hold ratios.
                row = InformatorTable.NewRow();
                row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wsk242do2021;
                row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wsk242do2021;
                InformatorTable.Rows.Add(row);

                row = InformatorTable.NewRow();
                row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wsk242od2022;
                row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wsk242od2022;
                InformatorTable.Rows.Add(row);

                row = InformatorTable.NewRow();
                row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wsk242od2023;
                row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wsk242od2023;
                InformatorTable.Rows.Add(row);

                row = InformatorTable.NewRow();
                row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wsk243v2020;
                row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wsk243v2020;
                // Format "p" is set only on the two ratio rows. Every other row leaves this column
                // unset.
                row[KOLUMNA_Format] = @"p";
                InformatorTable.Rows.Add(row);

                row = InformatorTable.NewRow();
                row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wsk243v2026;
                row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wsk243v2026;
                row[KOLUMNA_Format] = @"p";
                InformatorTable.Rows.Add(row);
            }

        }



        /// <summary>
        /// Fills the amounts of rows created by InicjujPozycje. Each block finds its row by symbol,
        /// computes a Pozycja, and writes it with ZaktualizujWiersz. A missing row or a null source
        /// collection skips the block, and its Pozycja stays as newly constructed. Later blocks
        /// still use that Pozycja in their sums. Because of this, every derived block must come
        /// after the blocks whose Pozycja values it reads.
        /// </summary>
        protected override void PrzeliczPozycje()
        {
            // Guards against calling this before InicjujPozycje has built the table.
            if (InformatorTable == null) throw new Exception("Informator nie został zainicjowany.");

            // Dochody:
            DataRow dataRow;
            // Every Pozycja is created before its row lookup, so later formulas can always
            // reference it even when its own row was not added.
            Pozycja dochody = new Pozycja();
            // SingleOrDefault returns null when the row was not added. It throws if two rows share
            // the symbol.
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_D);
            if (dataRow != null && Dokument.PozycjeDochod != null)
            {
                // Only the change and after-change values are read from the collection. The
                // before-change value is derived: for example, after-change 1050 with change 50
                // gives before-change 1000.
                dochody.Zmiana = Dokument.PozycjeDochod.WartoscZmiany;
                dochody.PoZmianie = Dokument.PozycjeDochod.WartoscPoZmianie;
                dochody.PrzedZmiana = dochody.PoZmianie - dochody.Zmiana;
                // This call passes the three amounts separately, while the other blocks pass the
                // Pozycja object itself.
                ZaktualizujWiersz(dataRow, dochody.PrzedZmiana, dochody.Zmiana, dochody.PoZmianie);
            }

            // Dscb:
            Pozycja dochodyBiezace = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Dscb);
            if (dataRow != null && Dokument.PozycjeDochod != null)
            {
                // PodajFiltr turns the filter symbol into a filter, and the collection returns
                // only the matching positions' totals. The same pattern, with before-change
                // derived as after-change minus change, repeats for every filtered position below.
                dochodyBiezace.Zmiana = Dokument.PozycjeDochod.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Dscb));
                dochodyBiezace.PoZmianie = Dokument.PozycjeDochod.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Dscb));
                dochodyBiezace.PrzedZmiana = dochodyBiezace.PoZmianie - dochodyBiezace.Zmiana;
                ZaktualizujWiersz(dataRow, dochodyBiezace);
            }

            // Dscbr:
            Pozycja dochodyBiezaceRealizacja = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Dscbr);
            if (dataRow != null && Dokument.PozycjeDochod != null)
            {
                dochodyBiezaceRealizacja.Zmiana = Dokument.PozycjeDochod.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Dscbr));
                dochodyBiezaceRealizacja.PoZmianie = Dokument.PozycjeDochod.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Dscbr));
                dochodyBiezaceRealizacja.PrzedZmiana = dochodyBiezaceRealizacja.PoZmianie - dochodyBiezaceRealizacja.Zmiana;
                ZaktualizujWiersz(dataRow, dochodyBiezaceRealizacja);
            }

            // Dochody majątkowe:
            Pozycja dochodyMajatkowe = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Dm);
            if (dataRow != null && Dokument.PozycjeDochod != null)
            {
                dochodyMajatkowe.Zmiana = Dokument.PozycjeDochod.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Dm));
                dochodyMajatkowe.PoZmianie = Dokument.PozycjeDochod.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Dm));
                dochodyMajatkowe.PrzedZmiana = dochodyMajatkowe.PoZmianie - dochodyMajatkowe.Zmiana;
                ZaktualizujWiersz(dataRow, dochodyMajatkowe);
            }

            // Dochody ze sprzedaży majątku:
            Pozycja dochodyZeSprzedazyMajatku = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Dsm);
            if (dataRow != null && Dokument.PozycjeDochod != null)
            {
                dochodyZeSprzedazyMajatku.Zmiana = Dokument.PozycjeDochod.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Dsm));
                dochodyZeSprzedazyMajatku.PoZmianie = Dokument.PozycjeDochod.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Dsm));
                dochodyZeSprzedazyMajatku.PrzedZmiana = dochodyZeSprzedazyMajatku.PoZmianie - dochodyZeSprzedazyMajatku.Zmiana;
                ZaktualizujWiersz(dataRow, dochodyZeSprzedazyMajatku);
            }

            // Db = D - D_m:
            Pozycja dochodyBiezaceUprzedniaKonstrukcjaDb = new Pozycja();
            // Db is checked only for its row, not for the income collection. If incomes are
            // missing, Db is computed from the newly constructed D and Dm values.
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == (POZYCJA_SYMBOL_Db));
            if (dataRow != null)
            {
                // Each of the three amounts is subtracted separately. For example, D before 1000,
                // change 50, after 1050, and Dm before 190, change 10, after 200, give Db before
                // 810, change 40, after 850.
                dochodyBiezaceUprzedniaKonstrukcjaDb.PrzedZmiana = dochody.PrzedZmiana - dochodyMajatkowe.PrzedZmiana;
                dochodyBiezaceUprzedniaKonstrukcjaDb.Zmiana = dochody.Zmiana - dochodyMajatkowe.Zmiana;
                dochodyBiezaceUprzedniaKonstrukcjaDb.PoZmianie = dochody.PoZmianie - dochodyMajatkowe.PoZmianie;
                ZaktualizujWiersz(dataRow, dochodyBiezaceUprzedniaKonstrukcjaDb);
            }


            //Wydatki:
            Pozycja wydatki = new Pozycja();
            // Wbp, Wod, Wsz and Wm below follow the same pattern against the expenditure
            // collection. Wm must be computed before Wb, which subtracts it.
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_W);
            if (dataRow != null && Dokument.PozycjeWydatek != null)
            {
                wydatki.Zmiana = Dokument.PozycjeWydatek.WartoscZmiany;
                wydatki.PoZmianie = Dokument.PozycjeWydatek.WartoscPoZmianie;
                wydatki.PrzedZmiana = wydatki.PoZmianie - wydatki.Zmiana;
                ZaktualizujWiersz(dataRow, wydatki);
            }

            // Wbp:
            Pozycja wydatkiBiezace = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Wbp);
            if (dataRow != null && Dokument.PozycjeWydatek != null)
            {
                wydatkiBiezace.Zmiana = Dokument.PozycjeWydatek.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Wbp));
                wydatkiBiezace.PoZmianie = Dokument.PozycjeWydatek.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Wbp));
                wydatkiBiezace.PrzedZmiana = wydatkiBiezace.PoZmianie - wydatkiBiezace.Zmiana;
                ZaktualizujWiersz(dataRow, wydatkiBiezace);
            }

            // Wod:
            Pozycja wydatkiNaObslugeDlugu = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Wod);
            if (dataRow != null && Dokument.PozycjeWydatek != null)
            {
                wydatkiNaObslugeDlugu.Zmiana = Dokument.PozycjeWydatek.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Wod));
                wydatkiNaObslugeDlugu.PoZmianie = Dokument.PozycjeWydatek.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Wod));
                wydatkiNaObslugeDlugu.PrzedZmiana = wydatkiNaObslugeDlugu.PoZmianie - wydatkiNaObslugeDlugu.Zmiana;
                ZaktualizujWiersz(dataRow, wydatkiNaObslugeDlugu);
            }

            // Wsz:
            Pozycja splataZobowiazanWydatekBiezacego = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Wsz);
            if (dataRow != null && Dokument.PozycjeWydatek != null)
            {
                splataZobowiazanWydatekBiezacego.Zmiana = Dokument.PozycjeWydatek.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Wsz));
                splataZobowiazanWydatekBiezacego.PoZmianie = Dokument.PozycjeWydatek.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Wsz));
                splataZobowiazanWydatekBiezacego.PrzedZmiana = splataZobowiazanWydatekBiezacego.PoZmianie - splataZobowiazanWydatekBiezacego.Zmiana;
                ZaktualizujWiersz(dataRow, splataZobowiazanWydatekBiezacego);
            }

            // Wydatki majątkowe:
            Pozycja wydatkiMajatkowe = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Wm);
            if (dataRow != null && Dokument.PozycjeWydatek != null)
            {
                wydatkiMajatkowe.Zmiana = Dokument.PozycjeWydatek.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Wm));
                wydatkiMajatkowe.PoZmianie = Dokument.PozycjeWydatek.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Wm));
                wydatkiMajatkowe.PrzedZmiana = wydatkiMajatkowe.PoZmianie - wydatkiMajatkowe.Zmiana;
                ZaktualizujWiersz(dataRow, wydatkiMajatkowe);
            }

            // Wb = W - W_m:
            Pozycja wydatkiBiezaceUprzedniaKonstrukcjaWb = new Pozycja();
            // Wb mirrors Db: W minus Wm on each of the three amounts. For example, W after 1100
            // and Wm after 400 give Wb after 700.
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == (POZYCJA_SYMBOL_Wb));
            if (dataRow != null)
            {
                wydatkiBiezaceUprzedniaKonstrukcjaWb.PrzedZmiana = wydatki.PrzedZmiana - wydatkiMajatkowe.PrzedZmiana;
                wydatkiBiezaceUprzedniaKonstrukcjaWb.Zmiana = wydatki.Zmiana - wydatkiMajatkowe.Zmiana;
                wydatkiBiezaceUprzedniaKonstrukcjaWb.PoZmianie = wydatki.PoZmianie - wydatkiMajatkowe.PoZmianie;
                ZaktualizujWiersz(dataRow, wydatkiBiezaceUprzedniaKonstrukcjaWb);
            }


            // Deficyt lub nadwyżka budżetu:
            Pozycja deficytNadwyzka = new Pozycja();
            // The DN row uses the overall totals, not the current or asset breakdown. It needs
            // only D and W to have been filled above.
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == (POZYCJA_SYMBOL_DN));
            if (dataRow != null)
            {
                // A positive result means a surplus and a negative one a deficit. For example, D
                // 1050 minus W 1100 gives -50 after the change.
                deficytNadwyzka.PrzedZmiana = dochody.PrzedZmiana - wydatki.PrzedZmiana;
                deficytNadwyzka.Zmiana = dochody.Zmiana - wydatki.Zmiana;
                deficytNadwyzka.PoZmianie = dochody.PoZmianie - wydatki.PoZmianie;
                ZaktualizujWiersz(dataRow, deficytNadwyzka);
            }

            // DNdbwb:
            Pozycja dochodyBiezaceMinusWydatkiBiezace = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == (POZYCJA_SYMBOL_DNdbwb));
            if (dataRow != null)
            {
                // DNdbwb reuses the derived Db and Wb, so both must be computed before this block
                // even if their own rows are absent.
                dochodyBiezaceMinusWydatkiBiezace.PrzedZmiana = dochodyBiezaceUprzedniaKonstrukcjaDb.PrzedZmiana - wydatkiBiezaceUprzedniaKonstrukcjaWb.PrzedZmiana;
                dochodyBiezaceMinusWydatkiBiezace.Zmiana = dochodyBiezaceUprzedniaKonstrukcjaDb.Zmiana - wydatkiBiezaceUprzedniaKonstrukcjaWb.Zmiana;
                dochodyBiezaceMinusWydatkiBiezace.PoZmianie = dochodyBiezaceUprzedniaKonstrukcjaDb.PoZmianie - wydatkiBiezaceUprzedniaKonstrukcjaWb.PoZmianie;
                ZaktualizujWiersz(dataRow, dochodyBiezaceMinusWydatkiBiezace);
            }

            // DNdbeuwbue
            Pozycja dochodyZadaniaBiezaceRealizowaneNaPodstawiePorozumienObWlJstMinusWydatkiZadaniaBiezaceRealizowaneNaPodstawiePorozumienObWlJstNa = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == (POZYCJA_SYMBOL_DNdbuewbue));
            if (dataRow != null)
            {
                // Subtracts the filtered Wbp expenditure subset from the filtered Dscbr income
                // subset. Both values come from filters, not from the derived Db or Wb rows.
                dochodyZadaniaBiezaceRealizowaneNaPodstawiePorozumienObWlJstMinusWydatkiZadaniaBiezaceRealizowaneNaPodstawiePorozumienObWlJstNa.PrzedZmiana = dochodyBiezaceRealizacja.PrzedZmiana - wydatkiBiezace.PrzedZmiana;
                dochodyZadaniaBiezaceRealizowaneNaPodstawiePorozumienObWlJstMinusWydatkiZadaniaBiezaceRealizowaneNaPodstawiePorozumienObWlJstNa.Zmiana = dochodyBiezaceRealizacja.Zmiana - wydatkiBiezace.Zmiana;
                dochodyZadaniaBiezaceRealizowaneNaPodstawiePorozumienObWlJstMinusWydatkiZadaniaBiezaceRealizowaneNaPodstawiePorozumienObWlJstNa.PoZmianie = dochodyBiezaceRealizacja.PoZmianie - wydatkiBiezace.PoZmianie;
                ZaktualizujWiersz(dataRow, dochodyZadaniaBiezaceRealizowaneNaPodstawiePorozumienObWlJstMinusWydatkiZadaniaBiezaceRealizowaneNaPodstawiePorozumienObWlJstNa);
            }

            // DNdmwm
            Pozycja dochodyMajatkoweMinusWydatkiMajatkowe = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == (POZYCJA_SYMBOL_DNdmwm));
            if (dataRow != null)
            {
                // Asset difference: Dm minus Wm. For example, Dm after 200 and Wm after 400 give
                // -200.
                dochodyMajatkoweMinusWydatkiMajatkowe.PrzedZmiana = dochodyMajatkowe.PrzedZmiana - wydatkiMajatkowe.PrzedZmiana;
                dochodyMajatkoweMinusWydatkiMajatkowe.Zmiana = dochodyMajatkowe.Zmiana - wydatkiMajatkowe.Zmiana;
                dochodyMajatkoweMinusWydatkiMajatkowe.PoZmianie = dochodyMajatkowe.PoZmianie - wydatkiMajatkowe.PoZmianie;
                ZaktualizujWiersz(dataRow, dochodyMajatkoweMinusWydatkiMajatkowe);
            }


            // Przychody:
            Pozycja przychody = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_P);
            // The revenue block and its three filtered children below read from PozycjePrzychod.
            // All four are skipped when revenues are absent, which is also the case for a
            // budget-amending order, since its P rows are never created.
            if (dataRow != null && Dokument.PozycjePrzychod != null)
            {
                przychody.Zmiana = Dokument.PozycjePrzychod.WartoscZmiany;
                przychody.PoZmianie = Dokument.PozycjePrzychod.WartoscPoZmianie;
                przychody.PrzedZmiana = przychody.PoZmianie - przychody.Zmiana;
                ZaktualizujWiersz(dataRow, przychody);
            }

            // Pndw:
            Pozycja przychodyNierozchodowe = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Pndw);
            if (dataRow != null && Dokument.PozycjePrzychod != null)
            {
                przychodyNierozchodowe.Zmiana = Dokument.PozycjePrzychod.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Pndw));
                przychodyNierozchodowe.PoZmianie = Dokument.PozycjePrzychod.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Pndw));
                przychodyNierozchodowe.PrzedZmiana = przychodyNierozchodowe.PoZmianie - przychodyNierozchodowe.Zmiana;
                ZaktualizujWiersz(dataRow, przychodyNierozchodowe);
            }

            // Pws:
            Pozycja przychodyZWolnychSrodkow = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Pws);
            if (dataRow != null && Dokument.PozycjePrzychod != null)
            {
                przychodyZWolnychSrodkow.Zmiana = Dokument.PozycjePrzychod.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Pws));
                przychodyZWolnychSrodkow.PoZmianie = Dokument.PozycjePrzychod.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Pws));
                przychodyZWolnychSrodkow.PrzedZmiana = przychodyZWolnychSrodkow.PoZmianie - przychodyZWolnychSrodkow.Zmiana;
                ZaktualizujWiersz(dataRow, przychodyZWolnychSrodkow);
            }

            // Psp:
            Pozycja przychodySplatPozyczek = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Psp);
            if (dataRow != null && Dokument.PozycjePrzychod != null)
            {
                przychodySplatPozyczek.Zmiana = Dokument.PozycjePrzychod.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Psp));
                przychodySplatPozyczek.PoZmianie = Dokument.PozycjePrzychod.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Psp));
                przychodySplatPozyczek.PrzedZmiana = przychodySplatPozyczek.PoZmianie - przychodySplatPozyczek.Zmiana;
                ZaktualizujWiersz(dataRow, przychodySplatPozyczek);
            }


            // Rozchody:
            Pozycja rozchody = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_R);
            if (dataRow != null && Dokument.PozycjeRozchod != null)
            {
                rozchody.Zmiana = Dokument.PozycjeRozchod.WartoscZmiany;
                rozchody.PoZmianie = Dokument.PozycjeRozchod.WartoscPoZmianie;
                rozchody.PrzedZmiana = rozchody.PoZmianie - rozchody.Zmiana;
                ZaktualizujWiersz(dataRow, rozchody);
            }


            //Bilans:
            Pozycja bilans = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == (POZYCJA_SYMBOL_B));
            if (dataRow != null)
            {
                // Balance = incomes + revenues - expenditures - outflows. For example, 1050 + 100
                // - 1100 - 50 = 0 after the change. Any missing section contributes its newly
                // constructed Pozycja values.
                bilans.PrzedZmiana = dochody.PrzedZmiana + przychody.PrzedZmiana - wydatki.PrzedZmiana - rozchody.PrzedZmiana;
                bilans.Zmiana = dochody.Zmiana + przychody.Zmiana - wydatki.Zmiana - rozchody.Zmiana;
                bilans.PoZmianie = dochody.PoZmianie + przychody.PoZmianie - wydatki.PoZmianie - rozchody.PoZmianie;
                ZaktualizujWiersz(dataRow, bilans);
            }


            // Wsk242do2021 = (Db-Wb)+(Ndw)+(Ws)
            Pozycja art24202021 = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == (POZYCJA_SYMBOL_Wsk242do2021));
            if (dataRow != null)
            {
                // Unlike the position blocks, the indicator rows compute before-change and
                // after-change directly and derive Zmiana from them afterwards. For example, Db-Wb
                // = 150, Ndw = 20 and Ws = 30 give 200.
                art24202021.PrzedZmiana = dochodyBiezaceUprzedniaKonstrukcjaDb.PrzedZmiana - wydatkiBiezaceUprzedniaKonstrukcjaWb.PrzedZmiana
                    + przychodyNierozchodowe.PrzedZmiana + przychodyZWolnychSrodkow.PrzedZmiana;
                art24202021.PoZmianie = dochodyBiezaceUprzedniaKonstrukcjaDb.PoZmianie - wydatkiBiezaceUprzedniaKonstrukcjaWb.PoZmianie
                    + przychodyNierozchodowe.PoZmianie + przychodyZWolnychSrodkow.PoZmianie;
                // Zmiana is taken as the difference of the two computed totals, so it stays
                // consistent with them.
                art24202021.Zmiana = art24202021.PoZmianie - art24202021.PrzedZmiana;
                ZaktualizujWiersz(dataRow, art24202021);
            }

            // Wsk242od2022 = (Db-Wb)+(Ndw)+(Ws)+(Sp)
            Pozycja art242Od2022 = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Wsk242od2022);
            if (dataRow != null)
            {
                // Same as the previous indicator plus Sp. With the example values and Sp = 5 the
                // result is 205.
                art242Od2022.PrzedZmiana = dochodyBiezaceUprzedniaKonstrukcjaDb.PrzedZmiana - wydatkiBiezaceUprzedniaKonstrukcjaWb.PrzedZmiana
                    + przychodyNierozchodowe.PrzedZmiana + przychodyZWolnychSrodkow.PrzedZmiana + przychodySplatPozyczek.PrzedZmiana;
                art242Od2022.PoZmianie = dochodyBiezaceUprzedniaKonstrukcjaDb.PoZmianie - wydatkiBiezaceUprzedniaKonstrukcjaWb.PoZmianie
                    + przychodyNierozchodowe.PoZmianie + przychodyZWolnychSrodkow.PoZmianie + przychodySplatPozyczek.PoZmianie;
                art242Od2022.Zmiana = art242Od2022.PoZmianie - art242Od2022.PrzedZmiana;
                ZaktualizujWiersz(dataRow, art242Od2022);
            }

            // Wsk242od2023 = (Db-Wb)+(Ndw)+(Sp)
            Pozycja art242od2023 = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Wsk242od2023);
            if (dataRow != null)
            {
                // Drops Ws and keeps Sp. With the same example values this gives 150 + 20 + 5 =
                // 175.
                art242od2023.PrzedZmiana = dochodyBiezaceUprzedniaKonstrukcjaDb.PrzedZmiana - wydatkiBiezaceUprzedniaKonstrukcjaWb.PrzedZmiana
                    + przychodyNierozchodowe.PrzedZmiana + przychodySplatPozyczek.PrzedZmiana;
                art242od2023.PoZmianie = dochodyBiezaceUprzedniaKonstrukcjaDb.PoZmianie - wydatkiBiezaceUprzedniaKonstrukcjaWb.PoZmianie
                    + przychodyNierozchodowe.PoZmianie + przychodySplatPozyczek.PoZmianie;
                art242od2023.Zmiana = art242od2023.PoZmianie - art242od2023.PrzedZmiana;
                ZaktualizujWiersz(dataRow, art242od2023);
            }


            //Wsk243v2020
            Pozycja art243v2020 = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == (POZYCJA_SYMBOL_Wsk243v2020));
            if (dataRow != null)
            {
                // The denominator is Db minus the Dscb subset. When it is zero, this side is not
                // assigned and keeps its newly constructed value, which avoids dividing by zero.
                if ((dochodyBiezaceUprzedniaKonstrukcjaDb.PrzedZmiana - dochodyBiezace.PrzedZmiana) != 0)
                {
                    // Numerator: Db minus Dscbr, minus (Wb less Wbp, Wsz and Wod), plus Dsm. For
                    // example, Db 850, Dscbr 50, Wb 700, Wbp 30, Wsz 10, Wod 20, Dsm 40 and Dscb
                    // 100 give (800 - 640 + 40) / 750 ≈ 0.2667.
                    art243v2020.PrzedZmiana = (dochodyBiezaceUprzedniaKonstrukcjaDb.PrzedZmiana - dochodyBiezaceRealizacja.PrzedZmiana - (wydatkiBiezaceUprzedniaKonstrukcjaWb.PrzedZmiana - wydatkiBiezace.PrzedZmiana - splataZobowiazanWydatekBiezacego.PrzedZmiana - wydatkiNaObslugeDlugu.PrzedZmiana) + dochodyZeSprzedazyMajatku.PrzedZmiana) / (dochodyBiezaceUprzedniaKonstrukcjaDb.PrzedZmiana - dochodyBiezace.PrzedZmiana);
                }
                if ((dochodyBiezaceUprzedniaKonstrukcjaDb.PoZmianie - dochodyBiezace.PoZmianie) != 0)
                {
                    art243v2020.PoZmianie = (dochodyBiezaceUprzedniaKonstrukcjaDb.PoZmianie - dochodyBiezaceRealizacja.PoZmianie - (wydatkiBiezaceUprzedniaKonstrukcjaWb.PoZmianie - wydatkiBiezace.PoZmianie - splataZobowiazanWydatekBiezacego.PoZmianie - wydatkiNaObslugeDlugu.PoZmianie) + dochodyZeSprzedazyMajatku.PoZmianie) / (dochodyBiezaceUprzedniaKonstrukcjaDb.PoZmianie - dochodyBiezace.PoZmianie);
                }
                // The change is the difference of the two ratios. If one side was skipped for a
                // zero denominator, the result uses that side's newly constructed value.
                art243v2020.Zmiana = art243v2020.PoZmianie - art243v2020.PrzedZmiana;
                ZaktualizujWiersz(dataRow, art243v2020);
            }

            //Wsk243v2026
            Pozycja art243v2026 = new Pozycja();
            dataRow = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<String>(KOLUMNA_Symbol) == (POZYCJA_SYMBOL_Wsk243v2026));
            if (dataRow != null)
            {
                // Same zero-denominator guard as the v2020 ratio, with the same Db minus Dscb
                // denominator.
                if ((dochodyBiezaceUprzedniaKonstrukcjaDb.PrzedZmiana - dochodyBiezace.PrzedZmiana) != 0)
                {
                    // Identical to the v2020 numerator without the Dsm term. With the example
                    // values above this gives 160 / 750 ≈ 0.2133.
                    art243v2026.PrzedZmiana = (dochodyBiezaceUprzedniaKonstrukcjaDb.PrzedZmiana - dochodyBiezaceRealizacja.PrzedZmiana - (wydatkiBiezaceUprzedniaKonstrukcjaWb.PrzedZmiana - wydatkiBiezace.PrzedZmiana - splataZobowiazanWydatekBiezacego.PrzedZmiana - wydatkiNaObslugeDlugu.PrzedZmiana)) / (dochodyBiezaceUprzedniaKonstrukcjaDb.PrzedZmiana - dochodyBiezace.PrzedZmiana);
                }
                if ((dochodyBiezaceUprzedniaKonstrukcjaDb.PoZmianie - dochodyBiezace.PoZmianie) != 0)
                {
                    art243v2026.PoZmianie = (dochodyBiezaceUprzedniaKonstrukcjaDb.PoZmianie - dochodyBiezaceRealizacja.PoZmianie - (wydatkiBiezaceUprzedniaKonstrukcjaWb.PoZmianie - wydatkiBiezace.PoZmianie - splataZobowiazanWydatekBiezacego.PoZmianie - wydatkiNaObslugeDlugu.PoZmianie)) / (dochodyBiezaceUprzedniaKonstrukcjaDb.PoZmianie - dochodyBiezace.PoZmianie);
                }
                // The change is computed the same way as for v2020, from the two ratios of this
                // row.
                art243v2026.Zmiana = art243v2026.PoZmianie - art243v2026.PrzedZmiana;
                ZaktualizujWiersz(dataRow, art243v2026);
            }
        }


    }
}
