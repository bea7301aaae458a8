/*
 * Recalculates the derived cells of an RbZ report's detail tables in place. Most sections follow
 * the same pattern: each row's total columns are first rebuilt from its component columns, then
 * selected rows are summed into a summary row, which is found by its symbol or by a null symbol.
 * The debt-title section picks its formulas and summary rows by the report year, with 2008 as the
 * dividing year. Each section reads cells through _convertToDecimal and does nothing when
 * DokumentReadOnly is set. Sections also return early when a table has too few rows.
 */
using System;
using System.Data;
using System.Linq;

using Velletec.DataAccess;
using DBWrapper;

using Velletec.Library.Utils2;
using Velletec.JOResources;
using SprawMigrator;

namespace Model.Sprawozdania
{
    public partial class RbZ : SprawozdanieJOP
    {
        /// <summary>
        /// Works on the table at index 0 of DetailDataSourceList. It derives each row's totals,
        /// then fills summary rows from sub-rows, and last fills the grand total row E. The steps
        /// must run in this order because each summary uses totals written by the step before it.
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaTytulowDluznych()
        {
            // Returns before any cell is touched, so a read-only document keeps its stored values.
            if (DokumentReadOnly)
                return;

            //Zagregowana suma wierszy do 1,1
            decimal zestawienieDoE1_Z = 0;
			decimal zestawienieDoE1_KO = 0;
			decimal zestawienieDoE1_KFP = 0;
			decimal zestawienieDoE1_KG1 = 0;
			// KSP, ZIP and ZIF are used only in the pre-2008 branch below. The E1 set of
			// accumulators is also reused there, and again after E4, to build the grand total row
			// E.
			decimal zestawienieDoE1_KSP = 0;
			decimal zestawienieDoE1_KG2 = 0;
			decimal zestawienieDoE1_KG3 = 0;
			decimal zestawienieDoE1_KG4 = 0;
			decimal zestawienieDoE1_KBC = 0;
			decimal zestawienieDoE1_KBK = 0;
			decimal zestawienieDoE1_KIF = 0;
			decimal zestawienieDoE1_KPN = 0;
			decimal zestawienieDoE1_KGD = 0;
			decimal zestawienieDoE1_KIN = 0;
			decimal zestawienieDoE1_ZO = 0;
			decimal zestawienieDoE1_ZIP = 0;
			decimal zestawienieDoE1_ZIF = 0;
			decimal zestawienieDoE1_ZSE = 0;
			decimal zestawienieDoE1_ZPZ = 0;

            //Zagregowana suma wierszy do 2,1
            decimal zestawienieDoE2_Z = 0;
            decimal zestawienieDoE2_KO = 0;
            decimal zestawienieDoE2_KFP = 0;
            decimal zestawienieDoE2_KG1 = 0;
            decimal zestawienieDoE2_KG2 = 0;
            decimal zestawienieDoE2_KG3 = 0;
            decimal zestawienieDoE2_KG4 = 0;
            decimal zestawienieDoE2_KBC = 0;
            decimal zestawienieDoE2_KBK = 0;
            decimal zestawienieDoE2_KIF = 0;
            decimal zestawienieDoE2_KPN = 0;
            decimal zestawienieDoE2_KGD = 0;
            decimal zestawienieDoE2_KIN = 0;
            decimal zestawienieDoE2_ZO = 0;
            decimal zestawienieDoE2_ZSE = 0;
            decimal zestawienieDoE2_ZPZ = 0;

            // These accumulators build row E4 from rows E4.1 and E4.2 in the 2008-and-later
            // branch.
            decimal zestawienieDoE4_Z = 0;
			decimal zestawienieDoE4_KO = 0;
			decimal zestawienieDoE4_KFP = 0;
			decimal zestawienieDoE4_KG1 = 0;
			decimal zestawienieDoE4_KG2 = 0;
			decimal zestawienieDoE4_KG3 = 0;
			decimal zestawienieDoE4_KG4 = 0;
			decimal zestawienieDoE4_KBC = 0;
			decimal zestawienieDoE4_KBK = 0;
			decimal zestawienieDoE4_KIF = 0;
			decimal zestawienieDoE4_KPN = 0;
			decimal zestawienieDoE4_KGD = 0;
			decimal zestawienieDoE4_KIN = 0;
			decimal zestawienieDoE4_ZO = 0;
			decimal zestawienieDoE4_ZSE = 0;
			decimal zestawienieDoE4_ZPZ = 0;

            // The year is read from Okres.Rok and converted to a 16-bit integer. For example, a
            // Rok of 2008 or 2012 takes this branch, while 2007 takes the older layout in the else
            // branch.
            if (Convert.ToInt16(Okres.Rok) >= 2008)
            {
                // Every row gets its totals rebuilt here, including the summary rows. The summary
                // rows are then overwritten by the sums that follow. Worked example: KG1=10,
                // KG2=5, KG3=0 and KG4=2 give KFP=17. With KBC=3 and the other K columns at 0,
                // KO=20. With ZSE=4 and ZPZ=1, ZO=5, so Z=25.
                foreach (DataRow dr in this.DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    dr[NameFactory.sb_RbZtd.KFP] = _convertToDecimal(dr[NameFactory.sb_RbZtd.KG1]) + _convertToDecimal(dr[NameFactory.sb_RbZtd.KG2]) + _convertToDecimal(dr[NameFactory.sb_RbZtd.KG3]) + _convertToDecimal(dr[NameFactory.sb_RbZtd.KG4]);
                    dr[NameFactory.sb_RbZtd.KO] = _convertToDecimal(dr[NameFactory.sb_RbZtd.KFP]) + _convertToDecimal(dr[NameFactory.sb_RbZtd.KBC]) + _convertToDecimal(dr[NameFactory.sb_RbZtd.KBK]) + _convertToDecimal(dr[NameFactory.sb_RbZtd.KIF]) + _convertToDecimal(dr[NameFactory.sb_RbZtd.KPN]) + _convertToDecimal(dr[NameFactory.sb_RbZtd.KGD]) + _convertToDecimal(dr[NameFactory.sb_RbZtd.KIN]);
                    dr[NameFactory.sb_RbZtd.ZO] = _convertToDecimal(dr[NameFactory.sb_RbZtd.ZSE]) + _convertToDecimal(dr[NameFactory.sb_RbZtd.ZPZ]);
                    // Z is built from the KO and ZO values written just above in the same row.
                    // Placing this line before them would read stale values.
                    dr[NameFactory.sb_RbZtd.Z] = _convertToDecimal(dr[NameFactory.sb_RbZtd.KO]) + _convertToDecimal(dr[NameFactory.sb_RbZtd.ZO]);
                }

                // The E1 accumulators are set back to zero before each use. The same variables are
                // used again later for row E, so each summary must start from zero.
                zestawienieDoE1_Z = 0;
				zestawienieDoE1_KO = 0;
				zestawienieDoE1_KFP = 0;
				zestawienieDoE1_KG1 = 0;
				zestawienieDoE1_KG2 = 0;
				zestawienieDoE1_KG3 = 0;
				zestawienieDoE1_KG4 = 0;
				zestawienieDoE1_KBC = 0;
				zestawienieDoE1_KBK = 0;
				zestawienieDoE1_KIF = 0;
				zestawienieDoE1_KPN = 0;
				zestawienieDoE1_KGD = 0;
				zestawienieDoE1_KIN = 0;
				zestawienieDoE1_ZO = 0;
				zestawienieDoE1_ZSE = 0;
				zestawienieDoE1_ZPZ = 0;
				foreach (DataRow dr in this.DetailDataSourceList[0].DetailDataTable.Rows)
				{
					// Only rows whose symbol text is exactly E1.1 or E1.2 are added. Any other
					// sub-row symbol under E1 is not picked up.
					if (dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "E1.1" || dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "E1.2")
					{
						zestawienieDoE1_Z += _convertToDecimal(dr[NameFactory.sb_RbZtd.Z]);
						zestawienieDoE1_KO += _convertToDecimal(dr[NameFactory.sb_RbZtd.KO]);
						zestawienieDoE1_KFP += _convertToDecimal(dr[NameFactory.sb_RbZtd.KFP]);
						zestawienieDoE1_KG1 += _convertToDecimal(dr[NameFactory.sb_RbZtd.KG1]);
						zestawienieDoE1_KG2 += _convertToDecimal(dr[NameFactory.sb_RbZtd.KG2]);
						zestawienieDoE1_KG3 += _convertToDecimal(dr[NameFactory.sb_RbZtd.KG3]);
						zestawienieDoE1_KG4 += _convertToDecimal(dr[NameFactory.sb_RbZtd.KG4]);
						zestawienieDoE1_KBC += _convertToDecimal(dr[NameFactory.sb_RbZtd.KBC]);
						zestawienieDoE1_KBK += _convertToDecimal(dr[NameFactory.sb_RbZtd.KBK]);
						zestawienieDoE1_KIF += _convertToDecimal(dr[NameFactory.sb_RbZtd.KIF]);
						zestawienieDoE1_KPN += _convertToDecimal(dr[NameFactory.sb_RbZtd.KPN]);
						zestawienieDoE1_KGD += _convertToDecimal(dr[NameFactory.sb_RbZtd.KGD]);
						zestawienieDoE1_KIN += _convertToDecimal(dr[NameFactory.sb_RbZtd.KIN]);
						zestawienieDoE1_ZO += _convertToDecimal(dr[NameFactory.sb_RbZtd.ZO]);
						zestawienieDoE1_ZSE += _convertToDecimal(dr[NameFactory.sb_RbZtd.ZSE]);
						zestawienieDoE1_ZPZ += _convertToDecimal(dr[NameFactory.sb_RbZtd.ZPZ]);
					}
				}

				// The DataTable.Select filter returns an array. Indexing [0] needs a row with
				// symbol E1 to exist, otherwise it throws IndexOutOfRangeException. All sixteen
				// summed columns are written, including KFP, KO, ZO and Z, which replaces what the
				// per-row loop computed for this row.
				DataRow agregacja = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'E1'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];

				agregacja[NameFactory.sb_RbZtd.Z] = zestawienieDoE1_Z;
				agregacja[NameFactory.sb_RbZtd.KO] = zestawienieDoE1_KO;
				agregacja[NameFactory.sb_RbZtd.KFP] = zestawienieDoE1_KFP;
				agregacja[NameFactory.sb_RbZtd.KG1] = zestawienieDoE1_KG1;
				agregacja[NameFactory.sb_RbZtd.KG2] = zestawienieDoE1_KG2;
				agregacja[NameFactory.sb_RbZtd.KG3] = zestawienieDoE1_KG3;
				agregacja[NameFactory.sb_RbZtd.KG4] = zestawienieDoE1_KG4;
				agregacja[NameFactory.sb_RbZtd.KBC] = zestawienieDoE1_KBC;
				agregacja[NameFactory.sb_RbZtd.KBK] = zestawienieDoE1_KBK;
				agregacja[NameFactory.sb_RbZtd.KIF] = zestawienieDoE1_KIF;
				agregacja[NameFactory.sb_RbZtd.KPN] = zestawienieDoE1_KPN;
				agregacja[NameFactory.sb_RbZtd.KGD] = zestawienieDoE1_KGD;
				agregacja[NameFactory.sb_RbZtd.KIN] = zestawienieDoE1_KIN;
				agregacja[NameFactory.sb_RbZtd.ZO] = zestawienieDoE1_ZO;
				agregacja[NameFactory.sb_RbZtd.ZSE] = zestawienieDoE1_ZSE;
				agregacja[NameFactory.sb_RbZtd.ZPZ] = zestawienieDoE1_ZPZ;



                //Zagregowana suma wierszy do 2,1
                zestawienieDoE2_Z = 0;
                zestawienieDoE2_KO = 0;
                zestawienieDoE2_KFP = 0;
                zestawienieDoE2_KG1 = 0;
                zestawienieDoE2_KG2 = 0;
                zestawienieDoE2_KG3 = 0;
                zestawienieDoE2_KG4 = 0;
                zestawienieDoE2_KBC = 0;
                zestawienieDoE2_KBK = 0;
                zestawienieDoE2_KIF = 0;
                zestawienieDoE2_KPN = 0;
                zestawienieDoE2_KGD = 0;
                zestawienieDoE2_KIN = 0;
                zestawienieDoE2_ZO = 0;
                zestawienieDoE2_ZSE = 0;
                zestawienieDoE2_ZPZ = 0;
                // This loop fills row E2 from rows E2.1 and E2.2, in the same way as E1.
                foreach (DataRow dr in this.DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    if (dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "E2.1" || dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "E2.2")
                    {
                        zestawienieDoE2_Z += _convertToDecimal(dr[NameFactory.sb_RbZtd.Z]);
                        zestawienieDoE2_KO += _convertToDecimal(dr[NameFactory.sb_RbZtd.KO]);
                        zestawienieDoE2_KFP += _convertToDecimal(dr[NameFactory.sb_RbZtd.KFP]);
                        zestawienieDoE2_KG1 += _convertToDecimal(dr[NameFactory.sb_RbZtd.KG1]);
                        zestawienieDoE2_KG2 += _convertToDecimal(dr[NameFactory.sb_RbZtd.KG2]);
                        zestawienieDoE2_KG3 += _convertToDecimal(dr[NameFactory.sb_RbZtd.KG3]);
                        zestawienieDoE2_KG4 += _convertToDecimal(dr[NameFactory.sb_RbZtd.KG4]);
                        zestawienieDoE2_KBC += _convertToDecimal(dr[NameFactory.sb_RbZtd.KBC]);
                        zestawienieDoE2_KBK += _convertToDecimal(dr[NameFactory.sb_RbZtd.KBK]);
                        zestawienieDoE2_KIF += _convertToDecimal(dr[NameFactory.sb_RbZtd.KIF]);
                        zestawienieDoE2_KPN += _convertToDecimal(dr[NameFactory.sb_RbZtd.KPN]);
                        zestawienieDoE2_KGD += _convertToDecimal(dr[NameFactory.sb_RbZtd.KGD]);
                        zestawienieDoE2_KIN += _convertToDecimal(dr[NameFactory.sb_RbZtd.KIN]);
                        zestawienieDoE2_ZO += _convertToDecimal(dr[NameFactory.sb_RbZtd.ZO]);
                        zestawienieDoE2_ZSE += _convertToDecimal(dr[NameFactory.sb_RbZtd.ZSE]);
                        zestawienieDoE2_ZPZ += _convertToDecimal(dr[NameFactory.sb_RbZtd.ZPZ]);
                    }
                }

                // Needs a row with symbol E2. The loop above writes into it the same columns as
                // for E1.
                DataRow agregacje = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'E2'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];

                agregacje[NameFactory.sb_RbZtd.Z] = zestawienieDoE2_Z;
                agregacje[NameFactory.sb_RbZtd.KO] = zestawienieDoE2_KO;
                agregacje[NameFactory.sb_RbZtd.KFP] = zestawienieDoE2_KFP;
                agregacje[NameFactory.sb_RbZtd.KG1] = zestawienieDoE2_KG1;
                agregacje[NameFactory.sb_RbZtd.KG2] = zestawienieDoE2_KG2;
                agregacje[NameFactory.sb_RbZtd.KG3] = zestawienieDoE2_KG3;
                agregacje[NameFactory.sb_RbZtd.KG4] = zestawienieDoE2_KG4;
                agregacje[NameFactory.sb_RbZtd.KBC] = zestawienieDoE2_KBC;
                agregacje[NameFactory.sb_RbZtd.KBK] = zestawienieDoE2_KBK;
                agregacje[NameFactory.sb_RbZtd.KIF] = zestawienieDoE2_KIF;
                agregacje[NameFactory.sb_RbZtd.KPN] = zestawienieDoE2_KPN;
                agregacje[NameFactory.sb_RbZtd.KGD] = zestawienieDoE2_KGD;
                agregacje[NameFactory.sb_RbZtd.KIN] = zestawienieDoE2_KIN;
                agregacje[NameFactory.sb_RbZtd.ZO] = zestawienieDoE2_ZO;
                agregacje[NameFactory.sb_RbZtd.ZSE] = zestawienieDoE2_ZSE;
                agregacje[NameFactory.sb_RbZtd.ZPZ] = zestawienieDoE2_ZPZ;



                // Row E4 is filled next. No row E3 is built from sub-rows anywhere in this method,
                // so E3 keeps the values from the per-row loop.
                zestawienieDoE4_Z = 0;
				zestawienieDoE4_KO = 0;
				zestawienieDoE4_KFP = 0;
				zestawienieDoE4_KG1 = 0;
				zestawienieDoE4_KG2 = 0;
				zestawienieDoE4_KG3 = 0;
				zestawienieDoE4_KG4 = 0;
				zestawienieDoE4_KBC = 0;
				zestawienieDoE4_KBK = 0;
				zestawienieDoE4_KIF = 0;
				zestawienieDoE4_KPN = 0;
				zestawienieDoE4_KGD = 0;
				zestawienieDoE4_KIN = 0;
				zestawienieDoE4_ZO = 0;
				zestawienieDoE4_ZSE = 0;
				zestawienieDoE4_ZPZ = 0;
				foreach (DataRow dr in this.DetailDataSourceList[0].DetailDataTable.Rows)
				{
					if (dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "E4.1" || dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "E4.2")
					{
						zestawienieDoE4_Z += _convertToDecimal(dr[NameFactory.sb_RbZtd.Z]);
						zestawienieDoE4_KO += _convertToDecimal(dr[NameFactory.sb_RbZtd.KO]);
						zestawienieDoE4_KFP += _convertToDecimal(dr[NameFactory.sb_RbZtd.KFP]);
						zestawienieDoE4_KG1 += _convertToDecimal(dr[NameFactory.sb_RbZtd.KG1]);
						zestawienieDoE4_KG2 += _convertToDecimal(dr[NameFactory.sb_RbZtd.KG2]);
						zestawienieDoE4_KG3 += _convertToDecimal(dr[NameFactory.sb_RbZtd.KG3]);
						zestawienieDoE4_KG4 += _convertToDecimal(dr[NameFactory.sb_RbZtd.KG4]);
						zestawienieDoE4_KBC += _convertToDecimal(dr[NameFactory.sb_RbZtd.KBC]);
						zestawienieDoE4_KBK += _convertToDecimal(dr[NameFactory.sb_RbZtd.KBK]);
						zestawienieDoE4_KIF += _convertToDecimal(dr[NameFactory.sb_RbZtd.KIF]);
						zestawienieDoE4_KPN += _convertToDecimal(dr[NameFactory.sb_RbZtd.KPN]);
						zestawienieDoE4_KGD += _convertToDecimal(dr[NameFactory.sb_RbZtd.KGD]);
						zestawienieDoE4_KIN += _convertToDecimal(dr[NameFactory.sb_RbZtd.KIN]);
						zestawienieDoE4_ZO += _convertToDecimal(dr[NameFactory.sb_RbZtd.ZO]);
						zestawienieDoE4_ZSE += _convertToDecimal(dr[NameFactory.sb_RbZtd.ZSE]);
						zestawienieDoE4_ZPZ += _convertToDecimal(dr[NameFactory.sb_RbZtd.ZPZ]);
					}
				}

				DataRow agregacjab = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'E4'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];

				agregacjab[NameFactory.sb_RbZtd.Z] = zestawienieDoE4_Z;
				agregacjab[NameFactory.sb_RbZtd.KO] = zestawienieDoE4_KO;
				agregacjab[NameFactory.sb_RbZtd.KFP] = zestawienieDoE4_KFP;
				agregacjab[NameFactory.sb_RbZtd.KG1] = zestawienieDoE4_KG1;
				agregacjab[NameFactory.sb_RbZtd.KG2] = zestawienieDoE4_KG2;
				agregacjab[NameFactory.sb_RbZtd.KG3] = zestawienieDoE4_KG3;
				agregacjab[NameFactory.sb_RbZtd.KG4] = zestawienieDoE4_KG4;
				agregacjab[NameFactory.sb_RbZtd.KBC] = zestawienieDoE4_KBC;
				agregacjab[NameFactory.sb_RbZtd.KBK] = zestawienieDoE4_KBK;
				agregacjab[NameFactory.sb_RbZtd.KIF] = zestawienieDoE4_KIF;
				agregacjab[NameFactory.sb_RbZtd.KPN] = zestawienieDoE4_KPN;
				agregacjab[NameFactory.sb_RbZtd.KGD] = zestawienieDoE4_KGD;
				agregacjab[NameFactory.sb_RbZtd.KIN] = zestawienieDoE4_KIN;
				agregacjab[NameFactory.sb_RbZtd.ZO] = zestawienieDoE4_ZO;
				agregacjab[NameFactory.sb_RbZtd.ZSE] = zestawienieDoE4_ZSE;
				agregacjab[NameFactory.sb_RbZtd.ZPZ] = zestawienieDoE4_ZPZ;



				// The grand total must run after E1, E2 and E4 have been written above, so that it
				// picks up their fresh sums rather than old cell values.
				zestawienieDoE1_Z = 0;
				zestawienieDoE1_KO = 0;
				zestawienieDoE1_KFP = 0;
				zestawienieDoE1_KG1 = 0;
				zestawienieDoE1_KG2 = 0;
				zestawienieDoE1_KG3 = 0;
				zestawienieDoE1_KG4 = 0;
				zestawienieDoE1_KBC = 0;
				zestawienieDoE1_KBK = 0;
				zestawienieDoE1_KIF = 0;
				zestawienieDoE1_KPN = 0;
				zestawienieDoE1_KGD = 0;
				zestawienieDoE1_KIN = 0;
				zestawienieDoE1_ZO = 0;
				zestawienieDoE1_ZSE = 0;
				zestawienieDoE1_ZPZ = 0;
				foreach (DataRow dr in this.DetailDataSourceList[0].DetailDataTable.Rows)
				{
					// Row E adds only the four subtotal rows E1 to E4, not their sub-rows. Adding
					// the sub-rows too would count each amount twice.
					if (dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "E1" || dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "E2" || dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "E3" || dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "E4")
					{
						zestawienieDoE1_Z += _convertToDecimal(dr[NameFactory.sb_RbZtd.Z]);
						zestawienieDoE1_KO += _convertToDecimal(dr[NameFactory.sb_RbZtd.KO]);
						zestawienieDoE1_KFP += _convertToDecimal(dr[NameFactory.sb_RbZtd.KFP]);
						zestawienieDoE1_KG1 += _convertToDecimal(dr[NameFactory.sb_RbZtd.KG1]);
						zestawienieDoE1_KG2 += _convertToDecimal(dr[NameFactory.sb_RbZtd.KG2]);
						zestawienieDoE1_KG3 += _convertToDecimal(dr[NameFactory.sb_RbZtd.KG3]);
						zestawienieDoE1_KG4 += _convertToDecimal(dr[NameFactory.sb_RbZtd.KG4]);
						zestawienieDoE1_KBC += _convertToDecimal(dr[NameFactory.sb_RbZtd.KBC]);
						zestawienieDoE1_KBK += _convertToDecimal(dr[NameFactory.sb_RbZtd.KBK]);
						zestawienieDoE1_KIF += _convertToDecimal(dr[NameFactory.sb_RbZtd.KIF]);
						zestawienieDoE1_KPN += _convertToDecimal(dr[NameFactory.sb_RbZtd.KPN]);
						zestawienieDoE1_KGD += _convertToDecimal(dr[NameFactory.sb_RbZtd.KGD]);
						zestawienieDoE1_KIN += _convertToDecimal(dr[NameFactory.sb_RbZtd.KIN]);
						zestawienieDoE1_ZO += _convertToDecimal(dr[NameFactory.sb_RbZtd.ZO]);
						zestawienieDoE1_ZSE += _convertToDecimal(dr[NameFactory.sb_RbZtd.ZSE]);
						zestawienieDoE1_ZPZ += _convertToDecimal(dr[NameFactory.sb_RbZtd.ZPZ]);
					}
				}

				// The grand total goes into the row with symbol E, which must exist. Using the
				// example values from the first loop, if only E1 held KO=20, then E would get
				// KO=20.
				DataRow agregacjac = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'E'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];

				agregacjac[NameFactory.sb_RbZtd.Z] = zestawienieDoE1_Z;
				agregacjac[NameFactory.sb_RbZtd.KO] = zestawienieDoE1_KO;
				agregacjac[NameFactory.sb_RbZtd.KFP] = zestawienieDoE1_KFP;
				agregacjac[NameFactory.sb_RbZtd.KG1] = zestawienieDoE1_KG1;
				agregacjac[NameFactory.sb_RbZtd.KG2] = zestawienieDoE1_KG2;
				agregacjac[NameFactory.sb_RbZtd.KG3] = zestawienieDoE1_KG3;
				agregacjac[NameFactory.sb_RbZtd.KG4] = zestawienieDoE1_KG4;
				agregacjac[NameFactory.sb_RbZtd.KBC] = zestawienieDoE1_KBC;
				agregacjac[NameFactory.sb_RbZtd.KBK] = zestawienieDoE1_KBK;
				agregacjac[NameFactory.sb_RbZtd.KIF] = zestawienieDoE1_KIF;
				agregacjac[NameFactory.sb_RbZtd.KPN] = zestawienieDoE1_KPN;
				agregacjac[NameFactory.sb_RbZtd.KGD] = zestawienieDoE1_KGD;
				agregacjac[NameFactory.sb_RbZtd.KIN] = zestawienieDoE1_KIN;
				agregacjac[NameFactory.sb_RbZtd.ZO] = zestawienieDoE1_ZO;
				agregacjac[NameFactory.sb_RbZtd.ZSE] = zestawienieDoE1_ZSE;
				agregacjac[NameFactory.sb_RbZtd.ZPZ] = zestawienieDoE1_ZPZ;
			}
            else
            {
                //do 2008
                foreach (DataRow dr in this.DetailDataSourceList[0].DetailDataTable.Rows)
				{
					// In the older layout, Z is KO plus ZO as stored in the row, because neither
					// KO nor ZO is derived here. KFP uses only KG1 to KG3. KFP does not feed Z in
					// this branch, so the order of these two lines does not matter.
					dr[NameFactory.sb_RbZtd.Z] = _convertToDecimal(dr[NameFactory.sb_RbZtd.KO]) + _convertToDecimal(dr[NameFactory.sb_RbZtd.ZO]);
					dr[NameFactory.sb_RbZtd.KFP] = _convertToDecimal(dr[NameFactory.sb_RbZtd.KG1]) + _convertToDecimal(dr[NameFactory.sb_RbZtd.KG2]) + _convertToDecimal(dr[NameFactory.sb_RbZtd.KG3]);
				}

                // Only the twelve columns of the older layout are reset and summed. KG4, KIF, KPN,
                // KGD, KIN, ZSE and ZPZ are not carried into row E in this branch.
                zestawienieDoE1_Z = 0;
                zestawienieDoE1_KO = 0;
                zestawienieDoE1_KFP = 0;
                zestawienieDoE1_KG1 = 0;
                zestawienieDoE1_KSP = 0;
                zestawienieDoE1_KG2 = 0;
                zestawienieDoE1_KG3 = 0;
                zestawienieDoE1_KBC = 0;
                zestawienieDoE1_KBK = 0;
                zestawienieDoE1_ZO = 0;
                zestawienieDoE1_ZIP = 0;
                zestawienieDoE1_ZIF = 0;
                foreach (DataRow dr in this.DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    // Before 2008 there is no E1, E2 or E4 step from sub-rows, so row E adds
                    // whatever the four subtotal rows already hold.
                    if (dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "E1" || dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "E2" || dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "E3" || dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "E4")
                    {
                        zestawienieDoE1_Z += _convertToDecimal(dr[NameFactory.sb_RbZtd.Z]);
                        zestawienieDoE1_KO += _convertToDecimal(dr[NameFactory.sb_RbZtd.KO]);
                        zestawienieDoE1_KFP += _convertToDecimal(dr[NameFactory.sb_RbZtd.KFP]);
                        zestawienieDoE1_KG1 += _convertToDecimal(dr[NameFactory.sb_RbZtd.KG1]);
                        zestawienieDoE1_KSP += _convertToDecimal(dr[NameFactory.sb_RbZtd.KSP]);
                        zestawienieDoE1_KG2 += _convertToDecimal(dr[NameFactory.sb_RbZtd.KG2]);
                        zestawienieDoE1_KG3 += _convertToDecimal(dr[NameFactory.sb_RbZtd.KG3]);
                        zestawienieDoE1_KBC += _convertToDecimal(dr[NameFactory.sb_RbZtd.KBC]);
                        zestawienieDoE1_KBK += _convertToDecimal(dr[NameFactory.sb_RbZtd.KBK]);
                        zestawienieDoE1_ZO += _convertToDecimal(dr[NameFactory.sb_RbZtd.ZO]);
                        zestawienieDoE1_ZIP += _convertToDecimal(dr[NameFactory.sb_RbZtd.ZIP]);
                        zestawienieDoE1_ZIF += _convertToDecimal(dr[NameFactory.sb_RbZtd.ZIF]);
                    }
                }

                // Needs a row with symbol E. Only the twelve older-layout columns are written, so
                // the other columns of row E keep their values.
                DataRow agregacja = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'E'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];

				agregacja[NameFactory.sb_RbZtd.Z] = zestawienieDoE1_Z;
				agregacja[NameFactory.sb_RbZtd.KO] = zestawienieDoE1_KO;
				agregacja[NameFactory.sb_RbZtd.KFP] = zestawienieDoE1_KFP;
				agregacja[NameFactory.sb_RbZtd.KG1] = zestawienieDoE1_KG1;
				agregacja[NameFactory.sb_RbZtd.KSP] = zestawienieDoE1_KSP;
				agregacja[NameFactory.sb_RbZtd.KG2] = zestawienieDoE1_KG2;
				agregacja[NameFactory.sb_RbZtd.KG3] = zestawienieDoE1_KG3;
				agregacja[NameFactory.sb_RbZtd.KBC] = zestawienieDoE1_KBC;
				agregacja[NameFactory.sb_RbZtd.KBK] = zestawienieDoE1_KBK;
				agregacja[NameFactory.sb_RbZtd.ZO] = zestawienieDoE1_ZO;
				agregacja[NameFactory.sb_RbZtd.ZIP] = zestawienieDoE1_ZIP;
				agregacja[NameFactory.sb_RbZtd.ZIF] = zestawienieDoE1_ZIF;
			}
        }

        /// <summary>
        /// Derives FP, and from 2008 also O, in every row of the table at index 1. No summary row
        /// is written here.
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaPoreczenGwarancji()
        {
            if (DokumentReadOnly)
                return;

            // Uses the same year switch as the debt-title section, with 2008 as the first year of
            // the newer formulas.
            if (Convert.ToInt16(Okres.Rok) >= 2008)
            {
                foreach (DataRow dr in this.DetailDataSourceList[1].DetailDataTable.Rows)
                {
                    // For example, G1=1, G2=2, G3=3 and G4=4 give FP=10. With PP=5, the next line
                    // gives O=15. FP has to be written first because O reads it back from the row.
                    dr[NameFactory.sb_RbZpg.FP] = _convertToDecimal(dr[NameFactory.sb_RbZpg.G1]) + _convertToDecimal(dr[NameFactory.sb_RbZpg.G2]) + _convertToDecimal(dr[NameFactory.sb_RbZpg.G3]) + _convertToDecimal(dr[NameFactory.sb_RbZpg.G4]);
                    dr[NameFactory.sb_RbZpg.O] = _convertToDecimal(dr[NameFactory.sb_RbZpg.FP]) + _convertToDecimal(dr[NameFactory.sb_RbZpg.PP]);
                }
            }
            else
            {
                foreach (DataRow dr in this.DetailDataSourceList[1].DetailDataTable.Rows)
                {
                    // Before 2008, FP adds only G1 to G3, and O is left as stored.
                    dr[NameFactory.sb_RbZpg.FP] = _convertToDecimal(dr[NameFactory.sb_RbZpg.G1]) + _convertToDecimal(dr[NameFactory.sb_RbZpg.G2]) + _convertToDecimal(dr[NameFactory.sb_RbZpg.G3]);
                }
            }
        }

        /// <summary>
        /// Sums columns BPO, BPD, IZO and IZD of rows 1 and 2 of the table at index 4. The totals
        /// go into that table's row whose symbol is null.
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaKredytowPozyczek()
        {
            if (DokumentReadOnly)
                return;

            // With fewer than three rows, the method returns without writing anything. The method
            // reads from rows 1 and 2 and writes to the null-symbol row.
            if (this.DetailDataSourceList[4].DetailDataTable.Rows.Count < 3)
                return;

            decimal sumaBPO = 0;
            decimal sumaBPD = 0;
            decimal sumaIZO = 0;
            decimal sumaIZD = 0;

            foreach (DataRow dr in this.DetailDataSourceList[4].DetailDataTable.Rows)
            {
                // Symbols are compared as text, so only rows whose symbol is exactly 1 or 2 are
                // added. Example: BPO values of 100 and 50 give a summary BPO of 150.
                if (dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "1" || dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "2")
                {
                    sumaBPO += _convertToDecimal(dr[NameFactory.sb_RbZkp.BPO]);
                    sumaBPD += _convertToDecimal(dr[NameFactory.sb_RbZkp.BPD]);
                    sumaIZO += _convertToDecimal(dr[NameFactory.sb_RbZkp.IZO]);
                    sumaIZD += _convertToDecimal(dr[NameFactory.sb_RbZkp.IZD]);
                }
            }

            // The filter selects rows whose symbol is DBNull, and the first match is taken as the
            // summary row. The row count check above does not itself prove that such a row exists.
            DataRow agregacja = this.DetailDataSourceList[4].DetailDataTable.Select(string.Format("{0} IS NULL", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];

            agregacja[NameFactory.sb_RbZkp.BPO] = sumaBPO;
            agregacja[NameFactory.sb_RbZkp.BPD] = sumaBPD;
            agregacja[NameFactory.sb_RbZkp.IZO] = sumaIZO;
            agregacja[NameFactory.sb_RbZkp.IZD] = sumaIZD;
        }

        /// <summary>
        /// Derives O in every row of the table at index DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI. It
        /// then adds the rows that have a symbol into the row without one.
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaTytulowDluznychKredytowPozyczek()
        {
            if (DokumentReadOnly)
                return;

            foreach (DataRow dr in this.DetailDataSourceList[DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI].DetailDataTable.Rows)
			{
				// O is BK + INF + PN + PW + WZ. IP is not part of O, although IP is still summed
				// into the summary below. Example: BK=2, INF=1, PN=0, PW=3 and WZ=4 give O=10.
				dr[NameFactory.sb_RbZtk.O] = _convertToDecimal(dr[NameFactory.sb_RbZtk.BK]) + _convertToDecimal(dr[NameFactory.sb_RbZtk.INF]) + _convertToDecimal(dr[NameFactory.sb_RbZtk.PN]) + _convertToDecimal(dr[NameFactory.sb_RbZtk.PW]) + _convertToDecimal(dr[NameFactory.sb_RbZtk.WZ]);
			}

            decimal zestawienieDoE_O = 0;
            decimal zestawienieDoE_BK = 0;
            decimal zestawienieDoE_INF = 0;
            decimal zestawienieDoE_IP = 0;
            decimal zestawienieDoE_PN = 0;
            decimal zestawienieDoE_PW = 0;
            decimal zestawienieDoE_WZ = 0;
			// This runs after the loop above, so the summed O values are the ones just derived.
			foreach (DataRow dr in this.DetailDataSourceList[DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI].DetailDataTable.Rows)
			{
				// A DBNull symbol converts to empty text, so this test keeps the null-symbol
				// summary row out of its own totals.
				if (dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() != "")
				{
					zestawienieDoE_O += _convertToDecimal(dr[NameFactory.sb_RbZtk.O]);
					zestawienieDoE_BK += _convertToDecimal(dr[NameFactory.sb_RbZtk.BK]);
					zestawienieDoE_INF += _convertToDecimal(dr[NameFactory.sb_RbZtk.INF]);
					zestawienieDoE_IP += _convertToDecimal(dr[NameFactory.sb_RbZtk.IP]);
					zestawienieDoE_PN += _convertToDecimal(dr[NameFactory.sb_RbZtk.PN]);
					zestawienieDoE_PW += _convertToDecimal(dr[NameFactory.sb_RbZtk.PW]);
					zestawienieDoE_WZ += _convertToDecimal(dr[NameFactory.sb_RbZtk.WZ]);
				}
			}

			// FirstOrDefault yields null when no row has a null symbol. Otherwise it returns the
			// first such row, which receives all seven totals.
			DataRow agregacja = this.DetailDataSourceList[DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI].DetailDataTable.Select(string.Format("{0} IS NULL", NameFactory.ad_SprawozdanieWiersz.Symbol)).FirstOrDefault();

			agregacja[NameFactory.sb_RbZtk.O] = zestawienieDoE_O;
			agregacja[NameFactory.sb_RbZtk.BK] = zestawienieDoE_BK;
			agregacja[NameFactory.sb_RbZtk.INF] = zestawienieDoE_INF;
			agregacja[NameFactory.sb_RbZtk.IP] = zestawienieDoE_IP;
			agregacja[NameFactory.sb_RbZtk.PN] = zestawienieDoE_PN;
			agregacja[NameFactory.sb_RbZtk.PW] = zestawienieDoE_PW;
			agregacja[NameFactory.sb_RbZtk.WZ] = zestawienieDoE_WZ;
        }


        private void _przeliczPolaWyliczenioweDlaOdsetek()
        {
            if (DokumentReadOnly)
                return;

            // Column ZN and column ZW are summed over every row of the table at index 6, with no
            // filter on the symbol.
            decimal sumaZN = 0;
	        decimal sumaZW = 0;
            foreach (DataRow dr in this.DetailDataSourceList[6].DetailDataTable.Rows)
			{
				sumaZN += _convertToDecimal(dr[NameFactory.sb_RbZod.ZN]);
				sumaZW += _convertToDecimal(dr[NameFactory.sb_RbZod.ZW]);
			}

			// The summary row is the first row with a null symbol, and it must exist for [0] to
			// succeed.
			DataRow agregacja = this.DetailDataSourceList[6].DetailDataTable.Select(string.Format("{0} IS NULL", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];

			// Only ZO is written: the sum of both column totals. Example: ZN totals of 7 and ZW
			// totals of 3 give ZO=10. ZN and ZW in the summary row are not updated.
			agregacja[NameFactory.sb_RbZod.ZO] = sumaZN + sumaZW;
        }

        /// <summary>
        /// Returns at once, so no cells of this section are recalculated.
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaDanychUzupelniajacych()
        {
            return;
        }

        /// <summary>
        /// Returns at once, so no cells of this section are recalculated.
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaZobowiazanKrotkoterminowych()
        {
            return;
        }
    }
}
