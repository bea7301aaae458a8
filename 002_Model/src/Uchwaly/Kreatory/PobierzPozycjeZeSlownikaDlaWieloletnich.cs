/*
 * Copies every task from the task dictionary view into the position table as new positions,
 * skipping task IDs that are already present. Unlike the single-year variant, it applies no year
 * filter and also copies the unit ID.
 */
using System;
using System.Data;
using Model.Administracja;
using Model.Common;
namespace Model.Uchwaly.Kreatory
{


    public class PobierzPozycjeZeSlownikaDlaWieloletnich : AbstractKreator
    {
        public PobierzPozycjeZeSlownikaDlaWieloletnich(Element element)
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
            // Sorted by tyt_ID so Find can test whether a task is already a position. Find returns
            // -1 when the task is not found.
            DataView temp = new DataView(pozycje.TabelaPozycji);
            temp.Sort = DBWrapper.NameFactory.uch_Pozycja.tyt_ID;
            // The progress total is the number of rows currently visible in Szczegoly, under
            // whatever filter the view already has.
            AbstractDomainClass.onProgressStart("Kopiowanie danych ze słownika...", pozycje.Szczegoly.Count);
            foreach (DataRowView item in pozycje.Szczegoly)
            {
                AbstractDomainClass.onProgressChanged("Kopiowanie danych ze słownika...");
                if (temp.Find(item[DBWrapper.NameFactory.uch_Zadanie.ID]) == -1)
                {
                    DataRow newRow = pozycje.TabelaPozycji.NewRow();

                    newRow[DBWrapper.NameFactory.uch_Pozycja.tyt_ID] = item[DBWrapper.NameFactory.uch_Zadanie.ID];
                    newRow[DBWrapper.NameFactory.uch_Pozycja.dz_ID] = item[DBWrapper.NameFactory.uch_Zadanie.dz_ID];
                    newRow[DBWrapper.NameFactory.uch_Pozycja.roz_ID] = item[DBWrapper.NameFactory.uch_Zadanie.roz_ID];
                    newRow[DBWrapper.NameFactory.uch_Pozycja.par_ID] = item[DBWrapper.NameFactory.uch_Zadanie.par_ID];
                    newRow[DBWrapper.NameFactory.uch_Pozycja.fp_ID] = item[DBWrapper.NameFactory.uch_Zadanie.fp_ID];
                    // The position's jst_ConstID comes from the task's JO_jst_ConstID column.
                    newRow[DBWrapper.NameFactory.uch_Pozycja.jst_ConstID] = item[DBWrapper.NameFactory.uch_Zadanie.JO_jst_ConstID];
                    newRow[DBWrapper.NameFactory.uch_Pozycja.Wartosc] = item[DBWrapper.NameFactory.uch_Zadanie.WartoscCalkowita];

                    // A newly added row is visible in the sorted view at once, so a task ID
                    // appearing twice in Szczegoly yields one position.
                    pozycje.TabelaPozycji.Rows.Add(newRow);
                }
            }

            AbstractDomainClass.onProgressStop();
            return null;
        }
    }
}
