/*
 * Fills the year branch for a JST unit. Each budget year gets an export menu and one child per
 * planning document type valid on 1 January of that year for the "JST" recipient type. Each type
 * node offers layout configuration, and types whose code contains "WPF" are left out.
 */
namespace Model.Uchwaly.Drzewko
{
    using System;
    using System.Data;
    using Model.Administracja;
    using Model.Common;
    using DBWrapper;

    public class DrzewkoJST : Drzewko
    {
        public DrzewkoJST()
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
                // Export is added to every year without a permission check, unlike the import
                // entry in the JO tree.
                pr.MenuPozycji.Add(new ElementMenu("Eksportuj rok do pliku XML", "exportKonfiguracjiZalacznikow"));

                AbstractPozycjaDrzewka apd;
                SlownikHelper sh = SlownikHelper.GetInstance();
                PozycjaSlownika psOdbiorc = sh.PodajPozycjeSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST");
                foreach (DataRowView drv in sh.PodajKopieSlownika(new DateTime((short)Convert.ToInt16(dR[NameFactory.uch_RokBudzetowy.Rok]), 1, 1), SlownikHelper.Kod.typyDokumentowPlanistycznych, psOdbiorc.WartoscBitowa).DefaultView)
                {
                    PozycjaSlownika PS = new PozycjaSlownika(drv.Row);
                    // This is a substring test, so a code containing "WPF" anywhere is skipped.
                    if (PS.Kod.ToString().IndexOf("WPF") == -1)
                    {
                        apd = new PozycjaTypDokumentuPlanistycznego(PS);
                        apd.MenuPozycji.Add(new ElementMenu("Konfiguruj układ dokumentów", "konfiguracjaZalacznikow"));
                        pr.DodajDziecko(apd);
                    }
                }

                root.DodajDziecko(pr);
            }
            // Closed only after every row has been read, since the loop walks its table.
            ll.Close();
        }
    }
}
