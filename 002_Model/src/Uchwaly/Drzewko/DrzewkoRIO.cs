/*
 * Builds the year branch for the "RIO" recipient type. Each budget year lists the planning
 * document types valid on 1 January of that year, apart from those whose code contains "WPF".
 * Neither the years nor the type nodes get menus beyond their own defaults.
 */
namespace Model.Uchwaly.Drzewko
{
    using System;
    using System.Data;
    using Model.Administracja;
    using Model.Common;
    using DBWrapper;

    public class DrzewkoRIO : Drzewko
    {
        public DrzewkoRIO()
        {
        }

        protected override void stworzGalazLatBudzetowych(PozycjaRoot root)
        {
            ListaLatBudzetowych ll = new ListaLatBudzetowych();
            foreach (DataRow dR in ll.Tabela.Rows)
            {
                PozycjaRok pr = new PozycjaRok();
                pr.Nazwa = dR[NameFactory.uch_RokBudzetowy.Rok].ToString();
                pr.Key = dR[NameFactory.uch_RokBudzetowy.Rok];

                AbstractPozycjaDrzewka apd;
                SlownikHelper sh = SlownikHelper.GetInstance();
                // The recipient entry is looked up again for every year, and its bit value filters
                // which document types the dictionary copy returns.
                PozycjaSlownika psOdbiorc = sh.PodajPozycjeSlownika(SlownikHelper.Kod.typyOdbiorcow, "RIO");
                foreach (DataRowView drv in sh.PodajKopieSlownika(new DateTime((short)Convert.ToInt16(dR[NameFactory.uch_RokBudzetowy.Rok]), 1, 1), SlownikHelper.Kod.typyDokumentowPlanistycznych, psOdbiorc.WartoscBitowa).DefaultView)
                {
                    PozycjaSlownika PS = new PozycjaSlownika(drv.Row);
                    if (PS.Kod.ToString().IndexOf("WPF") == -1)
                    {
                        apd = new PozycjaTypDokumentuPlanistycznego(PS);
                        pr.DodajDziecko(apd);
                    }
                }

                // The year is attached only after its children, so the root receives it complete.
                root.DodajDziecko(pr);
            }
            ll.Close();
        }
    }
}
