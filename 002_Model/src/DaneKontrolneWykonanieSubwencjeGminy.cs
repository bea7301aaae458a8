/*
 * Builds control records from the municipal subsidy execution query, using the inherited data and
 * rok values as parameters. Each returned row becomes one PK entry holding the unit, planned and
 * executed amounts, classification IDs, financing and document number, and is passed to Dodaj.
 * Progress events wrap the loop: start with the row count, changes while rows are read, stop at
 * the end.
 */
using System;
using Model.Administracja;
using Velletec.Library.DbWrapper;
using DBWrapper;
using System.Data;
using DBWrapper.Subwencje;

namespace Model
{
    public class DaneKontrolneWykonanieSubwencjeGminy : AbstractDaneKontrolneGenerator
    {
        public DaneKontrolneWykonanieSubwencjeGminy() {
        }

        public override void PobierzDane() {
            SimpleParameterCollection parameterCollection = new SimpleParameterCollection();
            parameterCollection.Add("Data", data);
            parameterCollection.Add("RokInt", rok);
            DataTable dtSubwencjaRealizacja = new DBSubwencjaRealizacja().GetExtendedTable(parameterCollection, "Subwencje - Gminy(Wykonanie)");
            int rowsCount = dtSubwencjaRealizacja.Rows.Count;
            // Progress is reported about every 1% of rows. With fewer than 100 rows change is 0
            // and is raised to 1, so every row reports. With 250 rows change is 2.
            int change = rowsCount / 100;
            if (change == 0) {
                change = 1;
            }
            int iCounter = 0;
            onProgressStart("Trwa generowanie danych kontrolnych ...", rowsCount, true);
            foreach (DataRow row in dtSubwencjaRealizacja.Rows) { //wiersze
                // The test uses the value before the increment. So the first row always reports,
                // passing 1, and with change 2 the reported values are 1, 3, 5 and so on.
                if (iCounter++ % change == 0) {
                    onProgressChanged(iCounter);
                }
                PK pk = new PK();
                pk.Jednostka = (Guid)row["sur_jst_ID"];
                pk.Plan = (Decimal)row["cre_Kwota"];
                pk.Wykonanie = (Decimal)row["rat_KwotaSuma"];
                // Dzial, Rozdzial and Paragraf are each assigned only when their column is not
                // DBNull; otherwise the PK property is left untouched.
                if (row[NameFactory.sub_CzescSubwencjiDefinicja.dz_ID] != DBNull.Value) {
                    pk.Dzial = (Guid)row[NameFactory.sub_CzescSubwencjiDefinicja.dz_ID];
                } if (row[NameFactory.sub_CzescSubwencjiDefinicja.roz_ID] != DBNull.Value) {
                    pk.Rozdzial = (Guid)row[NameFactory.sub_CzescSubwencjiDefinicja.roz_ID];
                } if (row[NameFactory.sub_CzescSubwencjiDefinicja.par_ID] != DBNull.Value) {
                    pk.Paragraf = (Guid)row[NameFactory.sub_CzescSubwencjiDefinicja.par_ID];
                }
                // The same lookup with "0" and Finansowanie.dochodow is repeated for every row, so
                // every entry gets the same financing ID.
                pk.Finansowanie = (Guid)Klasyfikacja.GetInstance().PodajGuidFinansowania("0", Klasyfikacja.Finansowanie.dochodow);
                pk.PodstawaPrawna = row[NameFactory.sub_Pismo.Numer].ToString();
                Dodaj(pk);
            }
            onProgressStop();
        }
    }
}
