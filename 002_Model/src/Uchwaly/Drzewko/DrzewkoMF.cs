/*
 * Builds the year branch for the "DFST MF" recipient type. Each budget year gets one child per
 * planning document type valid on 1 January of that year, excluding codes that contain "WPF". The
 * type nodes carry no extra menus, and the root gains a budget-year list entry.
 */
namespace Model.Uchwaly.Drzewko
{
    using System;
    using System.Data;
    using Model.Administracja;
    using Model.Common;
    using DBWrapper;

    public class DrzewkoMF : Drzewko
   {
        public DrzewkoMF()
        {
        }

        protected override void stworzGalazLatBudzetowych(PozycjaRoot root)
        {
            // PozycjaRoot answers "listaLat" by asking the subsystem factory for the budget-year
            // list.
            root.MenuPozycji.Add(new ElementMenu("Lista lat budżetowych", "listaLat"));

            ListaLatBudzetowych ll = new ListaLatBudzetowych();
            foreach (DataRow dR in ll.Tabela.Rows)
            {
                PozycjaRok pr = new PozycjaRok();
                pr.Nazwa = dR[NameFactory.uch_RokBudzetowy.Rok].ToString();
                pr.Key = dR[NameFactory.uch_RokBudzetowy.Rok];

                AbstractPozycjaDrzewka apd;
                SlownikHelper sh = SlownikHelper.GetInstance();
                PozycjaSlownika psOdbiorc = sh.PodajPozycjeSlownika(SlownikHelper.Kod.typyOdbiorcow, "DFST MF");
                // The year passes through Convert.ToInt16, so it must fit in a short before it
                // becomes the dictionary date.
                foreach (DataRowView drv in sh.PodajKopieSlownika(new DateTime((short)Convert.ToInt16(dR[NameFactory.uch_RokBudzetowy.Rok]), 1, 1), SlownikHelper.Kod.typyDokumentowPlanistycznych, psOdbiorc.WartoscBitowa).DefaultView)
                {
                    PozycjaSlownika PS = new PozycjaSlownika(drv.Row);
                    // Applies the same "WPF" exclusion as the JST and RIO trees.
                    if (PS.Kod.ToString().IndexOf("WPF") == -1)
                    {
                        apd = new PozycjaTypDokumentuPlanistycznego(PS);
                        pr.DodajDziecko(apd);
                    }
                }

                root.DodajDziecko(pr);
            }
            ll.Close();
        }
    }
}
