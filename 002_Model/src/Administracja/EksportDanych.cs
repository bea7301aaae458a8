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
        /// For each selected document, adds one export record per period (past execution years, the
        /// previous year's plan and expected execution, then each forecast year) to lista. Records
        /// are appended in place and the list is never cleared, so existing entries stay in front.
        /// Any exception leaves the records already added for earlier documents, and for earlier
        /// periods of the current one, in the list.
        /// </summary>
        private void PodajListeDoEksportuWPF(DataTable aktualneNaDzienProjektyWPF, ArrayList lista)
        {
            // Documents are processed in the row order of the input table. An empty table adds
            // nothing.
            for (int i3 = 0; i3 < aktualneNaDzienProjektyWPF.Rows.Count; i3++)
            {
                // The unboxing cast needs pl_ID to hold a Guid. A DBNull there throws
                // InvalidCastException before any record for this row is built.
                Dokument dokument = new Dokument((Guid)aktualneNaDzienProjektyWPF.Rows[i3]["pl_ID"]);
                // The WPF object supplies Tag, which selects the layout, and DetailDataTable,
                // which holds one row per form line and one column per period.
                WPF wpf = new WPF(dokument);
                // The first table maps a period index to its DetailDataTable column name, and the
                // second maps the same index to the text written to ROK. The two are filled in
                // lockstep and must stay the same size.
                Hashtable hashtable = new Hashtable();
                Hashtable hashtable2 = new Hashtable();
                // The progress message is raised before any reading, so a failure that follows is
                // reported under this document's name.
                Model.Common.AbstractDomainClass.onSubProgressChanged(dokument.PobierzNazwe());

                #region SIP

                // The eight fixed periods come first, oldest first. Keys 0 to 5 are past execution
                // columns, 6 is the third-quarter plan and 7 is the expected execution. The key
                // order is the order in which records are added, so the output runs from the
                // oldest execution year up to the last forecast year.
                hashtable.Add(0, "wpfp_Wykonanie07");
                hashtable.Add(1, "wpfp_Wykonanie06");
                // Key 2 refers to the year five before the budget year, matching its label below.
                hashtable.Add(2, "wpfp_Wykonanie05");
                hashtable.Add(3, "wpfp_Wykonanie04");
                hashtable.Add(4, "wpfp_Wykonanie03");
                hashtable.Add(5, "wpfp_Wykonanie02");
                // Keys 6 and 7 both refer to the year before the budget year, one for the
                // third-quarter plan and one for the expected execution. They are separate periods
                // with separate records.
                hashtable.Add(6, "wpfp_Plan3Kwartal01");
                hashtable.Add(7, "wpfp_PrzewidywaneWykonanie01");
                // Each label's year is counted back from the budget year, in step with the column
                // suffix above. For RokBudzetowy 2024, key 0 becomes "Wykonanie 2017", key 5
                // becomes "Wykonanie 2022", and keys 6 and 7 refer to 2023. The key-to-label
                // pairing must stay aligned with the column table, or the values end up under the
                // wrong year.
                hashtable2.Add(0, "Wykonanie " + (dokument.RokBudzetowy - 7));
                hashtable2.Add(1, "Wykonanie " + (dokument.RokBudzetowy - 6));
                hashtable2.Add(2, "Wykonanie " + (dokument.RokBudzetowy - 5));
                hashtable2.Add(3, "Wykonanie " + (dokument.RokBudzetowy - 4));
                hashtable2.Add(4, "Wykonanie " + (dokument.RokBudzetowy - 3));
                hashtable2.Add(5, "Wykonanie " + (dokument.RokBudzetowy - 2));
                // The plan and expected-execution labels share the same year. Only the prefix
                // tells the two records apart in ROK.
                hashtable2.Add(6, "Plan 3 kw. " + (dokument.RokBudzetowy - 1));
                hashtable2.Add(7, "Przewidywane wykonanie " + (dokument.RokBudzetowy - 1));

                #endregion

                // Both ends of the range are inclusive. With RokBudzetowy 2024 and
                // OstRokPrognozyDluguWPF 2030, this adds 7 forecast periods, so each document
                // yields 8 + 7 = 15 records. If the last forecast year is earlier than the budget
                // year, no forecast periods are added and only the 8 fixed ones are exported.
                for (int i4 = dokument.RokBudzetowy; i4 <= dokument.OstRokPrognozyDluguWPF; i4++)
                {
                    // The column key has no space ("Prognoza2024") but the exported label does
                    // ("Prognoza 2024"). The key must match the DetailDataTable column name
                    // exactly, while the label is only written to ROK. Both tables are keyed by
                    // their own Count, so keys stay 0..n-1 with no gaps or duplicates, and the
                    // same key pairs a column with its label.
                    hashtable.Add(hashtable.Count, "Prognoza" + i4);
                    hashtable2.Add(hashtable2.Count, "Prognoza " + i4);
                }
                // The form version in wpf.Tag picks both the record type and the row layout.
                // WPF2022_1 and WPF2022_2 share the WPF2020_3 layout. A tag that matches none of
                // the branches adds no records for that document. Only the progress message shows
                // that the document was visited.
                if (wpf.Tag == "WPF2020_3" || wpf.Tag == "WPF2022_1" || wpf.Tag == "WPF2022_2")
                {
                    #region SIP

                    // This runs once per period key, 0 to Count - 1. The Hashtable lookups with
                    // the boxed int key always hit because the keys are contiguous.
                    for (int i5 = 0; i5 < hashtable.Count; i5++)
                    {
                        // The identifier fields are copied the same way for every period of the
                        // document. PODST_PRAWNA unboxes PodstawaPrawnaProcNaprawczejWPF as a
                        // Guid, so a value that is not a Guid throws InvalidCastException, and the
                        // code is taken from the dictionary state at StanSlownikaNaDzien. SR_7
                        // becomes an empty string when WyborSredniejSiedmioletniej is DBNull.
                        // Otherwise Convert.ToInt16 must accept the value, or it throws
                        // FormatException or OverflowException.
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
                            ROK = hashtable2[i5].ToString()
                        };
                        // The counter starts at -1 and is pre-incremented inside each index, so
                        // the first read uses row 0 and every statement after it uses the next
                        // row. The row a field comes from depends only on where its statement sits
                        // in this list, not on the field's name. Inserting, removing or reordering
                        // one statement moves every later field to a different table row. No
                        // exception signals that shift.
                        int num4 = -1;

                        // In this layout 109 statements read rows 0 to 108, so DetailDataTable
                        // needs at least 109 rows. Each value is the cell at that row in the
                        // column of the current period, for example row 0 of column
                        // "wpfp_Wykonanie07" for the oldest year. A DBNull or non-decimal cell
                        // makes the unboxing cast throw InvalidCastException. A missing column
                        // makes the DataRow indexer throw. Either one ends the whole export.
                        item.W1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W1_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W1_1_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W1_1_2 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W1_1_3 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W1_1_4 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W1_1_5 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W1_1_5_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W1_2 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W1_2_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W1_2_2 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W2 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W2_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W2_1_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W2_1_2 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W2_1_2_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W2_1_3 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W2_1_3_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W2_1_3_2 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W2_1_3_3 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W2_2 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W2_2_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W2_2_1_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W3 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W3_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W4 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W4_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W4_1_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W4_2 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W4_2_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W4_3 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W4_3_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W4_4 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W4_4_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W4_5 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        // Row 35 in this layout. Every later row number here depends on the exact
                        // count of statements above.
                        item.W4_5_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W5 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W5_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W5_1_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W5_1_1_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W5_1_1_2 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W5_1_1_3 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W5_1_1_3_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W5_1_1_3_2 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W5_1_1_3_3 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W5_1_1_4 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W5_2 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W6 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W6_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W7 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W7_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W7_2 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W8 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W8_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        // These rows are read in table order, not in name order. W8_1_vROD_2020
                        // comes from row 54, W8_1_vROD_2026 from row 55 and W8_1_vROD_2023 from
                        // row 56. Sorting these statements by suffix would swap two values without
                        // any error.
                        item.W8_1_vROD_2020 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W8_1_vROD_2026 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W8_1_vROD_2023 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W8_2 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W8_2_v2020 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W8_2_v2026 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W8_3 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W8_3_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W8_4 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W8_4_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        // The Wart fields take rows 64 to 68 and exist only in this layout.
                        // Together with W2_1_3_3, W5_1_1_4 and W8_1_vROD_2023 they push W9 down to
                        // row 69, while the WPF2020_1/2 layout reads W9 from row 61. Offsets
                        // cannot be copied between the two branches.
                        item.Wart15zoc_ZD = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.Wart15zoc_8_1_ROD = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.Wart15zoc_8_4 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.Wart15zoc_8_4_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.Wart7_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W9 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W9_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W9_1_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W9_1_1_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W9_2 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W9_2_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W9_2_1_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W9_3 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W9_3_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W9_3_1_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W9_4 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W9_4_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W9_4_1_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W10 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W10_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W10_1_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W10_1_2 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W10_2 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        // Rows for W10_3 onward keep their positions only while the statement
                        // count above stays at 87.
                        item.W10_3 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W10_4 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W10_5 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W10_6 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W10_7 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W10_7_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W10_7_2 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W10_7_2_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W10_7_2_1_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W10_7_3 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W10_8 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W10_9 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W10_10 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W10_11 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W11 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W11_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W11_1_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W11_2 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W12 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W12_1 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W12_2 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        item.W12_3 = (decimal)wpf.DetailDataTable.Rows[++num4][hashtable[i5].ToString()];
                        // The unit name is set after all table reads. A failed read above means
                        // the item is abandoned before it reaches the list.
                        item.NAZWAJST = dokument.Jednostka.Nazwa;
                        // The item is added only after every row for the period has been read, so
                        // the list never holds a record that is half filled.
                        lista.Add(item);
                    }

                    #endregion
                }
                else if (wpf.Tag == "WPF2020_1" || wpf.Tag == "WPF2020_2")
                {
                    #region SIP

                    // One record per period key, as in the first branch.
                    for (int i8 = 0; i8 < hashtable.Count; i8++)
                    {
                        // Same record type and identifier fields as the WPF2020_3 branch, but SR_7
                        // is not set. PODST_PRAWNA has the same Guid cast and can throw in the
                        // same way.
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
                            ROK = hashtable2[i8].ToString()
                        };
                        // Same counter scheme as the first branch. Here 99 statements read rows 0
                        // to 98. The struct type is the same, but the fields that only the
                        // WPF2020_3 layout reads (SR_7, the Wart fields, W2_1_3_3, W5_1_1_4,
                        // W8_1_vROD_2023, W10_10, W10_11) are never assigned here.
                        int num5 = -1;

                        item.W1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W1_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W1_1_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W1_1_2 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W1_1_3 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W1_1_4 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W1_1_5 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W1_1_5_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W1_2 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W1_2_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W1_2_2 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W2 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W2_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W2_1_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W2_1_2 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W2_1_2_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W2_1_3 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W2_1_3_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W2_1_3_2 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W2_2 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W2_2_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W2_2_1_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W3 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W3_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W4 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W4_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W4_1_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W4_2 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W4_2_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W4_3 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W4_3_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W4_4 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W4_4_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        // Row 33 in the WPF2020_1/2 layout. The rows that follow are numbered from
                        // this position.
                        item.W4_5 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W4_5_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W5 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W5_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W5_1_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W5_1_1_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W5_1_1_2 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W5_1_1_3 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W5_1_1_3_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W5_1_1_3_2 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W5_1_1_3_3 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W5_2 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W6 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W6_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W7 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W7_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W7_2 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W8 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W8_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W8_1_vROD_2020 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W8_1_vROD_2026 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        // W8_2 is read from row 57 here, while the WPF2020_3 layout reads it from
                        // row 57 plus its extra vROD_2023 row, which is row 58.
                        item.W8_2 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W8_2_v2020 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W8_2_v2026 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W8_3 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W8_3_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W8_4 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W8_4_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W9 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W9_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W9_1_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W9_1_1_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W9_2 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W9_2_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W9_2_1_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W9_3 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W9_3_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W9_3_1_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W9_4 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W9_4_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W9_4_1_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W10 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W10_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W10_1_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W10_1_2 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W10_2 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W10_3 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W10_4 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W10_5 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W10_6 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W10_7 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W10_7_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W10_7_2 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W10_7_2_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W10_7_2_1_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W10_7_3 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W10_8 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W10_9 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        // W11 comes straight after W10_9 in this layout, because it has no W10_10
                        // or W10_11 rows.
                        item.W11 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W11_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W11_1_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W11_2 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W12 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W12_1 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W12_2 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.W12_3 = (decimal)wpf.DetailDataTable.Rows[++num5][hashtable[i8].ToString()];
                        item.NAZWAJST = dokument.Jednostka.Nazwa;
                        // Records from different layouts go into the same untyped list. When
                        // documents with different tags are selected, consumers must expect mixed
                        // record types.
                        lista.Add(item);
                    }

                    #endregion
                }

                else if (wpf.Tag == "WPF2014_1")
                {
                    #region SIP

                    // One record per period key, as in the first branch.
                    for (int i9 = 0; i9 < hashtable.Count; i9++)
                    {
                        // The WPF2014_1 record carries PODST_PRAWNA, read through the same Guid
                        // cast and dictionary lookup as the 2020 layouts, but it has no SR_7.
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
                            ROK = hashtable2[i9].ToString()
                        };
                        // Counter scheme as above. This layout reads 109 rows, 0 to 108, and its
                        // row order follows the WPF2014_1 form, which does not match the 2020
                        // forms even where the field names agree.
                        int num6 = -1;
                        item.W1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W1_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W1_1_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W1_1_2 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W1_1_3 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W1_1_3_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W1_1_4 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W1_1_5 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W1_2 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W1_2_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W1_2_2 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W2 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W2_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W2_1_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W2_1_1_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W2_1_2 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W2_1_3 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W2_1_3_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        // Row 18. The nested W2_1_3_1 lines occupy consecutive rows before W2_2.
                        item.W2_1_3_1_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W2_1_3_1_2 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W2_2 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W3 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W4 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W4_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W4_1_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W4_2 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W4_2_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W4_3 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W4_3_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W4_4 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W4_4_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W5 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W5_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W5_1_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W5_1_1_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W5_1_1_2 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W5_1_1_3 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W5_2 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W6 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W7 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W8 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W8_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W8_2 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W9 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W9_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W9_2 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W9_3 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W9_4 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        // W9_5 is row 48 in this layout. The W9 group continues through W9_7_1 at
                        // row 52.
                        item.W9_5 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W9_6 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W9_6_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W9_7 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W9_7_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W10 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W10_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W11 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W11_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W11_2 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W11_3 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W11_3_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W11_3_2 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W11_4 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W11_5 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W11_6 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W12 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W12_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W12_1_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W12_1_1_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W12_2 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W12_2_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W12_2_1_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W12_3 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W12_3_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W12_3_2 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W12_4 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W12_4_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W12_4_2 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W12_5 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W12_5_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W12_6 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W12_6_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W12_7 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W12_7_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W12_8 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W12_8_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W13 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W13_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W13_2 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W13_3 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W13_4 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W13_5 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W13_6 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W13_7 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W14 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W14_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W14_2 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W14_3 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W14_3_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W14_3_2 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W14_3_3 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W14_4 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W15 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W15_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W15_1_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W15_2 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        // The W16 rows (105 to 108) exist only in WPF2014_1 and are the last rows
                        // read.
                        item.W16 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W16_1 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W16_2 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.W16_3 = (decimal)wpf.DetailDataTable.Rows[++num6][hashtable[i9].ToString()];
                        item.NAZWAJST = dokument.Jednostka.Nazwa;
                        // Appended after all 109 reads succeed, in period order.
                        lista.Add(item);
                    }

                    #endregion
                }
                else if (wpf.Tag == "WPF2013_4")
                {
                    #region SIP

                    // One record per period key, as in the first branch.
                    for (int i10 = 0; i10 < hashtable.Count; i10++)
                    {
                        // The WPF2013_4 record has no PODST_PRAWNA or SR_7. Only the unit
                        // identifiers and ROK come from the document, so
                        // PodstawaPrawnaProcNaprawczejWPF is never read for this tag.
                        DBFStruct_WPF2013_4 item = new DBFStruct_WPF2013_4
                        {
                            REGON = dokument.Jednostka.Regon,
                            WK = dokument.Jednostka.WK,
                            PK = dokument.Jednostka.PK,
                            GK = dokument.Jednostka.GK,
                            GT = dokument.Jednostka.GT,
                            PT = dokument.Jednostka.PT,
                            KODMSWIA = dokument.Jednostka.KodMSWiA,
                            ROK = hashtable2[i10].ToString()
                        };
                        // Counter scheme as above. This layout reads 105 rows, 0 to 104. It
                        // matches the WPF2014_1 sequence up to W15_2 and stops before the W16
                        // rows.
                        int num7 = -1;
                        item.W1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W1_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W1_1_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W1_1_2 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W1_1_3 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W1_1_3_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W1_1_4 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W1_1_5 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W1_2 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W1_2_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W1_2_2 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W2 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W2_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W2_1_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W2_1_1_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W2_1_2 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W2_1_3 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W2_1_3_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W2_1_3_1_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W2_1_3_1_2 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W2_2 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W3 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W4 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W4_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W4_1_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W4_2 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W4_2_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W4_3 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W4_3_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W4_4 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W4_4_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W5 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W5_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W5_1_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W5_1_1_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W5_1_1_2 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W5_1_1_3 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W5_2 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W6 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W7 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W8 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W8_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W8_2 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W9 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W9_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W9_2 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W9_3 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W9_4 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W9_5 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W9_6 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W9_6_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W9_7 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W9_7_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W10 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W10_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W11 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W11_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W11_2 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W11_3 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W11_3_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W11_3_2 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W11_4 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W11_5 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W11_6 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W12 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W12_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W12_1_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W12_1_1_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W12_2 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W12_2_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W12_2_1_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W12_3 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W12_3_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W12_3_2 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W12_4 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W12_4_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W12_4_2 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W12_5 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W12_5_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W12_6 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W12_6_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W12_7 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W12_7_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W12_8 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W12_8_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W13 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W13_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W13_2 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W13_3 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W13_4 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W13_5 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W13_6 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W13_7 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W14 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W14_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W14_2 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W14_3 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W14_3_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W14_3_2 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W14_3_3 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W14_4 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W15 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W15_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.W15_1_1 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        // Row 104, the last row this layout reads.
                        item.W15_2 = (decimal)wpf.DetailDataTable.Rows[++num7][hashtable[i10].ToString()];
                        item.NAZWAJST = dokument.Jednostka.Nazwa;
                        // Appended after all 105 reads succeed, in period order.
                        lista.Add(item);
                    }

                    #endregion
                }
                else if (wpf.Tag == "WPF2013_2" || wpf.Tag == "WPF2013_3")
                {
                    #region SIP

                    // One record per period key, as in the first branch.
                    for (int i11 = 0; i11 < hashtable.Count; i11++)
                    {
                        // This layout uses literal row numbers 0 to 93, so the table needs at
                        // least 94 rows. There is no counter here. Adding a field in the middle
                        // means renumbering every index after it by hand. All values come from the
                        // same period column, hashtable[i11].
                        DBFStruct_WPF2013_2_3 item = new DBFStruct_WPF2013_2_3
                        {
                            REGON = dokument.Jednostka.Regon,
                            WK = dokument.Jednostka.WK,
                            PK = dokument.Jednostka.PK,
                            GK = dokument.Jednostka.GK,
                            GT = dokument.Jednostka.GT,
                            PT = dokument.Jednostka.PT,
                            KODMSWIA = dokument.Jednostka.KodMSWiA,
                            ROK = hashtable2[i11].ToString(),
                            W1 = (decimal)wpf.DetailDataTable.Rows[0][hashtable[i11].ToString()],
                            W1_1 = (decimal)wpf.DetailDataTable.Rows[1][hashtable[i11].ToString()],
                            W1_1_1 = (decimal)wpf.DetailDataTable.Rows[2][hashtable[i11].ToString()],
                            W1_1_2 = (decimal)wpf.DetailDataTable.Rows[3][hashtable[i11].ToString()],
                            W1_1_3 = (decimal)wpf.DetailDataTable.Rows[4][hashtable[i11].ToString()],
                            W1_1_3_1 = (decimal)wpf.DetailDataTable.Rows[5][hashtable[i11].ToString()],
                            W1_1_4 = (decimal)wpf.DetailDataTable.Rows[6][hashtable[i11].ToString()],
                            W1_1_5 = (decimal)wpf.DetailDataTable.Rows[7][hashtable[i11].ToString()],
                            W1_2 = (decimal)wpf.DetailDataTable.Rows[8][hashtable[i11].ToString()],
                            W1_2_1 = (decimal)wpf.DetailDataTable.Rows[9][hashtable[i11].ToString()],
                            W1_2_2 = (decimal)wpf.DetailDataTable.Rows[10][hashtable[i11].ToString()],
                            W2 = (decimal)wpf.DetailDataTable.Rows[11][hashtable[i11].ToString()],
                            W2_1 = (decimal)wpf.DetailDataTable.Rows[12][hashtable[i11].ToString()],
                            W2_1_1 = (decimal)wpf.DetailDataTable.Rows[13][hashtable[i11].ToString()],
                            W2_1_1_1 = (decimal)wpf.DetailDataTable.Rows[14][hashtable[i11].ToString()],
                            W2_1_2 = (decimal)wpf.DetailDataTable.Rows[15][hashtable[i11].ToString()],
                            W2_1_3 = (decimal)wpf.DetailDataTable.Rows[16][hashtable[i11].ToString()],
                            W2_1_3_1 = (decimal)wpf.DetailDataTable.Rows[17][hashtable[i11].ToString()],
                            W2_2 = (decimal)wpf.DetailDataTable.Rows[18][hashtable[i11].ToString()],
                            W3 = (decimal)wpf.DetailDataTable.Rows[19][hashtable[i11].ToString()],
                            W4 = (decimal)wpf.DetailDataTable.Rows[20][hashtable[i11].ToString()],
                            W4_1 = (decimal)wpf.DetailDataTable.Rows[21][hashtable[i11].ToString()],
                            W4_1_1 = (decimal)wpf.DetailDataTable.Rows[22][hashtable[i11].ToString()],
                            W4_2 = (decimal)wpf.DetailDataTable.Rows[23][hashtable[i11].ToString()],
                            W4_2_1 = (decimal)wpf.DetailDataTable.Rows[24][hashtable[i11].ToString()],
                            W4_3 = (decimal)wpf.DetailDataTable.Rows[25][hashtable[i11].ToString()],
                            W4_3_1 = (decimal)wpf.DetailDataTable.Rows[26][hashtable[i11].ToString()],
                            W4_4 = (decimal)wpf.DetailDataTable.Rows[27][hashtable[i11].ToString()],
                            W4_4_1 = (decimal)wpf.DetailDataTable.Rows[28][hashtable[i11].ToString()],
                            W5 = (decimal)wpf.DetailDataTable.Rows[29][hashtable[i11].ToString()],
                            W5_1 = (decimal)wpf.DetailDataTable.Rows[30][hashtable[i11].ToString()],
                            W5_1_1 = (decimal)wpf.DetailDataTable.Rows[31][hashtable[i11].ToString()],
                            W5_1_1_1 = (decimal)wpf.DetailDataTable.Rows[32][hashtable[i11].ToString()],
                            W5_2 = (decimal)wpf.DetailDataTable.Rows[33][hashtable[i11].ToString()],
                            W6 = (decimal)wpf.DetailDataTable.Rows[34][hashtable[i11].ToString()],
                            W6_1 = (decimal)wpf.DetailDataTable.Rows[35][hashtable[i11].ToString()],
                            W6_1_1 = (decimal)wpf.DetailDataTable.Rows[36][hashtable[i11].ToString()],
                            W6_2 = (decimal)wpf.DetailDataTable.Rows[37][hashtable[i11].ToString()],
                            W6_3 = (decimal)wpf.DetailDataTable.Rows[38][hashtable[i11].ToString()],
                            W7 = (decimal)wpf.DetailDataTable.Rows[39][hashtable[i11].ToString()],
                            W8 = (decimal)wpf.DetailDataTable.Rows[40][hashtable[i11].ToString()],
                            W8_1 = (decimal)wpf.DetailDataTable.Rows[41][hashtable[i11].ToString()],
                            W8_2 = (decimal)wpf.DetailDataTable.Rows[42][hashtable[i11].ToString()],
                            W9 = (decimal)wpf.DetailDataTable.Rows[43][hashtable[i11].ToString()],
                            W9_1 = (decimal)wpf.DetailDataTable.Rows[44][hashtable[i11].ToString()],
                            W9_2 = (decimal)wpf.DetailDataTable.Rows[45][hashtable[i11].ToString()],
                            W9_3 = (decimal)wpf.DetailDataTable.Rows[46][hashtable[i11].ToString()],
                            W9_4 = (decimal)wpf.DetailDataTable.Rows[47][hashtable[i11].ToString()],
                            W9_5 = (decimal)wpf.DetailDataTable.Rows[48][hashtable[i11].ToString()],
                            W9_6 = (decimal)wpf.DetailDataTable.Rows[49][hashtable[i11].ToString()],
                            W9_7 = (decimal)wpf.DetailDataTable.Rows[50][hashtable[i11].ToString()],
                            W9_7_1 = (decimal)wpf.DetailDataTable.Rows[51][hashtable[i11].ToString()],
                            W9_8 = (decimal)wpf.DetailDataTable.Rows[52][hashtable[i11].ToString()],
                            W9_8_1 = (decimal)wpf.DetailDataTable.Rows[53][hashtable[i11].ToString()],
                            W10 = (decimal)wpf.DetailDataTable.Rows[54][hashtable[i11].ToString()],
                            W10_1 = (decimal)wpf.DetailDataTable.Rows[55][hashtable[i11].ToString()],
                            W11 = (decimal)wpf.DetailDataTable.Rows[56][hashtable[i11].ToString()],
                            W11_1 = (decimal)wpf.DetailDataTable.Rows[57][hashtable[i11].ToString()],
                            W11_2 = (decimal)wpf.DetailDataTable.Rows[58][hashtable[i11].ToString()],
                            W11_3 = (decimal)wpf.DetailDataTable.Rows[59][hashtable[i11].ToString()],
                            W11_3_1 = (decimal)wpf.DetailDataTable.Rows[60][hashtable[i11].ToString()],
                            W11_3_2 = (decimal)wpf.DetailDataTable.Rows[61][hashtable[i11].ToString()],
                            W11_4 = (decimal)wpf.DetailDataTable.Rows[62][hashtable[i11].ToString()],
                            W11_5 = (decimal)wpf.DetailDataTable.Rows[63][hashtable[i11].ToString()],
                            W11_6 = (decimal)wpf.DetailDataTable.Rows[64][hashtable[i11].ToString()],
                            W12 = (decimal)wpf.DetailDataTable.Rows[65][hashtable[i11].ToString()],
                            W12_1 = (decimal)wpf.DetailDataTable.Rows[66][hashtable[i11].ToString()],
                            W12_1_1 = (decimal)wpf.DetailDataTable.Rows[67][hashtable[i11].ToString()],
                            W12_1_1_1 = (decimal)wpf.DetailDataTable.Rows[68][hashtable[i11].ToString()],
                            W12_2 = (decimal)wpf.DetailDataTable.Rows[69][hashtable[i11].ToString()],
                            W12_2_1 = (decimal)wpf.DetailDataTable.Rows[70][hashtable[i11].ToString()],
                            W12_2_1_1 = (decimal)wpf.DetailDataTable.Rows[71][hashtable[i11].ToString()],
                            W12_3 = (decimal)wpf.DetailDataTable.Rows[72][hashtable[i11].ToString()],
                            W12_3_1 = (decimal)wpf.DetailDataTable.Rows[73][hashtable[i11].ToString()],
                            W12_3_2 = (decimal)wpf.DetailDataTable.Rows[74][hashtable[i11].ToString()],
                            W12_4 = (decimal)wpf.DetailDataTable.Rows[75][hashtable[i11].ToString()],
                            W12_4_1 = (decimal)wpf.DetailDataTable.Rows[76][hashtable[i11].ToString()],
                            W12_4_2 = (decimal)wpf.DetailDataTable.Rows[77][hashtable[i11].ToString()],
                            W13 = (decimal)wpf.DetailDataTable.Rows[78][hashtable[i11].ToString()],
                            W13_1 = (decimal)wpf.DetailDataTable.Rows[79][hashtable[i11].ToString()],
                            W13_2 = (decimal)wpf.DetailDataTable.Rows[80][hashtable[i11].ToString()],
                            W13_3 = (decimal)wpf.DetailDataTable.Rows[81][hashtable[i11].ToString()],
                            W13_4 = (decimal)wpf.DetailDataTable.Rows[82][hashtable[i11].ToString()],
                            W13_5 = (decimal)wpf.DetailDataTable.Rows[83][hashtable[i11].ToString()],
                            W13_6 = (decimal)wpf.DetailDataTable.Rows[84][hashtable[i11].ToString()],
                            W13_7 = (decimal)wpf.DetailDataTable.Rows[85][hashtable[i11].ToString()],
                            W14 = (decimal)wpf.DetailDataTable.Rows[86][hashtable[i11].ToString()],
                            W14_1 = (decimal)wpf.DetailDataTable.Rows[87][hashtable[i11].ToString()],
                            W14_2 = (decimal)wpf.DetailDataTable.Rows[88][hashtable[i11].ToString()],
                            W14_3 = (decimal)wpf.DetailDataTable.Rows[89][hashtable[i11].ToString()],
                            W14_3_1 = (decimal)wpf.DetailDataTable.Rows[90][hashtable[i11].ToString()],
                            W14_3_2 = (decimal)wpf.DetailDataTable.Rows[91][hashtable[i11].ToString()],
                            W14_3_3 = (decimal)wpf.DetailDataTable.Rows[92][hashtable[i11].ToString()],
                            W14_4 = (decimal)wpf.DetailDataTable.Rows[93][hashtable[i11].ToString()],
                            NAZWAJST = dokument.Jednostka.Nazwa
                        };
                        // Appended in period order, the oldest execution year first.
                        lista.Add(item);
                    }

                    #endregion
                }

                else if (wpf.Tag == "WPF2013_1")
                {
                    #region SIP

                    // One record per period key, as in the first branch.
                    for (int i12 = 0; i12 < hashtable.Count; i12++)
                    {
                        // This layout uses literal row numbers 0 to 72, so the table needs at
                        // least 73 rows. Letter-suffixed names do not sort in row order. W1due
                        // (row 6) comes before W1d (row 7), and W2g (row 13) comes before W2e (row
                        // 14). Keep the numbers as written rather than ordering by name.
                        DBFStruct_WPF2013_1 item = new DBFStruct_WPF2013_1
                        {
                            REGON = dokument.Jednostka.Regon,
                            WK = dokument.Jednostka.WK,
                            PK = dokument.Jednostka.PK,
                            GK = dokument.Jednostka.GK,
                            GT = dokument.Jednostka.GT,
                            PT = dokument.Jednostka.PT,
                            KODMSWIA = dokument.Jednostka.KodMSWiA,
                            ROK = hashtable2[i12].ToString(),
                            W1 = (decimal)wpf.DetailDataTable.Rows[0][hashtable[i12].ToString()],
                            W1a = (decimal)wpf.DetailDataTable.Rows[1][hashtable[i12].ToString()],
                            W1aue = (decimal)wpf.DetailDataTable.Rows[2][hashtable[i12].ToString()],
                            W1a1 = (decimal)wpf.DetailDataTable.Rows[3][hashtable[i12].ToString()],
                            W1b = (decimal)wpf.DetailDataTable.Rows[4][hashtable[i12].ToString()],
                            W1c = (decimal)wpf.DetailDataTable.Rows[5][hashtable[i12].ToString()],
                            W1due = (decimal)wpf.DetailDataTable.Rows[6][hashtable[i12].ToString()],
                            W1d = (decimal)wpf.DetailDataTable.Rows[7][hashtable[i12].ToString()],
                            W2 = (decimal)wpf.DetailDataTable.Rows[8][hashtable[i12].ToString()],
                            W2a = (decimal)wpf.DetailDataTable.Rows[9][hashtable[i12].ToString()],
                            W2b = (decimal)wpf.DetailDataTable.Rows[10][hashtable[i12].ToString()],
                            W2c = (decimal)wpf.DetailDataTable.Rows[11][hashtable[i12].ToString()],
                            W2d = (decimal)wpf.DetailDataTable.Rows[12][hashtable[i12].ToString()],
                            W2g = (decimal)wpf.DetailDataTable.Rows[13][hashtable[i12].ToString()],
                            W2e = (decimal)wpf.DetailDataTable.Rows[14][hashtable[i12].ToString()],
                            W2f = (decimal)wpf.DetailDataTable.Rows[15][hashtable[i12].ToString()],
                            W2f1 = (decimal)wpf.DetailDataTable.Rows[16][hashtable[i12].ToString()],
                            W3 = (decimal)wpf.DetailDataTable.Rows[17][hashtable[i12].ToString()],
                            W4_1 = (decimal)wpf.DetailDataTable.Rows[18][hashtable[i12].ToString()],
                            W4_1a = (decimal)wpf.DetailDataTable.Rows[19][hashtable[i12].ToString()],
                            W4_2 = (decimal)wpf.DetailDataTable.Rows[20][hashtable[i12].ToString()],
                            W4_2a = (decimal)wpf.DetailDataTable.Rows[21][hashtable[i12].ToString()],
                            W5 = (decimal)wpf.DetailDataTable.Rows[22][hashtable[i12].ToString()],
                            W5a = (decimal)wpf.DetailDataTable.Rows[23][hashtable[i12].ToString()],
                            W6 = (decimal)wpf.DetailDataTable.Rows[24][hashtable[i12].ToString()],
                            W7 = (decimal)wpf.DetailDataTable.Rows[25][hashtable[i12].ToString()],
                            W7a = (decimal)wpf.DetailDataTable.Rows[26][hashtable[i12].ToString()],
                            W7a1 = (decimal)wpf.DetailDataTable.Rows[27][hashtable[i12].ToString()],
                            W7b = (decimal)wpf.DetailDataTable.Rows[28][hashtable[i12].ToString()],
                            W7b1 = (decimal)wpf.DetailDataTable.Rows[29][hashtable[i12].ToString()],
                            W8 = (decimal)wpf.DetailDataTable.Rows[30][hashtable[i12].ToString()],
                            W9 = (decimal)wpf.DetailDataTable.Rows[31][hashtable[i12].ToString()],
                            W10 = (decimal)wpf.DetailDataTable.Rows[32][hashtable[i12].ToString()],
                            W10a = (decimal)wpf.DetailDataTable.Rows[33][hashtable[i12].ToString()],
                            W10b = (decimal)wpf.DetailDataTable.Rows[34][hashtable[i12].ToString()],
                            W10b1 = (decimal)wpf.DetailDataTable.Rows[35][hashtable[i12].ToString()],
                            W11 = (decimal)wpf.DetailDataTable.Rows[36][hashtable[i12].ToString()],
                            W11a = (decimal)wpf.DetailDataTable.Rows[37][hashtable[i12].ToString()],
                            W12 = (decimal)wpf.DetailDataTable.Rows[38][hashtable[i12].ToString()],
                            W13 = (decimal)wpf.DetailDataTable.Rows[39][hashtable[i12].ToString()],
                            W13a = (decimal)wpf.DetailDataTable.Rows[40][hashtable[i12].ToString()],
                            W14 = (decimal)wpf.DetailDataTable.Rows[41][hashtable[i12].ToString()],
                            W15 = (decimal)wpf.DetailDataTable.Rows[42][hashtable[i12].ToString()],
                            W16 = (decimal)wpf.DetailDataTable.Rows[43][hashtable[i12].ToString()],
                            W17 = (decimal)wpf.DetailDataTable.Rows[44][hashtable[i12].ToString()],
                            W17a = (decimal)wpf.DetailDataTable.Rows[45][hashtable[i12].ToString()],
                            W17b = (decimal)wpf.DetailDataTable.Rows[46][hashtable[i12].ToString()],
                            W17c = (decimal)wpf.DetailDataTable.Rows[47][hashtable[i12].ToString()],
                            W17d = (decimal)wpf.DetailDataTable.Rows[48][hashtable[i12].ToString()],
                            W17e1 = (decimal)wpf.DetailDataTable.Rows[49][hashtable[i12].ToString()],
                            W17e2 = (decimal)wpf.DetailDataTable.Rows[50][hashtable[i12].ToString()],
                            W17e2_1 = (decimal)wpf.DetailDataTable.Rows[51][hashtable[i12].ToString()],
                            W18 = (decimal)wpf.DetailDataTable.Rows[52][hashtable[i12].ToString()],
                            W18a = (decimal)wpf.DetailDataTable.Rows[53][hashtable[i12].ToString()],
                            W19 = (decimal)wpf.DetailDataTable.Rows[54][hashtable[i12].ToString()],
                            W19a = (decimal)wpf.DetailDataTable.Rows[55][hashtable[i12].ToString()],
                            W20 = (decimal)wpf.DetailDataTable.Rows[56][hashtable[i12].ToString()],
                            W20a = (decimal)wpf.DetailDataTable.Rows[57][hashtable[i12].ToString()],
                            W20b = (decimal)wpf.DetailDataTable.Rows[58][hashtable[i12].ToString()],
                            W21 = (decimal)wpf.DetailDataTable.Rows[59][hashtable[i12].ToString()],
                            W21a = (decimal)wpf.DetailDataTable.Rows[60][hashtable[i12].ToString()],
                            W21b = (decimal)wpf.DetailDataTable.Rows[61][hashtable[i12].ToString()],
                            W22 = (decimal)wpf.DetailDataTable.Rows[62][hashtable[i12].ToString()],
                            W22a = (decimal)wpf.DetailDataTable.Rows[63][hashtable[i12].ToString()],
                            W22b = (decimal)wpf.DetailDataTable.Rows[64][hashtable[i12].ToString()],
                            W23 = (decimal)wpf.DetailDataTable.Rows[65][hashtable[i12].ToString()],
                            W24 = (decimal)wpf.DetailDataTable.Rows[66][hashtable[i12].ToString()],
                            W25 = (decimal)wpf.DetailDataTable.Rows[67][hashtable[i12].ToString()],
                            W26 = (decimal)wpf.DetailDataTable.Rows[68][hashtable[i12].ToString()],
                            W27 = (decimal)wpf.DetailDataTable.Rows[69][hashtable[i12].ToString()],
                            W28 = (decimal)wpf.DetailDataTable.Rows[70][hashtable[i12].ToString()],
                            W29 = (decimal)wpf.DetailDataTable.Rows[71][hashtable[i12].ToString()],
                            W30 = (decimal)wpf.DetailDataTable.Rows[72][hashtable[i12].ToString()],
                            NAZWAJST = dokument.Jednostka.Nazwa
                        };
                        // Appended in period order, the oldest execution year first.
                        lista.Add(item);
                    }

                    #endregion
                }
                // This forces a full, blocking collection once per document, after its records are
                // added and before the next document is loaded. It affects memory use and run time
                // only, not the records produced. It is skipped when an exception leaves the loop
                // early.
                GC.Collect();
            }
        }
    }
}
