/*
 * Fills the year branch for a JO unit with one node per budget year. Each year holds the planning
 * document types valid on 1 January of that year for the "JO" recipient type. Import entries
 * appear only for users holding the import right. The dictionaries branch here holds only the
 * current expenditure tasks node, in place of the base set.
 */
namespace Model.Uchwaly.Drzewko
{
    using System;
    using System.Data;
    using Model.Administracja;
    using Model.Common;
    using DBWrapper;
    using DBWrapper.ACL;

    public class DrzewkoJO : Drzewko
   {
        public DrzewkoJO()
		{
		}

        protected override void stworzGalazLatBudzetowych(PozycjaRoot root)
        {
            // Import entries go on both the root and each year; PozycjaRoot and PozycjaRok both
            // answer this key by running the configuration import.
            if (DBWrapper.ACL.Manager.UserHasAccess(Uchwaly_RokBudzetowy.Importowanie))
                    root.MenuPozycji.Add(new ElementMenu("Importuj rok z pliku XML", "importKonfiguracjiZalacznikow"));
            ListaLatBudzetowych ll = new ListaLatBudzetowych();
            foreach (DataRow dR in ll.Tabela.Rows)
            {
                PozycjaRok pr = new PozycjaRok();
                pr.Nazwa = dR[NameFactory.uch_RokBudzetowy.Rok].ToString();
				// PozycjaRok casts Key to int when its menus run, so the year column must yield an
				// int value.
				pr.Key = dR[NameFactory.uch_RokBudzetowy.Rok];

                if (DBWrapper.ACL.Manager.UserHasAccess(Uchwaly_RokBudzetowy.Importowanie))
                    pr.MenuPozycji.Add(new ElementMenu("Importuj rok z pliku XML", "importKonfiguracjiZalacznikow"));

                AbstractPozycjaDrzewka apd;
                SlownikHelper sh = SlownikHelper.GetInstance();
                PozycjaSlownika psOdbiorc = sh.PodajPozycjeSlownika(SlownikHelper.Kod.typyOdbiorcow, "JO");
                // A year value Y gives a dictionary copy dated 1 January of Y, filtered by the
                // recipient type's bit value.
                foreach (DataRowView drv in sh.PodajKopieSlownika(new DateTime((short)Convert.ToInt16(dR[NameFactory.uch_RokBudzetowy.Rok]), 1, 1), SlownikHelper.Kod.typyDokumentowPlanistycznych, psOdbiorc.WartoscBitowa).DefaultView)
                {
                    apd = new PozycjaTypDokumentuPlanistycznego(new PozycjaSlownika(drv.Row));
                    // The configuration preview is offered only to users who may read the document
                    // layout.
                    if (DBWrapper.ACL.Manager.UserHasAccess(Administracja_UkładDokumentuPlanistycznego.Czytanie))
                        apd.MenuPozycji.Add(new ElementMenu("Podgląd konfiguracji układu dokumentów", "konfiguracjaZalacznikow"));
                    pr.DodajDziecko(apd);
                }

                root.DodajDziecko(pr);
            }
            ll.Close();
        }

		/// <summary>
		/// Replaces the base dictionary set entirely, so the branch appears only when the current
		/// expenditure tasks node is readable.
		/// </summary>
		protected override void stworzGalazSlownikow(PozycjaTypSlownika pts)
		{
			pts.DodajDziecko(new PozycjaZadaniaWydatkoweBiezace());
			#region sprawdzenie czy dodać
			foreach(AbstractPozycjaDrzewka apd in pts.ListaDzieci)
			{
				if(apd.PrawoCzytanie)
				{
					DodajGalaz(pts);
					return;
				}
			}
			#endregion
		}
   }

}
