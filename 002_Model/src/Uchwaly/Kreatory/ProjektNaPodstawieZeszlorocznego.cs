/*
 * Creates a budget draft from last year's draft of the same JST. It fetches documents of type
 * Projekt for the previous year and unit, copies all of them into the new document and warns once
 * if ErrorList is not empty. The document is returned even when the warning is shown.
 */
using System;
using System.Data;
using Model.Common;
using Model.Administracja;

namespace Model.Uchwaly.Kreatory
{
    public class ProjektNaPodstawieZeszlorocznego : KreatorTworzacyDokumentPlanistyczny
    {

        public ProjektNaPodstawieZeszlorocznego(ListaDokumentow lista)
            : base(lista)
        {
        }

        public override String PodajNazwe()
        {
            return "Projekt na podstawie projektu zeszłorocznego";
        }

        public override AbstractDomainClass Wykonaj()
        {
            Dokument dokument = ((Dokument)_element);
            // Requires a single unit, since the query filters by jstConstID.
            if (dokument.jstConstId == null)
            {
                throw new Exception("Aby skorzystac z tego kreatora należy zaznaczyć tylko jedną jednostkę w oknie kontekstowym");
            }
            Velletec.Library.DbWrapper.SimpleParameterCollection parameters = new Velletec.Library.DbWrapper.SimpleParameterCollection();
            // Example: budget year 2014 fetches the 2013 drafts; an empty result throws.
            parameters.Add("rok", dokument.RokBudzetowy - 1);
            parameters.Add("jstConstID", dokument.jstConstId);
            parameters.Add("typ", SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "Projekt").ID);
            DataTable tabela = (((Velletec.Library.DbWrapper.AbstractMSSQLWrapper)new DBWrapper.Uchwaly.DBDokument())
                .GetExtendedTable(parameters, "PodajDokumentyDlaTypuRokuJst"));
            if (tabela.Rows.Count == 0)
            {
                throw new Exception("Brak projektów na rok: " + (dokument.RokBudzetowy - 1) + " w systemie");
            }
            ErrorList.Clear();
            // Every returned row is passed, so several previous drafts would all be copied.
            PrzeniesDaneZDokumentow(tabela.Rows,((Dokument)_element), 1);
            // The local dokument still holds the document, so the warning and the return below do
            // not need _element.
            _element = null;
            if (ErrorList.Count > 0)
            {
                onDomainDialog(
                    string.Format("W danych źródłowych znaleziono pozycje związane z podziałkami klasyfikacji budżetowej, które nie istnieją w roku budżetowym {0}.\nPozycje te nie zostały przeniesione.", dokument.RokBudzetowy), DomainDialog.MessageType.warning);
            }
            return dokument;
        }

        public override System.Guid PodajKategorieTworzonegoDokumentu()
        {
            // New documents fall in the ProjektBudzetu category.
            return  SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "ProjektBudzetu").ID;
        }
    }
}
