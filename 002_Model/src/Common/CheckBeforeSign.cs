/*
 * Builds a DataTable of items to check before signing, with one row per report when any reports
 * are given and otherwise one row per document. Each row holds the item ID, its user-facing name
 * and the dictionary state date, and the report variant adds a report-type column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model.Administracja;
using Model.Sprawozdania;
using Model.Uchwaly;

namespace Model.Common
{
    public class CheckBeforeSign
    {
        public DataTable Lista { get; set; }

        /// <summary>
        /// sprawozdania must not be null because its Count is always read; dokumenty is only read
        /// when sprawozdania is empty.
        /// </summary>
        public CheckBeforeSign(List<Sprawozdanie> sprawozdania, List<Dokument> dokumenty)
        {
            Lista = new DataTable("lista");
            Lista.Columns.Add("ID", typeof(Guid));
            Lista.Columns.Add("Opis", typeof(string));
            Lista.Columns.Add("StanSlownikaNaDzien", typeof(DateTime));

            // Documents are ignored whenever the report list is non-empty, and the
            // TypSprawozdania_slo_ID column exists only in the report case, so readers of Lista
            // cannot rely on it.
            if (sprawozdania.Count > 0)
            {
                Lista.Columns.Add("TypSprawozdania_slo_ID", typeof(Guid));

                foreach (Sprawozdanie spr in sprawozdania)
                {
                    DataRow row = Lista.NewRow();
                    row["ID"] = spr.ID;
                    row["Opis"] = spr.NazwaDlaUzytkownika;
                    row["TypSprawozdania_slo_ID"] = spr.TypSpr;
                    row["StanSlownikaNaDzien"] = spr.StanSlownikaNaDzien;
                    Lista.Rows.Add(row);
                }
            }
            else
            {
                foreach (Dokument dok in dokumenty)
                {
                    DataRow row = Lista.NewRow();
                    row["ID"] = dok.ID;
                    row["Opis"] = dok.NazwaDlaUzytkownika;
                    row["StanSlownikaNaDzien"] = dok.StanSlownikaNaDzien;
                    Lista.Rows.Add(row);
                }
            }
        }
    }
}
