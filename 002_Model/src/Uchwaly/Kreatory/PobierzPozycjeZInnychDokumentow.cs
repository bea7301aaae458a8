/*
 * Lets the user pick planning documents from the current or previous year and merges their
 * positions of the same attachment type into the current position set. Wykonaj only builds and
 * returns the selection list. The work runs in the AfterSelected handler, which loads each chosen
 * document, merges through PolaczPozycje and shows one warning if ErrorList is not empty.
 * onLaczePozycje limits which source rows qualify when the destination is a financial plan.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;

namespace Model.Uchwaly.Kreatory
{
    public class PobierzPozycjeZInnychDokumentow : AbstractKreator
    {
        public PobierzPozycjeZInnychDokumentow(Element element)
            : base(element)
        {
        }

        public override String PodajNazwe()
        {
            return "Pobierz pozycje z innych dokumentów";
        }

        public override AbstractDomainClass Wykonaj()
        {
            // Example: a dictionary date in 2011 gives rs 2010 and rs1 2011, so the list shows
            // documents whose pl_Rok is '2011' or '2010'.
            var rs = _element.StanSlownikaNaDzien.Year-1;
            var rs1 = rs + 1;
            var parameters = new SimpleParameterCollection();
            parameters.Add(new SimpleParameter("typDokSumaWartBitowej", 123));
            ListaDokumentow lista = new ListaDokumentow(parameters, "pl_Rok = '" + rs1.ToString() + "'or pl_Rok ='" + rs.ToString() + "'");
            lista.RodzajListy = RodzajListy.wyborWielokrotny;
            lista.Title = "Wybierz dokument, z którego pozycje mają zostać przeniesione";
            lista.AfterSelected += new EventHandler(listaDokumentow_AfterSelected);
            return lista;

        }

        private void listaDokumentow_AfterSelected(object sender, EventArgs e)
        {
            // Cleared first so the warning below covers only this selection.
            ErrorList.Clear();
            var lista = (ListaDokumentow)sender;
            // Unsubscribes at once so a later selection on the same list does not merge a second
            // time.
            lista.AfterSelected -= listaDokumentow_AfterSelected;
            foreach (DataRow dataRow in (DataRow[])lista.ChosenRows)
            {
                Dokument dokument = new Dokument((Guid)dataRow[DBWrapper.NameFactory.uch_Plan.ID]);
                var pozycje = ((Pozycje)_element);
                // The source attachment is looked up by the destination's Typ. A document lacking
                // that attachment is skipped.
                dokument.ZaladujZalacznik(pozycje.Typ);
                if (dokument.KolekcjaZalacznikow[pozycje.Typ] != null)
                    PolaczPozycje((Pozycje)dokument.KolekcjaZalacznikow[pozycje.Typ], (Pozycje)_element, true, false);
            }

            if (ErrorList.Count > 0)
            {
                onDomainDialog(
                    "W danych źródłowych znaleziono pozycje związane z podziałkami klasyfikacji budżetowej, które nie istnieją w aktualnym roku budżetowym.\n" +
                    @"Pozycje te nie zostały przeniesione.", DomainDialog.MessageType.warning);
            }
        }

        protected override Boolean onLaczePozycje(DataRow sourceDataRow, Pozycje pozycjeSource, Pozycje pozycjeDestination)
        {
            var czyZwykly = false;
            // When the destination is a financial plan of either variant, a source that is also a
            // financial plan passes every row. Any other source passes only rows whose jst_ConstID
            // is missing or equals the destination's jstConstId, compared as strings. A
            // destination of any other type accepts every row.
            if (pozycjeDestination.Dokument.Typ.Equals(SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "PlanFinansowy").ID) || pozycjeDestination.Dokument.Typ.Equals(SlownikHelper.GetInstance().PodajPozycjeSlownikaWszystkie(SlownikHelper.Kod.typyDokumentowPlanistycznych, "PlanFinansowyDoProjektuBudżetu").ID))
            {
                if (pozycjeSource.Dokument.Typ.Equals(SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "PlanFinansowy").ID) || pozycjeSource.Dokument.Typ.Equals(SlownikHelper.GetInstance().PodajPozycjeSlownikaWszystkie(SlownikHelper.Kod.typyDokumentowPlanistycznych, "PlanFinansowyDoProjektuBudżetu").ID))
                {
                    return true;
                }

                czyZwykly = true;
            }

            if (czyZwykly)
            {
                if (sourceDataRow[DBWrapper.NameFactory.uch_Pozycja.jst_ConstID] == null ||
                    sourceDataRow[DBWrapper.NameFactory.uch_Pozycja.jst_ConstID] == DBNull.Value ||
                    sourceDataRow[DBWrapper.NameFactory.uch_Pozycja.jst_ConstID].ToString() == pozycjeDestination.Dokument.jstConstId.ToString())
                {
                    return true;
                }
                return false;
            }
            return true;
        }

    }
}
