/*
 * Creates a budget resolution from the same year's draft for the chosen JST. Wykonaj fetches
 * Projekt documents for the unit and year. From 2009 on, it checks that the first draft's layout
 * is compatible with the new document's layout. It then copies all rows and returns the document.
 */
using System;
using System.Data;
using Model.Common;
using Model.Administracja;

namespace Model.Uchwaly.Kreatory
{
    public class UchwalaBudzetowaNaPodstawieProjektu : KreatorTworzacyDokumentPlanistyczny
    {

        public UchwalaBudzetowaNaPodstawieProjektu(ListaDokumentow lista)
            : base(lista)
        {
        }

        public override string PodajNazwe()
        {
            return "Uchwała budżetowa na podstawie projektu";
        }

        public override AbstractDomainClass Wykonaj()
        {
            Dokument dokument = (Dokument)_element;
            // A single unit must be chosen, since the query filters by jstConstID.
            if (dokument.jstConstId == null) 
            { 
                throw new Exception("Aby skorzystac z tego kreatora należy zaznaczyć tylko jedną jednostkę w oknie kontekstowym"); 
            }
            Velletec.Library.DbWrapper.SimpleParameterCollection parameters = new Velletec.Library.DbWrapper.SimpleParameterCollection();
            parameters.Add("rok", dokument.RokBudzetowy);
            parameters.Add("jstConstID", dokument.jstConstId);
            parameters.Add("typ", SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "Projekt").ID);
            DataTable tabela = (((Velletec.Library.DbWrapper.AbstractMSSQLWrapper)new DBWrapper.Uchwaly.DBDokument())
                .GetExtendedTable(parameters, "PodajDokumentyDlaTypuRokuJst"));
            if (tabela.Rows.Count == 0)
            {
                throw new Exception("Brak projektów na rok: " + dokument.RokBudzetowy + " w systemie");
            }
            // Only the first returned draft is checked. The check throws when the new document
            // uses full detail and the draft does not, or when both have the same detail level but
            // SprawdzSpojnosc reports a mismatch. A full-detail draft going into a document
            // without full detail passes.
            if (dokument.RokBudzetowy >= 2009)
            {
                String komunikaty = String.Empty;
                Dokument projekt = new Dokument((Guid)tabela.Rows[0][DBWrapper.NameFactory.uch_Plan.ID]);
                if ((dokument.UkladDokumentu.UchwalyPelnaSzczegolowosc && !projekt.UkladDokumentu.UchwalyPelnaSzczegolowosc) || (dokument.UkladDokumentu.UchwalyPelnaSzczegolowosc == projekt.UkladDokumentu.UchwalyPelnaSzczegolowosc && !dokument.UkladDokumentu.SprawdzSpojnosc(projekt.UkladDokumentu, out komunikaty)))
                {
                    throw new Exception("\nBrak możliwości użycia kreatora z powodu różnic w konfiguracji dokumentów planistycznych.");
                }
            }

            // All returned drafts are copied, not just the one that was checked.
            PrzeniesDaneZDokumentow(tabela.Rows, ((Dokument)_element));
            _element = null;
            return dokument;
        }
        public override System.Guid PodajKategorieTworzonegoDokumentu()
        {
            return SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UchwalaBudzetowa").ID;
        }
    }


}
