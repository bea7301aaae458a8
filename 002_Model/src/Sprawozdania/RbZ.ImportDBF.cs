/*
 * Merges a set of DBF tables into the six detail tables of this RbZ, in a fixed order that the
 * code depends on. The first row of the table passed in is added, column by column, onto existing
 * rows of detail tables 0 and 1, each row found by its sw_Symbol. The method then changes the
 * first letter of filename step by step and, through a DbfHandler on the same directory, reads one
 * more table per step. The rows of the first are appended to detail table 2 and those of the
 * second to table 3. The first row of the third is summed into table 4, and the rows of the last
 * are appended to table 5. Dictionary columns get Guids from SlownikHelper, and one counter, iter,
 * feeds the progress reporting that AbstractDomainClass starts and stops.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Model.Administracja;
using Model.Common;
using Model.Report;
using DBWrapper;

namespace Model.Sprawozdania
{
    public partial class RbZ : SprawozdanieJOP
    {
        /// <summary>
        /// Overrides the base import. dt must already hold the first table's data. filename names
        /// that same table and is the starting point for the sibling names, and dir is handed to
        /// every DbfHandler. Detail tables 0 and 1 are updated in place rather than replaced, while
        /// tables 2, 3 and 5 only gain rows. Nothing here clears their existing contents first.
        /// </summary>
        public override void ImportujSprawozdanieDBF(DataTable dt, string filename,string dir)
        {
            // Only the first row of dt is used in the two summing sections. The DataView indexer
            // throws if dt has no rows, so an empty table stops the import before anything is
            // changed.
            DataView dv = new DataView(dt);
            DataRowView row = dv[0];

            // DetailDataSourceList is indexed by position from 0 to 5 throughout. The list must
            // hold at least six entries, in the order this method assumes.
            DataTable DetailsDataTable1 = DetailDataSourceList[0].DetailDataTable;

            // The total given here is the row count of the first detail table. The counter below
            // rises by one after each row block and, in the later loops, after each field and each
            // row, regardless of that total.
            AbstractDomainClass.onProgressStart("Import pozycji sprawozdania", DetailsDataTable1.Rows.Count,true);
            // A single running counter is shared by every section. Each progress call passes its
            // current value.
            int iter = 0;
           

            // Select returns every row whose sw_Symbol equals E, and [0] takes the first one. If
            // the table has no such row, indexing the empty array throws IndexOutOfRangeException.
            // Later blocks repeat the same twelve columns, using the row's symbol as the prefix of
            // the source columns. For example, the E1 row reads E1, E1KO, E1KF, E1KR, E1KP, E1KS,
            // E1KU, E1KC, E1KK, E1ZO, E1ZZ and E1ZF.
            DataRow drr = DetailsDataTable1.Select("sw_Symbol = 'E'")[0];
            // Each column adds the imported value to what the row already holds instead of
            // overwriting it. A Z of 100 combined with an E of 25 therefore leaves 125, and
            // running the import twice on the same object counts the file twice. Suffix to column
            // mapping: KO→KO, KF→KFP, KR→KG1, KP→KSP, KS→KG2, KU→KG3, KC→KBC, KK→KBK, ZO→ZO,
            // ZZ→ZIP, ZF→ZIF.
            drr[NameFactory.sb_RbZtd.Z] = _convertToDecimal(drr[NameFactory.sb_RbZtd.Z]) + _convertToDecimal(row["E"]);
            drr[NameFactory.sb_RbZtd.KO] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KO]) + _convertToDecimal(row["EKO"]);
            drr[NameFactory.sb_RbZtd.KFP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KFP]) + _convertToDecimal(row["EKF"]);
            drr[NameFactory.sb_RbZtd.KG1] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG1]) + _convertToDecimal(row["EKR"]);
            drr[NameFactory.sb_RbZtd.KSP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KSP]) + _convertToDecimal(row["EKP"]);
            drr[NameFactory.sb_RbZtd.KG2] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG2]) + _convertToDecimal(row["EKS"]);
            drr[NameFactory.sb_RbZtd.KG3] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG3]) + _convertToDecimal(row["EKU"]);
            drr[NameFactory.sb_RbZtd.KBC] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KBC]) + _convertToDecimal(row["EKC"]);
            drr[NameFactory.sb_RbZtd.KBK] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KBK]) + _convertToDecimal(row["EKK"]);
            drr[NameFactory.sb_RbZtd.ZO] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZO]) + _convertToDecimal(row["EZO"]);
            drr[NameFactory.sb_RbZtd.ZIP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZIP]) + _convertToDecimal(row["EZZ"]);
            drr[NameFactory.sb_RbZtd.ZIF] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZIF]) + _convertToDecimal(row["EZF"]);

            // One progress step is counted per summed row, not per column.
            AbstractDomainClass.onProgressChanged(iter += 1);           
           
            // The row found for one symbol is rebound to drr. Each block therefore writes only to
            // the row its own Select returned.
            drr = DetailsDataTable1.Select("sw_Symbol = 'E1'")[0];
            drr[NameFactory.sb_RbZtd.Z] = _convertToDecimal(drr[NameFactory.sb_RbZtd.Z]) + _convertToDecimal(row["E1"]);
            drr[NameFactory.sb_RbZtd.KO] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KO]) + _convertToDecimal(row["E1KO"]);
            drr[NameFactory.sb_RbZtd.KFP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KFP]) + _convertToDecimal(row["E1KF"]);
            drr[NameFactory.sb_RbZtd.KG1] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG1]) + _convertToDecimal(row["E1KR"]);
            drr[NameFactory.sb_RbZtd.KSP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KSP]) + _convertToDecimal(row["E1KP"]);
            drr[NameFactory.sb_RbZtd.KG2] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG2]) + _convertToDecimal(row["E1KS"]);
            drr[NameFactory.sb_RbZtd.KG3] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG3]) + _convertToDecimal(row["E1KU"]);
            drr[NameFactory.sb_RbZtd.KBC] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KBC]) + _convertToDecimal(row["E1KC"]);
            drr[NameFactory.sb_RbZtd.KBK] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KBK]) + _convertToDecimal(row["E1KK"]);
            drr[NameFactory.sb_RbZtd.ZO] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZO]) + _convertToDecimal(row["E1ZO"]);
            drr[NameFactory.sb_RbZtd.ZIP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZIP]) + _convertToDecimal(row["E1ZZ"]);
            drr[NameFactory.sb_RbZtd.ZIF] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZIF]) + _convertToDecimal(row["E1ZF"]);

            AbstractDomainClass.onProgressChanged(iter += 1);

            drr = DetailsDataTable1.Select("sw_Symbol = 'E11'")[0];
            drr[NameFactory.sb_RbZtd.Z] = _convertToDecimal(drr[NameFactory.sb_RbZtd.Z]) + _convertToDecimal(row["E11"]);
            drr[NameFactory.sb_RbZtd.KO] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KO]) + _convertToDecimal(row["E11KO"]);
            drr[NameFactory.sb_RbZtd.KFP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KFP]) + _convertToDecimal(row["E11KF"]);
            drr[NameFactory.sb_RbZtd.KG1] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG1]) + _convertToDecimal(row["E11KR"]);
            drr[NameFactory.sb_RbZtd.KSP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KSP]) + _convertToDecimal(row["E11KP"]);
            drr[NameFactory.sb_RbZtd.KG2] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG2]) + _convertToDecimal(row["E11KS"]);
            drr[NameFactory.sb_RbZtd.KG3] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG3]) + _convertToDecimal(row["E11KU"]);
            drr[NameFactory.sb_RbZtd.KBC] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KBC]) + _convertToDecimal(row["E11KC"]);
            drr[NameFactory.sb_RbZtd.KBK] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KBK]) + _convertToDecimal(row["E11KK"]);
            drr[NameFactory.sb_RbZtd.ZO] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZO]) + _convertToDecimal(row["E11ZO"]);
            drr[NameFactory.sb_RbZtd.ZIP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZIP]) + _convertToDecimal(row["E11ZZ"]);
            drr[NameFactory.sb_RbZtd.ZIF] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZIF]) + _convertToDecimal(row["E11ZF"]);

            AbstractDomainClass.onProgressChanged(iter += 1);

            drr = DetailsDataTable1.Select("sw_Symbol = 'E2'")[0];
            drr[NameFactory.sb_RbZtd.Z] = _convertToDecimal(drr[NameFactory.sb_RbZtd.Z]) + _convertToDecimal(row["E2"]);
            drr[NameFactory.sb_RbZtd.KO] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KO]) + _convertToDecimal(row["E2KO"]);
            drr[NameFactory.sb_RbZtd.KFP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KFP]) + _convertToDecimal(row["E2KF"]);
            drr[NameFactory.sb_RbZtd.KG1] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG1]) + _convertToDecimal(row["E2KR"]);
            drr[NameFactory.sb_RbZtd.KSP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KSP]) + _convertToDecimal(row["E2KP"]);
            drr[NameFactory.sb_RbZtd.KG2] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG2]) + _convertToDecimal(row["E2KS"]);
            drr[NameFactory.sb_RbZtd.KG3] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG3]) + _convertToDecimal(row["E2KU"]);
            drr[NameFactory.sb_RbZtd.KBC] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KBC]) + _convertToDecimal(row["E2KC"]);
            drr[NameFactory.sb_RbZtd.KBK] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KBK]) + _convertToDecimal(row["E2KK"]);
            drr[NameFactory.sb_RbZtd.ZO] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZO]) + _convertToDecimal(row["E2ZO"]);
            drr[NameFactory.sb_RbZtd.ZIP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZIP]) + _convertToDecimal(row["E2ZZ"]);
            drr[NameFactory.sb_RbZtd.ZIF] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZIF]) + _convertToDecimal(row["E2ZF"]);

            AbstractDomainClass.onProgressChanged(iter += 1);

            drr = DetailsDataTable1.Select("sw_Symbol = 'E21'")[0];
            drr[NameFactory.sb_RbZtd.Z] = _convertToDecimal(drr[NameFactory.sb_RbZtd.Z]) + _convertToDecimal(row["E21"]);
            drr[NameFactory.sb_RbZtd.KO] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KO]) + _convertToDecimal(row["E21KO"]);
            drr[NameFactory.sb_RbZtd.KFP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KFP]) + _convertToDecimal(row["E21KF"]);
            drr[NameFactory.sb_RbZtd.KG1] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG1]) + _convertToDecimal(row["E21KR"]);
            drr[NameFactory.sb_RbZtd.KSP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KSP]) + _convertToDecimal(row["E21KP"]);
            drr[NameFactory.sb_RbZtd.KG2] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG2]) + _convertToDecimal(row["E21KS"]);
            drr[NameFactory.sb_RbZtd.KG3] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG3]) + _convertToDecimal(row["E21KU"]);
            drr[NameFactory.sb_RbZtd.KBC] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KBC]) + _convertToDecimal(row["E21KC"]);
            drr[NameFactory.sb_RbZtd.KBK] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KBK]) + _convertToDecimal(row["E21KK"]);
            drr[NameFactory.sb_RbZtd.ZO] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZO]) + _convertToDecimal(row["E21ZO"]);
            drr[NameFactory.sb_RbZtd.ZIP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZIP]) + _convertToDecimal(row["E21ZZ"]);
            drr[NameFactory.sb_RbZtd.ZIF] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZIF]) + _convertToDecimal(row["E21ZF"]);

            AbstractDomainClass.onProgressChanged(iter += 1);

            drr = DetailsDataTable1.Select("sw_Symbol = 'E3'")[0];
            drr[NameFactory.sb_RbZtd.Z] = _convertToDecimal(drr[NameFactory.sb_RbZtd.Z]) + _convertToDecimal(row["E3"]);
            drr[NameFactory.sb_RbZtd.KO] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KO]) + _convertToDecimal(row["E3KO"]);
            drr[NameFactory.sb_RbZtd.KFP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KFP]) + _convertToDecimal(row["E3KF"]);
            drr[NameFactory.sb_RbZtd.KG1] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG1]) + _convertToDecimal(row["E3KR"]);
            drr[NameFactory.sb_RbZtd.KSP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KSP]) + _convertToDecimal(row["E3KP"]);
            drr[NameFactory.sb_RbZtd.KG2] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG2]) + _convertToDecimal(row["E3KS"]);
            drr[NameFactory.sb_RbZtd.KG3] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG3]) + _convertToDecimal(row["E3KU"]);
            drr[NameFactory.sb_RbZtd.KBC] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KBC]) + _convertToDecimal(row["E3KC"]);
            drr[NameFactory.sb_RbZtd.KBK] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KBK]) + _convertToDecimal(row["E3KK"]);
            drr[NameFactory.sb_RbZtd.ZO] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZO]) + _convertToDecimal(row["E3ZO"]);
            drr[NameFactory.sb_RbZtd.ZIP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZIP]) + _convertToDecimal(row["E3ZZ"]);
            drr[NameFactory.sb_RbZtd.ZIF] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZIF]) + _convertToDecimal(row["E3ZF"]);

            AbstractDomainClass.onProgressChanged(iter += 1);

            drr = DetailsDataTable1.Select("sw_Symbol = 'E4'")[0];
            drr[NameFactory.sb_RbZtd.Z] = _convertToDecimal(drr[NameFactory.sb_RbZtd.Z]) + _convertToDecimal(row["E4"]);
            drr[NameFactory.sb_RbZtd.KO] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KO]) + _convertToDecimal(row["E4KO"]);
            drr[NameFactory.sb_RbZtd.KFP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KFP]) + _convertToDecimal(row["E4KF"]);
            drr[NameFactory.sb_RbZtd.KG1] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG1]) + _convertToDecimal(row["E4KR"]);
            drr[NameFactory.sb_RbZtd.KSP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KSP]) + _convertToDecimal(row["E4KP"]);
            drr[NameFactory.sb_RbZtd.KG2] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG2]) + _convertToDecimal(row["E4KS"]);
            drr[NameFactory.sb_RbZtd.KG3] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG3]) + _convertToDecimal(row["E4KU"]);
            drr[NameFactory.sb_RbZtd.KBC] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KBC]) + _convertToDecimal(row["E4KC"]);
            drr[NameFactory.sb_RbZtd.KBK] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KBK]) + _convertToDecimal(row["E4KK"]);
            drr[NameFactory.sb_RbZtd.ZO] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZO]) + _convertToDecimal(row["E4ZO"]);
            drr[NameFactory.sb_RbZtd.ZIP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZIP]) + _convertToDecimal(row["E4ZZ"]);
            drr[NameFactory.sb_RbZtd.ZIF] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZIF]) + _convertToDecimal(row["E4ZF"]);

            AbstractDomainClass.onProgressChanged(iter += 1);

            drr = DetailsDataTable1.Select("sw_Symbol = 'E41'")[0];
            drr[NameFactory.sb_RbZtd.Z] = _convertToDecimal(drr[NameFactory.sb_RbZtd.Z]) + _convertToDecimal(row["E41"]);
            drr[NameFactory.sb_RbZtd.KO] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KO]) + _convertToDecimal(row["E41KO"]);
            drr[NameFactory.sb_RbZtd.KFP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KFP]) + _convertToDecimal(row["E41KF"]);
            drr[NameFactory.sb_RbZtd.KG1] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG1]) + _convertToDecimal(row["E41KR"]);
            drr[NameFactory.sb_RbZtd.KSP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KSP]) + _convertToDecimal(row["E41KP"]);
            drr[NameFactory.sb_RbZtd.KG2] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG2]) + _convertToDecimal(row["E41KS"]);
            drr[NameFactory.sb_RbZtd.KG3] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KG3]) + _convertToDecimal(row["E41KU"]);
            drr[NameFactory.sb_RbZtd.KBC] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KBC]) + _convertToDecimal(row["E41KC"]);
            drr[NameFactory.sb_RbZtd.KBK] = _convertToDecimal(drr[NameFactory.sb_RbZtd.KBK]) + _convertToDecimal(row["E41KK"]);
            drr[NameFactory.sb_RbZtd.ZO] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZO]) + _convertToDecimal(row["E41ZO"]);
            drr[NameFactory.sb_RbZtd.ZIP] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZIP]) + _convertToDecimal(row["E41ZZ"]);
            drr[NameFactory.sb_RbZtd.ZIF] = _convertToDecimal(drr[NameFactory.sb_RbZtd.ZIF]) + _convertToDecimal(row["E41ZF"]);

            AbstractDomainClass.onProgressChanged(iter += 1);

            // The second detail table is filled from the same first row of dt. It uses six columns
            // per row instead of twelve.
            DataTable DetailsDataTable2 = DetailDataSourceList[1].DetailDataTable;
            // The detail row's symbol and the source prefix are not the same here. Row F1 reads
            // the F2 columns, and rows F2 to F7 read F7 to F12 in turn. The F1, F3, F4, F5 and F6
            // prefixed columns of the source are not read by this method. Suffix mapping: bare
            // prefix→O, F→FP, R→G1, P→SP, S→G2, U→G3.
            drr = DetailsDataTable2.Select("sw_Symbol = 'F1'")[0];
            // Summed onto the existing value, as in the first table. An O of 10 plus F2 of 5 gives
            // 15.
            drr[NameFactory.sb_RbZpg.O] = _convertToDecimal(drr[NameFactory.sb_RbZpg.O]) + _convertToDecimal(row["F2"]);
            drr[NameFactory.sb_RbZpg.FP] = _convertToDecimal(drr[NameFactory.sb_RbZpg.FP]) + _convertToDecimal(row["F2F"]);
            drr[NameFactory.sb_RbZpg.G1] = _convertToDecimal(drr[NameFactory.sb_RbZpg.G1]) + _convertToDecimal(row["F2R"]);
            drr[NameFactory.sb_RbZpg.SP] = _convertToDecimal(drr[NameFactory.sb_RbZpg.SP]) + _convertToDecimal(row["F2P"]);
            drr[NameFactory.sb_RbZpg.G2] = _convertToDecimal(drr[NameFactory.sb_RbZpg.G2]) + _convertToDecimal(row["F2S"]);
            drr[NameFactory.sb_RbZpg.G3] = _convertToDecimal(drr[NameFactory.sb_RbZpg.G3]) + _convertToDecimal(row["F2U"]);

            AbstractDomainClass.onProgressChanged(iter += 1);

            drr = DetailsDataTable2.Select("sw_Symbol = 'F2'")[0];
            drr[NameFactory.sb_RbZpg.O] = _convertToDecimal(drr[NameFactory.sb_RbZpg.O]) + _convertToDecimal(row["F7"]);
            drr[NameFactory.sb_RbZpg.FP] = _convertToDecimal(drr[NameFactory.sb_RbZpg.FP]) + _convertToDecimal(row["F7F"]);
            drr[NameFactory.sb_RbZpg.G1] = _convertToDecimal(drr[NameFactory.sb_RbZpg.G1]) + _convertToDecimal(row["F7R"]);
            drr[NameFactory.sb_RbZpg.SP] = _convertToDecimal(drr[NameFactory.sb_RbZpg.SP]) + _convertToDecimal(row["F7P"]);
            drr[NameFactory.sb_RbZpg.G2] = _convertToDecimal(drr[NameFactory.sb_RbZpg.G2]) + _convertToDecimal(row["F7S"]);
            drr[NameFactory.sb_RbZpg.G3] = _convertToDecimal(drr[NameFactory.sb_RbZpg.G3]) + _convertToDecimal(row["F7U"]);

            AbstractDomainClass.onProgressChanged(iter += 1);

            drr = DetailsDataTable2.Select("sw_Symbol = 'F3'")[0];
            drr[NameFactory.sb_RbZpg.O] = _convertToDecimal(drr[NameFactory.sb_RbZpg.O]) + _convertToDecimal(row["F8"]);
            drr[NameFactory.sb_RbZpg.FP] = _convertToDecimal(drr[NameFactory.sb_RbZpg.FP]) + _convertToDecimal(row["F8F"]);
            drr[NameFactory.sb_RbZpg.G1] = _convertToDecimal(drr[NameFactory.sb_RbZpg.G1]) + _convertToDecimal(row["F8R"]);
            drr[NameFactory.sb_RbZpg.SP] = _convertToDecimal(drr[NameFactory.sb_RbZpg.SP]) + _convertToDecimal(row["F8P"]);
            drr[NameFactory.sb_RbZpg.G2] = _convertToDecimal(drr[NameFactory.sb_RbZpg.G2]) + _convertToDecimal(row["F8S"]);
            drr[NameFactory.sb_RbZpg.G3] = _convertToDecimal(drr[NameFactory.sb_RbZpg.G3]) + _convertToDecimal(row["F8U"]);

            AbstractDomainClass.onProgressChanged(iter += 1);

            drr = DetailsDataTable2.Select("sw_Symbol = 'F4'")[0];
            drr[NameFactory.sb_RbZpg.O] = _convertToDecimal(drr[NameFactory.sb_RbZpg.O]) + _convertToDecimal(row["F9"]);
            drr[NameFactory.sb_RbZpg.FP] = _convertToDecimal(drr[NameFactory.sb_RbZpg.FP]) + _convertToDecimal(row["F9F"]);
            drr[NameFactory.sb_RbZpg.G1] = _convertToDecimal(drr[NameFactory.sb_RbZpg.G1]) + _convertToDecimal(row["F9R"]);
            drr[NameFactory.sb_RbZpg.SP] = _convertToDecimal(drr[NameFactory.sb_RbZpg.SP]) + _convertToDecimal(row["F9P"]);
            drr[NameFactory.sb_RbZpg.G2] = _convertToDecimal(drr[NameFactory.sb_RbZpg.G2]) + _convertToDecimal(row["F9S"]);
            drr[NameFactory.sb_RbZpg.G3] = _convertToDecimal(drr[NameFactory.sb_RbZpg.G3]) + _convertToDecimal(row["F9U"]);

            AbstractDomainClass.onProgressChanged(iter += 1);

            drr = DetailsDataTable2.Select("sw_Symbol = 'F5'")[0];
            drr[NameFactory.sb_RbZpg.O] = _convertToDecimal(drr[NameFactory.sb_RbZpg.O]) + _convertToDecimal(row["F10"]);
            drr[NameFactory.sb_RbZpg.FP] = _convertToDecimal(drr[NameFactory.sb_RbZpg.FP]) + _convertToDecimal(row["F10F"]);
            drr[NameFactory.sb_RbZpg.G1] = _convertToDecimal(drr[NameFactory.sb_RbZpg.G1]) + _convertToDecimal(row["F10R"]);
            drr[NameFactory.sb_RbZpg.SP] = _convertToDecimal(drr[NameFactory.sb_RbZpg.SP]) + _convertToDecimal(row["F10P"]);
            drr[NameFactory.sb_RbZpg.G2] = _convertToDecimal(drr[NameFactory.sb_RbZpg.G2]) + _convertToDecimal(row["F10S"]);
            drr[NameFactory.sb_RbZpg.G3] = _convertToDecimal(drr[NameFactory.sb_RbZpg.G3]) + _convertToDecimal(row["F10U"]);

            AbstractDomainClass.onProgressChanged(iter += 1);

            drr = DetailsDataTable2.Select("sw_Symbol = 'F6'")[0];
            drr[NameFactory.sb_RbZpg.O] = _convertToDecimal(drr[NameFactory.sb_RbZpg.O]) + _convertToDecimal(row["F11"]);
            drr[NameFactory.sb_RbZpg.FP] = _convertToDecimal(drr[NameFactory.sb_RbZpg.FP]) + _convertToDecimal(row["F11F"]);
            drr[NameFactory.sb_RbZpg.G1] = _convertToDecimal(drr[NameFactory.sb_RbZpg.G1]) + _convertToDecimal(row["F11R"]);
            drr[NameFactory.sb_RbZpg.SP] = _convertToDecimal(drr[NameFactory.sb_RbZpg.SP]) + _convertToDecimal(row["F11P"]);
            drr[NameFactory.sb_RbZpg.G2] = _convertToDecimal(drr[NameFactory.sb_RbZpg.G2]) + _convertToDecimal(row["F11S"]);
            drr[NameFactory.sb_RbZpg.G3] = _convertToDecimal(drr[NameFactory.sb_RbZpg.G3]) + _convertToDecimal(row["F11U"]);

            AbstractDomainClass.onProgressChanged(iter += 1);

            // Last fixed row of the second table. Row F7 takes the F12 columns, which completes
            // the offset mapping described above.
            drr = DetailsDataTable2.Select("sw_Symbol = 'F7'")[0];
            drr[NameFactory.sb_RbZpg.O] = _convertToDecimal(drr[NameFactory.sb_RbZpg.O]) + _convertToDecimal(row["F12"]);
            drr[NameFactory.sb_RbZpg.FP] = _convertToDecimal(drr[NameFactory.sb_RbZpg.FP]) + _convertToDecimal(row["F12F"]);
            drr[NameFactory.sb_RbZpg.G1] = _convertToDecimal(drr[NameFactory.sb_RbZpg.G1]) + _convertToDecimal(row["F12R"]);
            drr[NameFactory.sb_RbZpg.SP] = _convertToDecimal(drr[NameFactory.sb_RbZpg.SP]) + _convertToDecimal(row["F12P"]);
            drr[NameFactory.sb_RbZpg.G2] = _convertToDecimal(drr[NameFactory.sb_RbZpg.G2]) + _convertToDecimal(row["F12S"]);
            drr[NameFactory.sb_RbZpg.G3] = _convertToDecimal(drr[NameFactory.sb_RbZpg.G3]) + _convertToDecimal(row["F12U"]);

            AbstractDomainClass.onProgressChanged(iter += 1);         

            // The four renames form a chain: Z becomes A, A becomes K, K becomes E, and E becomes
            // L. Each step checks only the letter left by the previous step. For example,
            // "Z123.DBF" is read as "A123.DBF", then "K123.DBF", "E123.DBF" and "L123.DBF". A name
            // starting with A enters the chain at the second step. The first step also takes a
            // lower-case z, as the name check does; the later ones are case-sensitive. An empty
            // filename throws.
            if (filename[0].ToString().ToUpper() == "Z")
            {
                // Remove(0, 1) drops only the first character, so the rest of the name, including
                // any extension, is kept unchanged. The new leading letter is always an upper-case
                // A, which is what the case-sensitive check before the next read expects.
                filename = filename.Remove(0, 1);
                filename = "A" + filename;
            }
            

            // A new handler is created for each file, always on the same dir. Only filename
            // changes between the four reads.
            DbfHandler jj = new DbfHandler(dir);
            // The second argument is passed as true for every read in this method. The rows are
            // then walked through a DataView over the returned table.
            DataView dataView = new DataView(jj.PodajDataTable(filename,true));                                                 
            // Rows from this file are appended as new rows. Unlike the first two tables, existing
            // rows are neither looked up nor summed.
            DataTable DetailsDataTable3 = DetailDataSourceList[2].DetailDataTable;
            foreach (DataRowView rowView in dataView)
            {
                // NewRow gives a row that follows the table's schema but is not yet attached.
                // Columns this loop does not set keep the table's defaults until Rows.Add.
                DataRow drrr = DetailsDataTable3.NewRow();

                // The PI cell is converted to text, and a DBNull cell becomes an empty string
                // through ToString. That text is looked up in the rodzajInstrumentu dictionary of
                // the SlownikHelper instance for StanSlownikaNaDzien. GetInstance is called anew
                // for every lookup in every row.
                object result = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.rodzajInstrumentu, rowView["PI"].ToString());
                if (result != null)
                    if (result is Guid)
                        drrr[NameFactory.sb_RbZpw.RodzajInstrumentu_slo_ID] = (Guid)result;
                // A Guid result is stored first, and then null or Guid.Empty overwrites the column
                // with DBNull. The cast assumes the lookup returns either null or a Guid. For
                // example, if PI has no matching entry and the lookup returns null, the column
                // ends as DBNull.
                if (result == null || (Guid)result == Guid.Empty)
                    drrr[NameFactory.sb_RbZpw.RodzajInstrumentu_slo_ID] = DBNull.Value;
                AbstractDomainClass.onProgressChanged(iter += 1);

                // The nominal value is assigned directly, not summed, because the row is new.
                drrr[NameFactory.sb_RbZpw.WN] = _convertToDecimal(rowView["PWN"]);
                AbstractDomainClass.onProgressChanged(iter += 1);

                // Same lookup pattern as the instrument, against the symbolWaluty dictionary,
                // using the PWE cell as text.
                object result1 = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.symbolWaluty, rowView["PWE"].ToString());
                if (result1 != null)
                    if (result1 is Guid)
                        drrr[NameFactory.sb_RbZpw.Waluta_slo_ID] = result1;
                // As with the instrument, both null and Guid.Empty leave the currency column as
                // DBNull.
                if (result1 == null || (Guid)result1 == Guid.Empty)
                    drrr[NameFactory.sb_RbZpw.Waluta_slo_ID] = DBNull.Value;

                AbstractDomainClass.onProgressChanged(iter += 1);

                // A date is copied only when the cell is not DBNull and already holds a DateTime.
                // Any other value leaves DE at its default, with no conversion attempted.
                object result2 = rowView["PDE"];
                if (result2 != DBNull.Value)
                {
                    result2 = rowView["PDE"];
                    // The is-check guards the cast. A non-date value in PDE is skipped quietly
                    // rather than throwing.
                    if (result2 is DateTime)
                     drrr[NameFactory.sb_RbZpw.DE] = (DateTime)result2;                  
                }


                AbstractDomainClass.onProgressChanged(iter += 1);

                // Same rule for PDW into DW: only a DateTime is copied.
                object result3 = rowView["PDW"];
                if (result3 != DBNull.Value)
                {
                    result3 = rowView["PDW"];
                    if (result3 is DateTime)
                        drrr[NameFactory.sb_RbZpw.DW] = (DateTime)result3;
                }

                AbstractDomainClass.onProgressChanged(iter += 1);

                // The row is attached only after all its columns are set. An exception in any
                // earlier step of this iteration leaves it unadded.
                DetailsDataTable3.Rows.Add(drrr);
                // Postfix increment passes the value before it rises. This call therefore reports
                // the same number as the call just before it, and the counter then advances by
                // one.
                AbstractDomainClass.onProgressChanged(iter++);
            }


            // This check is case-sensitive. It relies on the previous step having put an
            // upper-case A in front, because filename is one variable carried through all four
            // reads. Moving this block earlier would change which file each section reads.
            if (filename[0].ToString() == "A")
            {
                filename = filename.Remove(0, 1);
                filename = "K" + filename;
            }            
            // Reads the second sibling file, with the same handler setup as the first.
            DbfHandler jj2 = new DbfHandler(dir);
            DataView dataView2 = new DataView(jj2.PodajDataTable(filename,true));                                                 
            // Rows from this file are appended to the fourth detail table, one new row per source
            // row.
            DataTable DetailsDataTable4 = DetailDataSourceList[3].DetailDataTable;
            foreach (DataRowView rowView in dataView2)//iterujemy po tym dataview i ladujemy je do datatable ze sprawozdania
            {
                // Each iteration builds one fresh row. Unset columns keep the table defaults.
                DataRow drrr = DetailsDataTable4.NewRow();                   

                // KZN fills the nominal column directly.
                drrr[NameFactory.sb_RbZkz.WN] = _convertToDecimal(rowView["KZN"]);
                AbstractDomainClass.onProgressChanged(iter += 1);

                // Currency lookup against the symbolWaluty dictionary, using the KZW cell as text.
                object result1 = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.symbolWaluty, rowView["KZW"].ToString());
                if (result1 != null)
                {
                    if (result1 is Guid)
                    {
                        drrr[NameFactory.sb_RbZkz.Waluta_slo_ID] = result1;
                        
                    }
                    
                }
                // Here only a null result becomes DBNull. A Guid.Empty result is stored as
                // returned, unlike the currency column in the previous loop.
                if (result1 == null)
                    drrr[NameFactory.sb_RbZkz.Waluta_slo_ID] = DBNull.Value;


                AbstractDomainClass.onProgressChanged(iter += 1);

                // KZO is read only when present and is stored divided by 100. A value of 250 is
                // stored as 2.5, and DBNull leaves OP unset.
                object result2 = rowView["KZO"];
                if (result2 != DBNull.Value)
                {
                    // The intermediate value is a decimal, so the second conversion below receives
                    // a decimal and passes it on.
                    result2 = _convertToDecimal(result2) / 100;
                    drrr[NameFactory.sb_RbZkz.OP] = _convertToDecimal(result2);
                }
               
                AbstractDomainClass.onProgressChanged(iter += 1);

                // KDZ and KDS follow the date rule: only a DateTime cell is copied, into DZ and
                // DS.
                object result3 = rowView["KDZ"];
                if (result3 != DBNull.Value)
                {
                    result3 = rowView["KDZ"];
                    if (result3 is DateTime)
                        drrr[NameFactory.sb_RbZkz.DZ] = (DateTime)result3;
                }
                AbstractDomainClass.onProgressChanged(iter += 1);

                object result4 = rowView["KDS"];
                if (result4 != DBNull.Value)
                {
                    result4 = rowView["KDS"];
                    if (result4 is DateTime)
                        drrr[NameFactory.sb_RbZkz.DS] = (DateTime)result4;
                }

                // Attached only after every column of this row is set.
                DetailsDataTable4.Rows.Add(drrr);
                // Postfix again, so the reported value repeats the previous call before the
                // counter advances.
                AbstractDomainClass.onProgressChanged(iter++);
            }

            // Expects the upper-case K written by the previous step. The filename now points to
            // the third sibling.
            if (filename[0].ToString() == "K")
            {
                filename = filename.Remove(0, 1);
                filename = "E" + filename;
            }
            // This file is not walked row by row. Only its first row is used, in the same way as
            // the first row of dt.
            DbfHandler jj1 = new DbfHandler(dir);
            DataView dataView1 = new DataView(jj1.PodajDataTable(filename,true));
            // row now refers to the first row of the new file, and the row from dt is not used
            // after this point. An empty file throws at this index before the fifth table is
            // touched.
            row = dataView1[0];
            // The fifth detail table is updated by summing onto three existing rows, selected by
            // symbol.
            DataTable DetailsDataTable5 = DetailDataSourceList[4].DetailDataTable;

            // Selects the row whose sw_Symbol is null. This filter does not match an empty string,
            // and if no such row exists the [0] index throws.
            drr = DetailsDataTable5.Select("sw_Symbol is null")[0];
            // Summed onto existing values. Mapping: KPB→BPO, KPBD→BPD, KPI→IZO, KPID→IZD.
            drr[NameFactory.sb_RbZkp.BPO] = _convertToDecimal(drr[NameFactory.sb_RbZkp.BPO]) + _convertToDecimal(row["KPB"]);
            drr[NameFactory.sb_RbZkp.BPD] = _convertToDecimal(drr[NameFactory.sb_RbZkp.BPD]) + _convertToDecimal(row["KPBD"]);
            drr[NameFactory.sb_RbZkp.IZO] = _convertToDecimal(drr[NameFactory.sb_RbZkp.IZO]) + _convertToDecimal(row["KPI"]);
            drr[NameFactory.sb_RbZkp.IZD] = _convertToDecimal(drr[NameFactory.sb_RbZkp.IZD]) + _convertToDecimal(row["KPID"]);

            AbstractDomainClass.onProgressChanged(iter += 1);

            // The rows with symbols 1 and 2 read the same four columns, with the digit inserted
            // after KPB or KPI. For example, row 1 takes KPB1, KPB1D, KPI1 and KPI1D.
            drr = DetailsDataTable5.Select("sw_Symbol = '1'")[0];
            drr[NameFactory.sb_RbZkp.BPO] = _convertToDecimal(drr[NameFactory.sb_RbZkp.BPO]) + _convertToDecimal(row["KPB1"]);
            drr[NameFactory.sb_RbZkp.BPD] = _convertToDecimal(drr[NameFactory.sb_RbZkp.BPD]) + _convertToDecimal(row["KPB1D"]);
            drr[NameFactory.sb_RbZkp.IZO] = _convertToDecimal(drr[NameFactory.sb_RbZkp.IZO]) + _convertToDecimal(row["KPI1"]);
            drr[NameFactory.sb_RbZkp.IZD] = _convertToDecimal(drr[NameFactory.sb_RbZkp.IZD]) + _convertToDecimal(row["KPI1D"]);

            AbstractDomainClass.onProgressChanged(iter += 1);

            drr = DetailsDataTable5.Select("sw_Symbol = '2'")[0];
            drr[NameFactory.sb_RbZkp.BPO] = _convertToDecimal(drr[NameFactory.sb_RbZkp.BPO]) + _convertToDecimal(row["KPB2"]);
            drr[NameFactory.sb_RbZkp.BPD] = _convertToDecimal(drr[NameFactory.sb_RbZkp.BPD]) + _convertToDecimal(row["KPB2D"]);
            drr[NameFactory.sb_RbZkp.IZO] = _convertToDecimal(drr[NameFactory.sb_RbZkp.IZO]) + _convertToDecimal(row["KPI2"]);
            drr[NameFactory.sb_RbZkp.IZD] = _convertToDecimal(drr[NameFactory.sb_RbZkp.IZD]) + _convertToDecimal(row["KPI2D"]);

            AbstractDomainClass.onProgressChanged(iter += 1);
           
            // Last rename, from the upper-case E written earlier to L. filename now names the
            // fourth sibling.
            if (filename[0].ToString() == "E")
            {
                filename = filename.Remove(0, 1);
                filename = "L" + filename;
            }
            // An extra progress step counted before the last file is read.
            AbstractDomainClass.onProgressChanged(iter += 1);

            // Reads the fourth sibling file with the same handler setup.
            DbfHandler jj3 = new DbfHandler(dir);
            DataView dataView3 = new DataView(jj3.PodajDataTable(filename,true));
            DataTable DetailsDataTable6 = DetailDataSourceList[5].DetailDataTable;
            // Each source row becomes one new row in the sixth detail table. Two groups of
            // columns, ZBA* and ZBB*, are mapped to the B* and I* columns of the same row.
            foreach (DataRowView rowView in dataView3)
            {
                DataRow drrr = DetailsDataTable6.NewRow();

                // The first group starts with ZBAN into BWN, assigned directly.
                drrr[NameFactory.sb_RbZzu.BWN] = _convertToDecimal(rowView["ZBAN"]);

                // Dates follow the same rule as before. ZBAP, ZBAS and ZBAZ are copied into BDZ,
                // BDP and BDK only when they hold a DateTime.
                object result2 = rowView["ZBAP"];
                if (result2 != DBNull.Value)
                {
                    result2 = rowView["ZBAP"];
                    if (result2 is DateTime)
                        drrr[NameFactory.sb_RbZzu.BDZ] = (DateTime)result2;
                }

                AbstractDomainClass.onProgressChanged(iter += 1);

                object result3 = rowView["ZBAS"];
                if (result3 != DBNull.Value)
                {
                    result3 = rowView["ZBAS"];
                    if (result3 is DateTime)
                        drrr[NameFactory.sb_RbZzu.BDP] = (DateTime)result3;
                }



                AbstractDomainClass.onProgressChanged(iter += 1);

                object result4 = rowView["ZBAZ"];
                if (result4 != DBNull.Value)
                {
                    result4 = rowView["ZBAZ"];
                    if (result4 is DateTime)
                        drrr[NameFactory.sb_RbZzu.BDK] = (DateTime)result4;
                }

                AbstractDomainClass.onProgressChanged(iter += 1);

                // The ZBAU cell, as text, is looked up in the czyUjeto dictionary.
                object result1 = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.czyUjeto, rowView["ZBAU"].ToString());
                if (result1 != null)
                {
                    if (result1 is Guid)
                    {
                        drrr[NameFactory.sb_RbZzu.BCzyUjeto_slo_ID] = result1;                     
                    }                    
                }
                // Only null becomes DBNull, so a Guid.Empty result would be stored as is.
                if (result1 == null)
                    drrr[NameFactory.sb_RbZzu.BCzyUjeto_slo_ID] = DBNull.Value;
                // The second group starts here: ZBBN into IWN. Its dates and lookup below mirror
                // the first group: ZBBP→IDZ, ZBBS→IDP, ZBBZ→IDK, and ZBBU→ICzyUjeto_slo_ID.
                drrr[NameFactory.sb_RbZzu.IWN] = _convertToDecimal(rowView["ZBBN"]);

                AbstractDomainClass.onProgressChanged(iter += 1);

                object result5 = rowView["ZBBP"];
                if (result5 != DBNull.Value)
                {
                    result5 = rowView["ZBBP"];
                    if (result5 is DateTime)
                        drrr[NameFactory.sb_RbZzu.IDZ] = (DateTime)result5;
                }

                AbstractDomainClass.onProgressChanged(iter += 1);

                object result6 = rowView["ZBBS"];
                if (result6 != DBNull.Value)
                {
                    result6 = rowView["ZBBS"];
                    if (result6 is DateTime)
                        drrr[NameFactory.sb_RbZzu.IDP] = (DateTime)result6;
                }

                AbstractDomainClass.onProgressChanged(iter += 1);

                object result7 = rowView["ZBBZ"];
                if (result7 != DBNull.Value)
                {
                    result7 = rowView["ZBBZ"];
                    if (result7 is DateTime)
                        drrr[NameFactory.sb_RbZzu.IDK] = (DateTime)result7;
                }

                AbstractDomainClass.onProgressChanged(iter += 1);

                // Same czyUjeto lookup for the second group. Here too only a null result is
                // replaced with DBNull.
                object result8 = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.czyUjeto, rowView["ZBBU"].ToString());
                if (result8 != null)
                {
                    if (result8 is Guid)
                    {
                        drrr[NameFactory.sb_RbZzu.ICzyUjeto_slo_ID] = result8;
                    }
                    
                }
                if (result8 == null)
                    drrr[NameFactory.sb_RbZzu.ICzyUjeto_slo_ID] = DBNull.Value;
                // Attached after both groups of columns are set.
                DetailsDataTable6.Rows.Add(drrr);
                AbstractDomainClass.onProgressChanged(iter++);
            }
            // Reached only when every section before it has completed. No try/finally surrounds
            // the steps, so an exception thrown earlier skips this call.
            AbstractDomainClass.onProgressStop();
        }
    }
}
