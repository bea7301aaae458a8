/*
 * Creates a budget draft from last year's resolutions of the same JST. Wykonaj queries full-detail
 * resolution documents for the previous year and copies them into the new document through
 * PrzeniesDaneZDokumentow. It warns if ErrorList is not empty, then releases the element and
 * returns the document.
 */
using System;
using System.Data;
using Model.Administracja;
using Model.Common;

namespace Model.Uchwaly.Kreatory
{
    public class ProjektNaPodstawieUchwalZeszlorocznych : KreatorTworzacyDokumentPlanistyczny {


        public ProjektNaPodstawieUchwalZeszlorocznych(ListaDokumentow lista)
            : base(lista)
        {
        }

        public override String PodajNazwe()
        {
            return "Projekt na podstawie uchwał zeszłorocznych";
        }

        public override AbstractDomainClass Wykonaj()
        {
            Dokument dokument = (Dokument)_element;
            // A null jstConstId means no single unit is chosen, and the query below needs one.
            if (dokument.jstConstId == null)
            {
                throw new Exception("Aby skorzystac z tego kreatora należy zaznaczyć tylko jedną jednostkę w oknie kontekstowym");
            }
            Velletec.Library.DbWrapper.SimpleParameterCollection parameters = new Velletec.Library.DbWrapper.SimpleParameterCollection();
            // Example: for budget year 2013, resolutions of 2012 are fetched.
            parameters.Add("rok", dokument.RokBudzetowy - 1);
            parameters.Add("jstConstID", dokument.jstConstId);
            parameters.Add("typ", SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "Uchwala").ID);
            parameters.Add("pelnaSzczegolowosc", 1);
            DataTable tabela = (((Velletec.Library.DbWrapper.AbstractMSSQLWrapper)new DBWrapper.Uchwaly.DBDokument())
                .GetExtendedTable(parameters, "PodajDokumentyDlaTypuRokuJst"));
            // With no source documents there is nothing to copy, so the wizard stops with an
            // error.
            if (tabela.Rows.Count == 0)
            {
                throw new Exception("Brak dokumentów planistycznych na rok: " + (dokument.RokBudzetowy - 1) + " w systemie");
            }
            // Cleared before the copy so the warning covers only this run.
            ErrorList.Clear();

            PrzeniesDaneZDokumentow(tabela.Rows, ((Dokument)_element), 1);

            if (ErrorList.Count > 0)
            {
                // The message names the new document's budget year as the year that lacks the
                // classification entries.
                onDomainDialog(
                    string.Format("W danych źródłowych znaleziono pozycje związane z podziałkami klasyfikacji budżetowej, które nie istnieją w roku budżetowym {0}.\nPozycje te nie zostały przeniesione.", dokument.RokBudzetowy), DomainDialog.MessageType.warning);
            }

            _element = null;
            return dokument;
        }

        public override System.Guid PodajKategorieTworzonegoDokumentu()
        {
            return SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "ProjektBudzetu").ID;
        }
    }


}
