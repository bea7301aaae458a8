/*
 * Copies tasks from the task dictionary view (Szczegoly) into the position table as new positions,
 * skipping tasks that are already present. Only tasks whose RokDo is empty, or not earlier than
 * the document's budget year, are taken. The view's previous filter is put back afterwards.
 */
using System;
using System.Data;
using DBWrapper;
using Model.Administracja;
using Model.Common;

namespace Model.Uchwaly.Kreatory
{
    public class PobierzDaneZeSlownikaDlaJenorocznych : AbstractKreator
    {
        public PobierzDaneZeSlownikaDlaJenorocznych(Element element)
            : base(element)
        {
        }

        public override String PodajNazwe()
        {
            return "Pobierz pozycje ze słownika zadań";
        }

        public override AbstractDomainClass Wykonaj()
        {
            Pozycje pozycje = (Pozycje)_element;
            // A second view over the position table, sorted by tyt_ID so Find can look up a task
            // ID. Rows added during the loop appear in this view too, so a task repeated in
            // Szczegoly is added only once.
            DataView temp = new DataView(pozycje.TabelaPozycji);
            temp.Sort = DBWrapper.NameFactory.uch_Pozycja.tyt_ID;
            var rs = ((Pozycje)_element).Dokument.RokBudzetowy;
           
            var oldFilter = pozycje.Szczegoly.RowFilter;
            // Example: with budget year 2012, a task with RokDo 2011 is filtered out, while RokDo
            // 2012, RokDo 2015 or a null RokDo pass. The filter is applied before Count is read,
            // so the progress total matches the filtered rows.
            pozycje.Szczegoly.RowFilter = string.Format("{0} is null or ({1}  is not null and {2}>={3})", NameFactory.uch_Zadanie.RokDo, NameFactory.uch_Zadanie.RokDo, NameFactory.uch_Zadanie.RokDo, rs);
            AbstractDomainClass.onProgressStart("Kopiowanie danych ze słownika...", pozycje.Szczegoly.Count);
            foreach (DataRowView item in pozycje.Szczegoly)
            {
                AbstractDomainClass.onProgressChanged("Kopiowanie danych ze słownika...");
                if (temp.Find(item[DBWrapper.NameFactory.uch_Zadanie.ID]) == -1)
                {
                    
                    DataRow newRow = pozycje.TabelaPozycji.NewRow();

                    newRow[NameFactory.uch_Pozycja.tyt_ID] = item[NameFactory.uch_Zadanie.ID];
                    newRow[NameFactory.uch_Pozycja.dz_ID] = item[NameFactory.uch_Zadanie.dz_ID];
                    newRow[NameFactory.uch_Pozycja.roz_ID] = item[NameFactory.uch_Zadanie.roz_ID];
                    newRow[NameFactory.uch_Pozycja.par_ID] = item[NameFactory.uch_Zadanie.par_ID];
                    newRow[NameFactory.uch_Pozycja.fp_ID] = item[NameFactory.uch_Zadanie.fp_ID];
                    // The position's value is the task's total value.
                    newRow[NameFactory.uch_Pozycja.Wartosc] = item[DBWrapper.NameFactory.uch_Zadanie.WartoscCalkowita];
                    
                    pozycje.TabelaPozycji.Rows.Add(newRow);
                }
            }

            AbstractDomainClass.onProgressStop();
            pozycje.Szczegoly.RowFilter = oldFilter;
            return null;
        }
    }


}
