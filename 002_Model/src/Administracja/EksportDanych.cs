/*
 * Turns each document listed in a DataTable into flat export records, one record per period column
 * of that document's detail table. PodajListeDoEksportuWPF loads a Dokument and its WPF by the
 * row's pl_ID. It builds an index that maps period numbers to detail column names and to labels,
 * then picks a record layout by wpf.Tag. Each layout reads one period column from consecutive
 * detail rows into fixed fields, so the row order of DetailDataTable and the field order of the
 * record type must agree. Records of several types go into one caller-supplied ArrayList, in
 * document order and then period order.
 */
namespace Model.Administracja
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Common;
    using Model;
    using Uchwaly;
    using UchwalyWPF;

    public partial class EksportDanych : Common.Element
    {
        /// <summary>
        /// Appends export records for every document row to lista, which is neither cleared nor
        /// replaced, so any earlier items stay in front. For a document whose tag matches a layout,
        /// the number of records is eight plus the count of forecast years. With RokBudzetowy 2024
        /// and OstRokPrognozyDluguWPF 2026 that is 8 + 3 = 11 records. A document whose tag matches
        /// no layout adds nothing and raises no error. An exception in any document stops the whole
        /// method, and records already appended for earlier documents stay in lista.
        /// </summary>
        private void PodajListeDoEksportuWPF(DataTable aktualneNaDzienProjektyWPF, ArrayList lista)
        {
            // Documents are handled in the table's row order, and all records of one document are
            // appended before the next document starts. So the output is grouped by document. An
            // empty table adds nothing, raises no progress event and never reaches the GC.Collect
            // call at the end of the loop body.
            for (int indeksDokumentu = 0; indeksDokumentu < aktualneNaDzienProjektyWPF.Rows.Count; indeksDokumentu++)
            {
                // The cast is an unboxing cast, so pl_ID must hold a boxed Guid. DBNull or a
                // string there throws InvalidCastException and ends the whole method. The Dokument
                // built from it supplies the budget year, the forecast range, the unit data and
                // the values used for PODST_PRAWNA and SR_7 below.
                Dokument dokument = new Dokument((Guid)aktualneNaDzienProjektyWPF.Rows[indeksDokumentu]["pl_ID"]);
                // The WPF object built from the document gives the two things each layout branch
                // depends on. Tag selects which branch runs. DetailDataTable supplies every
                // numeric value, with one row per record field and one column per period.
                WPF wpf = new WPF(dokument);
                // Both tables are keyed by period number 0, 1, 2 and so on, and must stay aligned:
                // the same key names the detail column in kolumnyOkresow and its label in
                // etykietyOkresow. They are rebuilt for every document because the labels and the
                // number of forecast columns depend on that document's years.
                Hashtable kolumnyOkresow = new Hashtable();
                // Labels end up in the ROK field of each record. So ROK carries a computed year
                // text such as "Wykonanie 2017" rather than a bare number. The detail column name
                // itself is never written to the record.
                Hashtable etykietyOkresow = new Hashtable();
                // Progress is reported with the document's name before the tag is checked. It
                // therefore fires for every document, including those whose tag matches no layout
                // and which add no records.
                Model.Common.AbstractDomainClass.onSubProgressChanged(dokument.PobierzNazwe());

                #region SIP

                // Keys 0 to 5 hold six past-execution columns, oldest first, followed by two
                // columns for the previous year at keys 6 and 7. The two-digit suffix of each
                // column name matches the year offset used for its label below: "wpfp_Wykonanie07"
                // at key 0 pairs with RokBudzetowy - 7. Renumbering one table without the other
                // would put the wrong year label on the values.
                kolumnyOkresow.Add(0, "wpfp_Wykonanie07");
                kolumnyOkresow.Add(1, "wpfp_Wykonanie06");
                kolumnyOkresow.Add(2, "wpfp_Wykonanie05");
                kolumnyOkresow.Add(3, "wpfp_Wykonanie04");
                kolumnyOkresow.Add(4, "wpfp_Wykonanie03");
                kolumnyOkresow.Add(5, "wpfp_Wykonanie02");
                kolumnyOkresow.Add(6, "wpfp_Plan3Kwartal01");
                kolumnyOkresow.Add(7, "wpfp_PrzewidywaneWykonanie01");
                // Worked example with RokBudzetowy 2024: key 0 gets "Wykonanie 2017", key 3 gets
                // "Wykonanie 2020" and key 5 gets "Wykonanie 2022". The labels are built by string
                // concatenation of the integer year, with one space after the word.
                etykietyOkresow.Add(0, "Wykonanie " + (dokument.RokBudzetowy - 7));
                etykietyOkresow.Add(1, "Wykonanie " + (dokument.RokBudzetowy - 6));
                etykietyOkresow.Add(2, "Wykonanie " + (dokument.RokBudzetowy - 5));
                etykietyOkresow.Add(3, "Wykonanie " + (dokument.RokBudzetowy - 4));
                etykietyOkresow.Add(4, "Wykonanie " + (dokument.RokBudzetowy - 3));
                etykietyOkresow.Add(5, "Wykonanie " + (dokument.RokBudzetowy - 2));
                // Keys 6 and 7 both carry the year before RokBudzetowy but read different columns.
                // With RokBudzetowy 2024 they become "Plan 3 kw. 2023" from wpfp_Plan3Kwartal01
                // and "Przewidywane wykonanie 2023" from wpfp_PrzewidywaneWykonanie01. So one
                // calendar year can appear twice in the output with different values.
                etykietyOkresow.Add(6, "Plan 3 kw. " + (dokument.RokBudzetowy - 1));
                etykietyOkresow.Add(7, "Przewidywane wykonanie " + (dokument.RokBudzetowy - 1));

                #endregion

                // Forecast years run from RokBudzetowy up to and including OstRokPrognozyDluguWPF.
                // If the last year is smaller than the budget year, the loop runs zero times and
                // the document exports only the eight fixed periods. If the two years are equal,
                // exactly one forecast period is added.
                for (int rok = dokument.RokBudzetowy; rok <= dokument.OstRokPrognozyDluguWPF; rok++)
                {
                    // The new key is the current Count, so keys continue as 8, 9, 10 and so on
                    // without gaps, and Hashtable.Add never meets a duplicate. Both tables have
                    // the same Count at every step, so the label gets the same key as its column.
                    // The column name has no space ("Prognoza2024") while the label has one
                    // ("Prognoza 2024"). DetailDataTable must have a column with exactly that name
                    // for every forecast year, or the later lookup fails.
                    kolumnyOkresow.Add(kolumnyOkresow.Count, "Prognoza" + rok);
                    etykietyOkresow.Add(etykietyOkresow.Count, "Prognoza " + rok);
                }
                // Three tags share the widest 2020 layout, which has 109 value rows. The branches
                // are tested in turn, and the tags they test are all distinct, so at most one
                // branch runs per document. A tag not named in any branch falls through every test
                // and the document contributes no records.
                if (wpf.Tag == "WPF2020_3" || wpf.Tag == "WPF2022_1" || wpf.Tag == "WPF2022_2")
                {
                    #region SIP

                    // One record is produced per period, in key order: the six execution years
                    // first, then plan, predicted and the forecast years. Only this branch fills
                    // SR_7. It is an empty string when WyborSredniejSiedmioletniej is
                    // DBNull.Value; otherwise the value goes through Convert.ToInt16 and then
                    // ToString, so a stored 1 becomes "1". A value outside the Int16 range, or one
                    // that cannot be converted, throws and ends the method.
                    for (int okres = 0; okres < kolumnyOkresow.Count; okres++)
                    {
                        // REGON and the code fields come from dokument.Jednostka and are identical
                        // in every record of one document; only ROK and the values change per
                        // period. PODST_PRAWNA unboxes PodstawaPrawnaProcNaprawczejWPF as a Guid,
                        // so that property must hold a Guid for this branch to succeed. It then
                        // looks the Guid up in the dictionary snapshot for
                        // base.StanSlownikaNaDzien and writes that entry's Kod as text. The lookup
                        // is repeated for every period even though it gives the same result each
                        // time.
                        DBFStruct_WPF2020 item = new DBFStruct_WPF2020
                        {
                            REGON = dokument.Jednostka.Regon,
                            WK = dokument.Jednostka.WK,
                            PK = dokument.Jednostka.PK,
                            GK = dokument.Jednostka.GK,
                            GT = dokument.Jednostka.GT,
                            PT = dokument.Jednostka.PT,
                            KODMSWIA = dokument.Jednostka.KodMSWiA,
                            PODST_PRAWNA = SlownikHelper.GetInstance(base.StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)dokument.PodstawaPrawnaProcNaprawczejWPF).Kod.ToString(),
                            SR_7 = (dokument.WyborSredniejSiedmioletniej == DBNull.Value) ? "" : Convert.ToInt16(dokument.WyborSredniejSiedmioletniej).ToString(),
                            ROK = etykietyOkresow[okres].ToString()
                        };
                        // The row cursor starts at -1 because every read below pre-increments it,
                        // so the first read takes row 0. Each read advances the cursor by exactly
                        // one, so a field's row is its position in the list. Inserting, removing
                        // or swapping a line shifts every later field onto a different row with no
                        // error. The cursor is reset for each period so every record reads from
                        // row 0 again.
                        int indeksWiersza = -1;

                        // The (decimal) cast is an unboxing cast: each cell must hold a boxed
                        // decimal. DBNull, double or int in a cell throws InvalidCastException.
                        // The column is chosen by name from kolumnyOkresow, and a name missing
                        // from the table throws. Worked example: with RokBudzetowy 2024 and okres
                        // 8, this reads Rows[0]["Prognoza2024"], while okres 0 reads
                        // Rows[0]["wpfp_Wykonanie07"].
                        item.W1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_5 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_5_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_2_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_2_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // In this layout the W1 group takes rows 0 to 10, so W2 reads row 11. Up
                        // to W2_1_3_2 at row 18, the row positions are the same as in the
                        // WPF2020_1/WPF2020_2 layout below.
                        item.W2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_2_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_3_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W2_1_3_3 at row 19 exists only in this layout. From here on every field
                        // sits one row later than the same field in the WPF2020_1/WPF2020_2
                        // layout, so W2_2 reads row 20 here but row 19 there.
                        item.W2_1_3_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_2_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_2_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W3 reads row 23 here, against row 22 in the narrower 2020 layout,
                        // because of the extra W2_1_3_3 row above. W3_1 follows at row 24 and W4
                        // starts at row 25.
                        item.W3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_2_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_4_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_5 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_5_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // The W5 group starts at row 36. Its sub-rows run down to W5_1_1_3_3,
                        // followed by a W5_1_1_4 row that the narrower 2020 layout does not have.
                        item.W5 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1_1_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1_1_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1_1_3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1_1_3_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1_1_3_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W5_1_1_4 at row 45 is the second row found only in this layout. After it
                        // the offset against the WPF2020_1/WPF2020_2 layout grows to two rows, so
                        // W5_2 is row 46 here and row 44 there.
                        item.W5_1_1_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W6 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W6_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W7 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W7_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W7_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W8 reads row 52 here and row 50 in the narrower layout. That matches the
                        // two extra rows counted so far.
                        item.W8 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_1_vROD_2020 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_1_vROD_2026 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W8_1_vROD_2023 at row 56 is a third row found only in this layout. The
                        // field order is _2020, _2026, _2023: it is not sorted by name, and it
                        // must follow the detail rows as they are rather than be reordered. The
                        // offset becomes three rows, so W8_2 is row 57 here and 54 there.
                        item.W8_1_vROD_2023 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_2_v2020 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_2_v2026 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_4_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // Rows 64 to 68 hold the five Wart fields, which exist only in this
                        // layout, and raise the offset against the narrower layout to eight rows.
                        // They sit between W8_4_1 and W9, so W9 lands on row 69 here and on row 61
                        // in the WPF2020_1/WPF2020_2 branch.
                        item.Wart15zoc_ZD = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.Wart15zoc_8_1_ROD = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.Wart15zoc_8_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.Wart15zoc_8_4_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.Wart7_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // The W9 group takes rows 69 to 81 in four sub-blocks of three (W9_n,
                        // W9_n_1, W9_n_1_1), the first of which begins with W9 itself. Each
                        // sub-block here is eight rows later than in the narrower layout.
                        item.W9 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_1_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_2_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_2_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_3_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_4_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_4_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W10 reads row 82. The W10 group runs to row 100, with W10_7 and its
                        // nested sub-rows in the middle, at rows 88 to 93.
                        item.W10 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_1_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_5 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_6 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_7 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_7_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_7_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_7_2_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_7_2_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_7_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_8 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_9 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W10_10 and W10_11 at rows 99 and 100 are the last rows found only in
                        // this layout, and bring the total offset to ten rows. W11 reads row 101
                        // here and row 91 in the WPF2020_1/WPF2020_2 branch.
                        item.W10_10 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_11 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // The W12 group takes rows 105 to 108, after the four W11 rows from 101 to
                        // 104.
                        item.W12 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // This is the last value read, at row 108, so the detail table needs at
                        // least 109 rows. With fewer, indexing throws IndexOutOfRangeException at
                        // the first missing row, and the method stops with earlier records already
                        // in lista. Rows after 108 are never read.
                        item.W12_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // NAZWAJST is set after all values and is the same unit name for every
                        // period of the document.
                        item.NAZWAJST = dokument.Jednostka.Nazwa;
                        // The record is appended only after every field has been set. If the
                        // record type is a value type, Add stores a boxed copy, so assignments
                        // made after it would not reach the list. lista receives records of
                        // several different types across documents, so readers of the list must
                        // handle each type.
                        lista.Add(item);
                    }

                    #endregion
                }
                else if (wpf.Tag == "WPF2020_1" || wpf.Tag == "WPF2020_2")
                {
                    #region SIP

                    // WPF2020_1 and WPF2020_2 use the same DBFStruct_WPF2020 record type as the
                    // wider branch above, but with 99 value rows. This branch sets no SR_7. It
                    // also leaves unassigned the fields found only in the wider layout: W2_1_3_3,
                    // W5_1_1_4, W8_1_vROD_2023, the five Wart fields, W10_10 and W10_11. Those
                    // fields keep whatever values the record type gives them on creation.
                    for (int okres = 0; okres < kolumnyOkresow.Count; okres++)
                    {
                        // The identification fields and PODST_PRAWNA are filled exactly as in the
                        // wider branch. The document must therefore hold a Guid in
                        // PodstawaPrawnaProcNaprawczejWPF here too, and the dictionary lookup is
                        // again repeated for every period.
                        DBFStruct_WPF2020 item = new DBFStruct_WPF2020
                        {
                            REGON = dokument.Jednostka.Regon,
                            WK = dokument.Jednostka.WK,
                            PK = dokument.Jednostka.PK,
                            GK = dokument.Jednostka.GK,
                            GT = dokument.Jednostka.GT,
                            PT = dokument.Jednostka.PT,
                            KODMSWIA = dokument.Jednostka.KodMSWiA,
                            PODST_PRAWNA = SlownikHelper.GetInstance(base.StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)dokument.PodstawaPrawnaProcNaprawczejWPF).Kod.ToString(),
                            ROK = etykietyOkresow[okres].ToString()
                        };
                        // The cursor restarts at -1 for each period and is pre-incremented before
                        // every read. Each period's record therefore maps row 0 to W1 and
                        // continues one row per field.
                        int indeksWiersza = -1;

                        // This layout reads 99 rows, 0 to 98. The W1 group takes rows 0 to 10,
                        // with the same names and positions as in the wider layout.
                        item.W1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_5 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_5_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_2_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_2_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_2_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W2_1_3_2 at row 18 closes the W2_1_3 block in this layout. W2_2 follows
                        // at row 19, whereas the wider layout puts W2_1_3_3 there.
                        item.W2_1_3_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_2_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_2_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W3 reads row 22 and W3_1 row 23; the W4 group follows at rows 24 to 34.
                        item.W3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_2_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_4_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_5 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_5_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W5 reads row 35. Its group ends with W5_2 at row 44, since there is no
                        // W5_1_1_4 row in this layout.
                        item.W5 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1_1_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1_1_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1_1_3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1_1_3_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1_1_3_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W6 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W6_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W7 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W7_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W7_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W8 reads row 50. It opens the W8 block that runs to W8_4_1 at row 60.
                        item.W8 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // Only the _2020 and _2026 variants of W8_1 are read here, at rows 52 and
                        // 53. W8_1_vROD_2023 is not set by this branch.
                        item.W8_1_vROD_2020 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_1_vROD_2026 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_2_v2020 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_2_v2026 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_4_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W9 reads row 61, directly after W8_4_1, since the Wart rows of the wider
                        // layout are absent. The four three-row W9 sub-blocks fill rows 61 to 73.
                        item.W9 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_1_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_2_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_2_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_3_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_4_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_4_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W10 reads row 74. The group continues through W10_7 and its nested
                        // sub-rows up to W10_9 at row 90.
                        item.W10 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_1_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_5 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_6 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_7 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_7_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_7_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_7_2_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_7_2_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_7_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_8 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W10_9 at row 90 is the last W10 field here. W11 follows directly at row
                        // 91, because W10_10 and W10_11 are not part of this layout.
                        item.W10_9 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W12 reads row 95, and the W12 group ends the layout at row 98.
                        item.W12 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // This is the last value read, at row 98, so the detail table needs at
                        // least 99 rows. If it has more, the extra rows are ignored.
                        item.W12_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.NAZWAJST = dokument.Jednostka.Nazwa;
                        // One DBFStruct_WPF2020 record per period is appended, in period order,
                        // after all its fields have been set.
                        lista.Add(item);
                    }

                    #endregion
                }

                else if (wpf.Tag == "WPF2014_1")
                {
                    #region SIP

                    // Only the WPF2014_1 tag reaches this branch. It fills DBFStruct_WPF2014_1
                    // from 109 rows, 0 to 108. PODST_PRAWNA is set as in the 2020 branches, so the
                    // document needs a Guid in PodstawaPrawnaProcNaprawczejWPF; SR_7 does not
                    // appear.
                    for (int okres = 0; okres < kolumnyOkresow.Count; okres++)
                    {
                        // The unit identification and the ROK label are the same as in every other
                        // branch; only the value fields below differ between layouts.
                        DBFStruct_WPF2014_1 item = new DBFStruct_WPF2014_1
                        {
                            REGON = dokument.Jednostka.Regon,
                            WK = dokument.Jednostka.WK,
                            PK = dokument.Jednostka.PK,
                            GK = dokument.Jednostka.GK,
                            GT = dokument.Jednostka.GT,
                            PT = dokument.Jednostka.PT,
                            KODMSWIA = dokument.Jednostka.KodMSWiA,
                            PODST_PRAWNA = SlownikHelper.GetInstance(base.StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)dokument.PodstawaPrawnaProcNaprawczejWPF).Kod.ToString(),
                            ROK = etykietyOkresow[okres].ToString()
                        };
                        // The cursor starts at -1 so the first pre-increment reads row 0. It is
                        // reset for each period record.
                        int indeksWiersza = -1;
                        // The field order differs from the 2020 layouts from row 5 onwards, so the
                        // row positions cannot be reused across those branches. Rows 0 to 104
                        // carry the same field names in the same order as the WPF2013_4 layout
                        // below.
                        item.W1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W1_1_3_1 at row 5 has no counterpart in the 2020 layouts, where row 5 is
                        // W1_1_4. That is why the two families diverge this early.
                        item.W1_1_3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_5 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_2_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_2_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W2_1_1_1 reads row 14. The W2 group then runs through W2_1_3_1_2 at row
                        // 19 to W2_2 at row 20.
                        item.W2_1_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_3_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_3_1_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W3 at row 21 has no sub-rows in this layout, so W4 starts immediately at
                        // row 22. The W4 group ends with W4_4_1 at row 30.
                        item.W3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_2_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_4_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W5 reads row 31. Its group is shorter than in the 2020 layouts and ends
                        // with W5_2 at row 37.
                        item.W5 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1_1_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1_1_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W6 and W7 are single rows, 38 and 39, without sub-rows. W8 follows at
                        // row 40 with W8_1 and W8_2.
                        item.W6 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W7 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W9 reads row 43. W9_1 to W9_5 are plain rows, and only W9_6 and W9_7
                        // carry a _1 sub-row, ending at row 52.
                        item.W9 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_5 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_6 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_6_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_7 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_7_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W10 and W10_1 take rows 53 and 54. W11 and its sub-rows follow at rows
                        // 55 to 63.
                        item.W10 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11_3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11_3_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11_5 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11_6 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W12 reads row 64 and opens the longest group of the layout: eight
                        // sub-blocks running to W12_8_1 at row 84.
                        item.W12 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_1_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_2_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_2_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_3_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_4_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_4_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_5 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_5_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_6 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_6_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_7 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_7_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_8 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_8_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W13 reads row 85, followed by seven plain sub-rows to row 92.
                        item.W13 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W13_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W13_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W13_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W13_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W13_5 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W13_6 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W13_7 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W14 reads row 93, with W14_3 carrying three sub-rows, and the group ends
                        // with W14_4 at row 100. The W15 group follows at rows 101 to 104.
                        item.W14 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W14_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W14_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W14_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W14_3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W14_3_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W14_3_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W14_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W15 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W15_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W15_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W15_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W16 and its three sub-rows, rows 105 to 108, exist only in this layout.
                        // They are the only difference from the WPF2013_4 layout, which stops
                        // after W15_2 at row 104.
                        item.W16 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W16_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W16_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // This is the last value read, at row 108, so the table needs at least 109
                        // rows.
                        item.W16_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.NAZWAJST = dokument.Jednostka.Nazwa;
                        // The DBFStruct_WPF2014_1 record is appended once all its values and
                        // NAZWAJST are set.
                        lista.Add(item);
                    }

                    #endregion
                }
                else if (wpf.Tag == "WPF2013_4")
                {
                    #region SIP

                    // Only WPF2013_4 reaches this branch. It fills DBFStruct_WPF2013_4 from 105
                    // rows, 0 to 104. This branch sets no PODST_PRAWNA, so it never reads
                    // PodstawaPrawnaProcNaprawczejWPF, and a document without that value still
                    // exports.
                    for (int okres = 0; okres < kolumnyOkresow.Count; okres++)
                    {
                        // The initializer sets the unit codes and the ROK label only; the values
                        // follow through the row cursor.
                        DBFStruct_WPF2013_4 item = new DBFStruct_WPF2013_4
                        {
                            REGON = dokument.Jednostka.Regon,
                            WK = dokument.Jednostka.WK,
                            PK = dokument.Jednostka.PK,
                            GK = dokument.Jednostka.GK,
                            GT = dokument.Jednostka.GT,
                            PT = dokument.Jednostka.PT,
                            KODMSWIA = dokument.Jednostka.KodMSWiA,
                            ROK = etykietyOkresow[okres].ToString()
                        };
                        // The cursor is reset to -1 for every period, so each record starts
                        // reading at row 0.
                        int indeksWiersza = -1;
                        // The 105 reads follow the same field order as rows 0 to 104 of the
                        // WPF2014_1 layout above. Changing one of the two lists does not change
                        // the other.
                        item.W1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_1_5 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_2_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W1_2_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_3_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_1_3_1_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W2_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W3 at row 21 is a single row, and the W4 group follows from row 22.
                        item.W3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_2_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W4_4_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1_1_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_1_1_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W5_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W6 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W7 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W8_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W9 reads row 43, matching the WPF2014_1 layout row for row.
                        item.W9 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_5 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_6 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_6_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_7 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W9_7_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W10_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11_3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11_3_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11_5 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W11_6 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // The W12 group spans rows 64 to 84, as in the WPF2014_1 layout.
                        item.W12 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_1_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_2_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_2_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_3_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_4_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_4_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_5 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_5_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_6 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_6_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_7 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_7_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_8 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W12_8_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W13 reads row 85 and W14 starts at row 93, three lines further down.
                        item.W13 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W13_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W13_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W13_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W13_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W13_5 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W13_6 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W13_7 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W14 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W14_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W14_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W14_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W14_3_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W14_3_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W14_3_3 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W14_4 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // W15 at row 101 opens the final group of this layout.
                        item.W15 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W15_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.W15_1_1 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        // This is the last value read, at row 104, so the table needs at least 105
                        // rows.
                        item.W15_2 = (decimal)wpf.DetailDataTable.Rows[++indeksWiersza][kolumnyOkresow[okres].ToString()];
                        item.NAZWAJST = dokument.Jednostka.Nazwa;
                        // One DBFStruct_WPF2013_4 record per period is appended.
                        lista.Add(item);
                    }

                    #endregion
                }
                else if (wpf.Tag == "WPF2013_2" || wpf.Tag == "WPF2013_3")
                {
                    #region SIP

                    // WPF2013_2 and WPF2013_3 share DBFStruct_WPF2013_2_3, which has no
                    // PODST_PRAWNA. Every field, NAZWAJST included, is set inside one object
                    // initializer, so the record is complete before it is appended. Against the
                    // WPF2013_4 layout, the rows shift early: W2_1_3_1_1 and W2_1_3_1_2 do not
                    // exist here, so W3 is row 19 here but row 21 there. The layout also adds W6
                    // sub-rows, W9_8 and W9_8_1, has no W12_5 to W12_8 or W15, and ends with
                    // W14_4.
                    for (int okres = 0; okres < kolumnyOkresow.Count; okres++)
                    {
                        // This layout uses literal row numbers 0 to 93, so the table needs at
                        // least 94 rows. There is no counter here. Adding a field in the middle
                        // means renumbering every index after it by hand. All values come from the
                        // same period column, kolumnyOkresow[okres].
                        DBFStruct_WPF2013_2_3 item = new DBFStruct_WPF2013_2_3
                        {
                            REGON = dokument.Jednostka.Regon,
                            WK = dokument.Jednostka.WK,
                            PK = dokument.Jednostka.PK,
                            GK = dokument.Jednostka.GK,
                            GT = dokument.Jednostka.GT,
                            PT = dokument.Jednostka.PT,
                            KODMSWIA = dokument.Jednostka.KodMSWiA,
                            ROK = etykietyOkresow[okres].ToString(),
                            W1 = (decimal)wpf.DetailDataTable.Rows[0][kolumnyOkresow[okres].ToString()],
                            W1_1 = (decimal)wpf.DetailDataTable.Rows[1][kolumnyOkresow[okres].ToString()],
                            W1_1_1 = (decimal)wpf.DetailDataTable.Rows[2][kolumnyOkresow[okres].ToString()],
                            W1_1_2 = (decimal)wpf.DetailDataTable.Rows[3][kolumnyOkresow[okres].ToString()],
                            W1_1_3 = (decimal)wpf.DetailDataTable.Rows[4][kolumnyOkresow[okres].ToString()],
                            W1_1_3_1 = (decimal)wpf.DetailDataTable.Rows[5][kolumnyOkresow[okres].ToString()],
                            W1_1_4 = (decimal)wpf.DetailDataTable.Rows[6][kolumnyOkresow[okres].ToString()],
                            W1_1_5 = (decimal)wpf.DetailDataTable.Rows[7][kolumnyOkresow[okres].ToString()],
                            W1_2 = (decimal)wpf.DetailDataTable.Rows[8][kolumnyOkresow[okres].ToString()],
                            W1_2_1 = (decimal)wpf.DetailDataTable.Rows[9][kolumnyOkresow[okres].ToString()],
                            W1_2_2 = (decimal)wpf.DetailDataTable.Rows[10][kolumnyOkresow[okres].ToString()],
                            W2 = (decimal)wpf.DetailDataTable.Rows[11][kolumnyOkresow[okres].ToString()],
                            W2_1 = (decimal)wpf.DetailDataTable.Rows[12][kolumnyOkresow[okres].ToString()],
                            W2_1_1 = (decimal)wpf.DetailDataTable.Rows[13][kolumnyOkresow[okres].ToString()],
                            W2_1_1_1 = (decimal)wpf.DetailDataTable.Rows[14][kolumnyOkresow[okres].ToString()],
                            W2_1_2 = (decimal)wpf.DetailDataTable.Rows[15][kolumnyOkresow[okres].ToString()],
                            W2_1_3 = (decimal)wpf.DetailDataTable.Rows[16][kolumnyOkresow[okres].ToString()],
                            W2_1_3_1 = (decimal)wpf.DetailDataTable.Rows[17][kolumnyOkresow[okres].ToString()],
                            W2_2 = (decimal)wpf.DetailDataTable.Rows[18][kolumnyOkresow[okres].ToString()],
                            W3 = (decimal)wpf.DetailDataTable.Rows[19][kolumnyOkresow[okres].ToString()],
                            W4 = (decimal)wpf.DetailDataTable.Rows[20][kolumnyOkresow[okres].ToString()],
                            W4_1 = (decimal)wpf.DetailDataTable.Rows[21][kolumnyOkresow[okres].ToString()],
                            W4_1_1 = (decimal)wpf.DetailDataTable.Rows[22][kolumnyOkresow[okres].ToString()],
                            W4_2 = (decimal)wpf.DetailDataTable.Rows[23][kolumnyOkresow[okres].ToString()],
                            W4_2_1 = (decimal)wpf.DetailDataTable.Rows[24][kolumnyOkresow[okres].ToString()],
                            W4_3 = (decimal)wpf.DetailDataTable.Rows[25][kolumnyOkresow[okres].ToString()],
                            W4_3_1 = (decimal)wpf.DetailDataTable.Rows[26][kolumnyOkresow[okres].ToString()],
                            W4_4 = (decimal)wpf.DetailDataTable.Rows[27][kolumnyOkresow[okres].ToString()],
                            W4_4_1 = (decimal)wpf.DetailDataTable.Rows[28][kolumnyOkresow[okres].ToString()],
                            W5 = (decimal)wpf.DetailDataTable.Rows[29][kolumnyOkresow[okres].ToString()],
                            W5_1 = (decimal)wpf.DetailDataTable.Rows[30][kolumnyOkresow[okres].ToString()],
                            W5_1_1 = (decimal)wpf.DetailDataTable.Rows[31][kolumnyOkresow[okres].ToString()],
                            W5_1_1_1 = (decimal)wpf.DetailDataTable.Rows[32][kolumnyOkresow[okres].ToString()],
                            W5_2 = (decimal)wpf.DetailDataTable.Rows[33][kolumnyOkresow[okres].ToString()],
                            W6 = (decimal)wpf.DetailDataTable.Rows[34][kolumnyOkresow[okres].ToString()],
                            W6_1 = (decimal)wpf.DetailDataTable.Rows[35][kolumnyOkresow[okres].ToString()],
                            W6_1_1 = (decimal)wpf.DetailDataTable.Rows[36][kolumnyOkresow[okres].ToString()],
                            W6_2 = (decimal)wpf.DetailDataTable.Rows[37][kolumnyOkresow[okres].ToString()],
                            W6_3 = (decimal)wpf.DetailDataTable.Rows[38][kolumnyOkresow[okres].ToString()],
                            W7 = (decimal)wpf.DetailDataTable.Rows[39][kolumnyOkresow[okres].ToString()],
                            W8 = (decimal)wpf.DetailDataTable.Rows[40][kolumnyOkresow[okres].ToString()],
                            W8_1 = (decimal)wpf.DetailDataTable.Rows[41][kolumnyOkresow[okres].ToString()],
                            W8_2 = (decimal)wpf.DetailDataTable.Rows[42][kolumnyOkresow[okres].ToString()],
                            W9 = (decimal)wpf.DetailDataTable.Rows[43][kolumnyOkresow[okres].ToString()],
                            W9_1 = (decimal)wpf.DetailDataTable.Rows[44][kolumnyOkresow[okres].ToString()],
                            W9_2 = (decimal)wpf.DetailDataTable.Rows[45][kolumnyOkresow[okres].ToString()],
                            W9_3 = (decimal)wpf.DetailDataTable.Rows[46][kolumnyOkresow[okres].ToString()],
                            W9_4 = (decimal)wpf.DetailDataTable.Rows[47][kolumnyOkresow[okres].ToString()],
                            W9_5 = (decimal)wpf.DetailDataTable.Rows[48][kolumnyOkresow[okres].ToString()],
                            W9_6 = (decimal)wpf.DetailDataTable.Rows[49][kolumnyOkresow[okres].ToString()],
                            W9_7 = (decimal)wpf.DetailDataTable.Rows[50][kolumnyOkresow[okres].ToString()],
                            W9_7_1 = (decimal)wpf.DetailDataTable.Rows[51][kolumnyOkresow[okres].ToString()],
                            W9_8 = (decimal)wpf.DetailDataTable.Rows[52][kolumnyOkresow[okres].ToString()],
                            W9_8_1 = (decimal)wpf.DetailDataTable.Rows[53][kolumnyOkresow[okres].ToString()],
                            W10 = (decimal)wpf.DetailDataTable.Rows[54][kolumnyOkresow[okres].ToString()],
                            W10_1 = (decimal)wpf.DetailDataTable.Rows[55][kolumnyOkresow[okres].ToString()],
                            W11 = (decimal)wpf.DetailDataTable.Rows[56][kolumnyOkresow[okres].ToString()],
                            W11_1 = (decimal)wpf.DetailDataTable.Rows[57][kolumnyOkresow[okres].ToString()],
                            W11_2 = (decimal)wpf.DetailDataTable.Rows[58][kolumnyOkresow[okres].ToString()],
                            W11_3 = (decimal)wpf.DetailDataTable.Rows[59][kolumnyOkresow[okres].ToString()],
                            W11_3_1 = (decimal)wpf.DetailDataTable.Rows[60][kolumnyOkresow[okres].ToString()],
                            W11_3_2 = (decimal)wpf.DetailDataTable.Rows[61][kolumnyOkresow[okres].ToString()],
                            W11_4 = (decimal)wpf.DetailDataTable.Rows[62][kolumnyOkresow[okres].ToString()],
                            W11_5 = (decimal)wpf.DetailDataTable.Rows[63][kolumnyOkresow[okres].ToString()],
                            W11_6 = (decimal)wpf.DetailDataTable.Rows[64][kolumnyOkresow[okres].ToString()],
                            W12 = (decimal)wpf.DetailDataTable.Rows[65][kolumnyOkresow[okres].ToString()],
                            W12_1 = (decimal)wpf.DetailDataTable.Rows[66][kolumnyOkresow[okres].ToString()],
                            W12_1_1 = (decimal)wpf.DetailDataTable.Rows[67][kolumnyOkresow[okres].ToString()],
                            W12_1_1_1 = (decimal)wpf.DetailDataTable.Rows[68][kolumnyOkresow[okres].ToString()],
                            W12_2 = (decimal)wpf.DetailDataTable.Rows[69][kolumnyOkresow[okres].ToString()],
                            W12_2_1 = (decimal)wpf.DetailDataTable.Rows[70][kolumnyOkresow[okres].ToString()],
                            W12_2_1_1 = (decimal)wpf.DetailDataTable.Rows[71][kolumnyOkresow[okres].ToString()],
                            W12_3 = (decimal)wpf.DetailDataTable.Rows[72][kolumnyOkresow[okres].ToString()],
                            W12_3_1 = (decimal)wpf.DetailDataTable.Rows[73][kolumnyOkresow[okres].ToString()],
                            W12_3_2 = (decimal)wpf.DetailDataTable.Rows[74][kolumnyOkresow[okres].ToString()],
                            W12_4 = (decimal)wpf.DetailDataTable.Rows[75][kolumnyOkresow[okres].ToString()],
                            W12_4_1 = (decimal)wpf.DetailDataTable.Rows[76][kolumnyOkresow[okres].ToString()],
                            W12_4_2 = (decimal)wpf.DetailDataTable.Rows[77][kolumnyOkresow[okres].ToString()],
                            W13 = (decimal)wpf.DetailDataTable.Rows[78][kolumnyOkresow[okres].ToString()],
                            W13_1 = (decimal)wpf.DetailDataTable.Rows[79][kolumnyOkresow[okres].ToString()],
                            W13_2 = (decimal)wpf.DetailDataTable.Rows[80][kolumnyOkresow[okres].ToString()],
                            W13_3 = (decimal)wpf.DetailDataTable.Rows[81][kolumnyOkresow[okres].ToString()],
                            W13_4 = (decimal)wpf.DetailDataTable.Rows[82][kolumnyOkresow[okres].ToString()],
                            W13_5 = (decimal)wpf.DetailDataTable.Rows[83][kolumnyOkresow[okres].ToString()],
                            W13_6 = (decimal)wpf.DetailDataTable.Rows[84][kolumnyOkresow[okres].ToString()],
                            W13_7 = (decimal)wpf.DetailDataTable.Rows[85][kolumnyOkresow[okres].ToString()],
                            W14 = (decimal)wpf.DetailDataTable.Rows[86][kolumnyOkresow[okres].ToString()],
                            W14_1 = (decimal)wpf.DetailDataTable.Rows[87][kolumnyOkresow[okres].ToString()],
                            W14_2 = (decimal)wpf.DetailDataTable.Rows[88][kolumnyOkresow[okres].ToString()],
                            W14_3 = (decimal)wpf.DetailDataTable.Rows[89][kolumnyOkresow[okres].ToString()],
                            W14_3_1 = (decimal)wpf.DetailDataTable.Rows[90][kolumnyOkresow[okres].ToString()],
                            W14_3_2 = (decimal)wpf.DetailDataTable.Rows[91][kolumnyOkresow[okres].ToString()],
                            W14_3_3 = (decimal)wpf.DetailDataTable.Rows[92][kolumnyOkresow[okres].ToString()],
                            W14_4 = (decimal)wpf.DetailDataTable.Rows[93][kolumnyOkresow[okres].ToString()],
                            NAZWAJST = dokument.Jednostka.Nazwa
                        };
                        // One record per period is appended, in period order, after the
                        // initializer has filled it completely.
                        lista.Add(item);
                    }

                    #endregion
                }

                else if (wpf.Tag == "WPF2013_1")
                {
                    #region SIP

                    // Only WPF2013_1 reaches this branch. Its field names use letter suffixes such
                    // as W1a and W1aue instead of the underscore scheme of the other layouts, so
                    // no row position here can be compared with another branch. Rows 0 to 72 are
                    // read by literal index, so the table needs at least 73 rows. Inserting a
                    // field means renumbering every index after it.
                    for (int okres = 0; okres < kolumnyOkresow.Count; okres++)
                    {
                        // The field order follows the detail rows, not the names. For example
                        // W1due is row 6 before W1d at row 7, and W2g is row 13 before W2e at row
                        // 14. Sorting these lines by name would send values into the wrong fields.
                        // There is no W4 field: the W4 group starts at W4_1, row 18.
                        DBFStruct_WPF2013_1 item = new DBFStruct_WPF2013_1
                        {
                            REGON = dokument.Jednostka.Regon,
                            WK = dokument.Jednostka.WK,
                            PK = dokument.Jednostka.PK,
                            GK = dokument.Jednostka.GK,
                            GT = dokument.Jednostka.GT,
                            PT = dokument.Jednostka.PT,
                            KODMSWIA = dokument.Jednostka.KodMSWiA,
                            ROK = etykietyOkresow[okres].ToString(),
                            W1 = (decimal)wpf.DetailDataTable.Rows[0][kolumnyOkresow[okres].ToString()],
                            W1a = (decimal)wpf.DetailDataTable.Rows[1][kolumnyOkresow[okres].ToString()],
                            W1aue = (decimal)wpf.DetailDataTable.Rows[2][kolumnyOkresow[okres].ToString()],
                            W1a1 = (decimal)wpf.DetailDataTable.Rows[3][kolumnyOkresow[okres].ToString()],
                            W1b = (decimal)wpf.DetailDataTable.Rows[4][kolumnyOkresow[okres].ToString()],
                            W1c = (decimal)wpf.DetailDataTable.Rows[5][kolumnyOkresow[okres].ToString()],
                            W1due = (decimal)wpf.DetailDataTable.Rows[6][kolumnyOkresow[okres].ToString()],
                            W1d = (decimal)wpf.DetailDataTable.Rows[7][kolumnyOkresow[okres].ToString()],
                            W2 = (decimal)wpf.DetailDataTable.Rows[8][kolumnyOkresow[okres].ToString()],
                            W2a = (decimal)wpf.DetailDataTable.Rows[9][kolumnyOkresow[okres].ToString()],
                            W2b = (decimal)wpf.DetailDataTable.Rows[10][kolumnyOkresow[okres].ToString()],
                            W2c = (decimal)wpf.DetailDataTable.Rows[11][kolumnyOkresow[okres].ToString()],
                            W2d = (decimal)wpf.DetailDataTable.Rows[12][kolumnyOkresow[okres].ToString()],
                            W2g = (decimal)wpf.DetailDataTable.Rows[13][kolumnyOkresow[okres].ToString()],
                            W2e = (decimal)wpf.DetailDataTable.Rows[14][kolumnyOkresow[okres].ToString()],
                            W2f = (decimal)wpf.DetailDataTable.Rows[15][kolumnyOkresow[okres].ToString()],
                            W2f1 = (decimal)wpf.DetailDataTable.Rows[16][kolumnyOkresow[okres].ToString()],
                            W3 = (decimal)wpf.DetailDataTable.Rows[17][kolumnyOkresow[okres].ToString()],
                            W4_1 = (decimal)wpf.DetailDataTable.Rows[18][kolumnyOkresow[okres].ToString()],
                            W4_1a = (decimal)wpf.DetailDataTable.Rows[19][kolumnyOkresow[okres].ToString()],
                            W4_2 = (decimal)wpf.DetailDataTable.Rows[20][kolumnyOkresow[okres].ToString()],
                            W4_2a = (decimal)wpf.DetailDataTable.Rows[21][kolumnyOkresow[okres].ToString()],
                            W5 = (decimal)wpf.DetailDataTable.Rows[22][kolumnyOkresow[okres].ToString()],
                            W5a = (decimal)wpf.DetailDataTable.Rows[23][kolumnyOkresow[okres].ToString()],
                            W6 = (decimal)wpf.DetailDataTable.Rows[24][kolumnyOkresow[okres].ToString()],
                            W7 = (decimal)wpf.DetailDataTable.Rows[25][kolumnyOkresow[okres].ToString()],
                            W7a = (decimal)wpf.DetailDataTable.Rows[26][kolumnyOkresow[okres].ToString()],
                            W7a1 = (decimal)wpf.DetailDataTable.Rows[27][kolumnyOkresow[okres].ToString()],
                            W7b = (decimal)wpf.DetailDataTable.Rows[28][kolumnyOkresow[okres].ToString()],
                            W7b1 = (decimal)wpf.DetailDataTable.Rows[29][kolumnyOkresow[okres].ToString()],
                            W8 = (decimal)wpf.DetailDataTable.Rows[30][kolumnyOkresow[okres].ToString()],
                            W9 = (decimal)wpf.DetailDataTable.Rows[31][kolumnyOkresow[okres].ToString()],
                            W10 = (decimal)wpf.DetailDataTable.Rows[32][kolumnyOkresow[okres].ToString()],
                            W10a = (decimal)wpf.DetailDataTable.Rows[33][kolumnyOkresow[okres].ToString()],
                            W10b = (decimal)wpf.DetailDataTable.Rows[34][kolumnyOkresow[okres].ToString()],
                            W10b1 = (decimal)wpf.DetailDataTable.Rows[35][kolumnyOkresow[okres].ToString()],
                            W11 = (decimal)wpf.DetailDataTable.Rows[36][kolumnyOkresow[okres].ToString()],
                            W11a = (decimal)wpf.DetailDataTable.Rows[37][kolumnyOkresow[okres].ToString()],
                            W12 = (decimal)wpf.DetailDataTable.Rows[38][kolumnyOkresow[okres].ToString()],
                            W13 = (decimal)wpf.DetailDataTable.Rows[39][kolumnyOkresow[okres].ToString()],
                            W13a = (decimal)wpf.DetailDataTable.Rows[40][kolumnyOkresow[okres].ToString()],
                            W14 = (decimal)wpf.DetailDataTable.Rows[41][kolumnyOkresow[okres].ToString()],
                            W15 = (decimal)wpf.DetailDataTable.Rows[42][kolumnyOkresow[okres].ToString()],
                            W16 = (decimal)wpf.DetailDataTable.Rows[43][kolumnyOkresow[okres].ToString()],
                            W17 = (decimal)wpf.DetailDataTable.Rows[44][kolumnyOkresow[okres].ToString()],
                            W17a = (decimal)wpf.DetailDataTable.Rows[45][kolumnyOkresow[okres].ToString()],
                            W17b = (decimal)wpf.DetailDataTable.Rows[46][kolumnyOkresow[okres].ToString()],
                            W17c = (decimal)wpf.DetailDataTable.Rows[47][kolumnyOkresow[okres].ToString()],
                            W17d = (decimal)wpf.DetailDataTable.Rows[48][kolumnyOkresow[okres].ToString()],
                            W17e1 = (decimal)wpf.DetailDataTable.Rows[49][kolumnyOkresow[okres].ToString()],
                            W17e2 = (decimal)wpf.DetailDataTable.Rows[50][kolumnyOkresow[okres].ToString()],
                            W17e2_1 = (decimal)wpf.DetailDataTable.Rows[51][kolumnyOkresow[okres].ToString()],
                            W18 = (decimal)wpf.DetailDataTable.Rows[52][kolumnyOkresow[okres].ToString()],
                            W18a = (decimal)wpf.DetailDataTable.Rows[53][kolumnyOkresow[okres].ToString()],
                            W19 = (decimal)wpf.DetailDataTable.Rows[54][kolumnyOkresow[okres].ToString()],
                            W19a = (decimal)wpf.DetailDataTable.Rows[55][kolumnyOkresow[okres].ToString()],
                            W20 = (decimal)wpf.DetailDataTable.Rows[56][kolumnyOkresow[okres].ToString()],
                            W20a = (decimal)wpf.DetailDataTable.Rows[57][kolumnyOkresow[okres].ToString()],
                            W20b = (decimal)wpf.DetailDataTable.Rows[58][kolumnyOkresow[okres].ToString()],
                            W21 = (decimal)wpf.DetailDataTable.Rows[59][kolumnyOkresow[okres].ToString()],
                            W21a = (decimal)wpf.DetailDataTable.Rows[60][kolumnyOkresow[okres].ToString()],
                            W21b = (decimal)wpf.DetailDataTable.Rows[61][kolumnyOkresow[okres].ToString()],
                            W22 = (decimal)wpf.DetailDataTable.Rows[62][kolumnyOkresow[okres].ToString()],
                            W22a = (decimal)wpf.DetailDataTable.Rows[63][kolumnyOkresow[okres].ToString()],
                            W22b = (decimal)wpf.DetailDataTable.Rows[64][kolumnyOkresow[okres].ToString()],
                            W23 = (decimal)wpf.DetailDataTable.Rows[65][kolumnyOkresow[okres].ToString()],
                            W24 = (decimal)wpf.DetailDataTable.Rows[66][kolumnyOkresow[okres].ToString()],
                            W25 = (decimal)wpf.DetailDataTable.Rows[67][kolumnyOkresow[okres].ToString()],
                            W26 = (decimal)wpf.DetailDataTable.Rows[68][kolumnyOkresow[okres].ToString()],
                            W27 = (decimal)wpf.DetailDataTable.Rows[69][kolumnyOkresow[okres].ToString()],
                            W28 = (decimal)wpf.DetailDataTable.Rows[70][kolumnyOkresow[okres].ToString()],
                            W29 = (decimal)wpf.DetailDataTable.Rows[71][kolumnyOkresow[okres].ToString()],
                            W30 = (decimal)wpf.DetailDataTable.Rows[72][kolumnyOkresow[okres].ToString()],
                            NAZWAJST = dokument.Jednostka.Nazwa
                        };
                        // The completed DBFStruct_WPF2013_1 record for this period is appended.
                        lista.Add(item);
                    }

                    #endregion
                }
                // GC.Collect runs once per document after that document's records are built,
                // whether or not a layout matched. It forces a collection of all generations, so
                // the time it takes adds up with the number of documents in the table.
                GC.Collect();
            }
        }
    }
}
