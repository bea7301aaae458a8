/*
 * Wizard that lets the user choose financial plans to compare with the budget and then fires a
 * report. Wykonaj returns a multi-select ListaDokumentow with every row pre-marked, filtered by
 * plan type, attachment bits, year and entry date. After selection, listaDokumentow_AfterSelected
 * loads the chosen documents through the Model.EF.Entities context, puts their IDs into a
 * temporary table on the element's DBDokument, and fires the element with RaportID. TypZalacznika
 * and CzyPlanyFinDoProjektow are read in Wykonaj, and RaportID in the handler.
 */
using System;
using System.Data;
using System.Linq;
using DBWrapper;
using Velletec.Library.DbWrapper;
using Model.Administracja;
using Model.Common;
using DBWrapper.Uchwaly;

namespace Model.Uchwaly.Kreatory
{
    public class WybierzPlanyFinansoweDoPorownaniaZBudzetem : AbstractKreator
    {
        public Guid TypZalacznika { get; set; }

        public Guid RaportID { get; set; }

        public bool CzyPlanyFinDoProjektow { get; set; }

        public WybierzPlanyFinansoweDoPorownaniaZBudzetem(Element element) : base(element)
        {

        }

        public override string PodajNazwe()
        {
            return "Wybierz plany finansowe do porównania z budżetem";
        }

        public override AbstractDomainClass Wykonaj()
        {
            // The year comes from the element's dictionary date, not from its budget year.
            int rok = _element.StanSlownikaNaDzien.Year;
            var doc = (Dokument) _element;
            var simpleParameterCollection = new SimpleParameterCollection();
            const int typPlanuFinansowyDoUchwaly = 8;
            const int typPlanuFinansowyDoProjektuBudżetu = 64;
            // The document type parameter is 64 when CzyPlanyFinDoProjektow is set and 8
            // otherwise.
            simpleParameterCollection.Add(new SimpleParameter("typDokSumaWartBitowej", (CzyPlanyFinDoProjektow ? typPlanuFinansowyDoProjektuBudżetu : typPlanuFinansowyDoUchwaly)));
            long zalacznikiSumaWartBitowej = SlownikHelper.Instance.PodajWartoscBitowaPozycjiSlownika(TypZalacznika);
            simpleParameterCollection.Add(new SimpleParameter("zalacznikiSumaWartBitowej", zalacznikiSumaWartBitowej));
            simpleParameterCollection.Add(new SimpleParameter("rok", rok));
            var dataOd = new DateTime(rok, 1, 1);
            // Example: for rok 2024, the filter keeps plans whose DataWejscia falls between 1
            // January 2024 and this document's own DataWejscia.
            var lista = new ListaDokumentow(
            simpleParameterCollection,
                string.Format("{0}>='{1}' and {2}<='{3}'",
                NameFactory.uch_Plan.DataWejscia, dataOd, NameFactory.uch_Plan.DataWejscia,
                doc.DataWejscia));
            lista.RodzajListy = RodzajListy.wyborWielokrotny;
            lista.Title = "Wybierz dokumenty";
            lista.OznaczWszystkie(true);
            lista.AfterSelected += listaDokumentow_AfterSelected;
            return lista;
        }

        private void listaDokumentow_AfterSelected(object sender, EventArgs e)
        {
            var simpleParameterCollection = new SimpleParameterCollection();
            ErrorList.Clear();
            var lista = (ListaDokumentow)sender;
            // The handler detaches itself first, so each selection runs it only once.
            lista.AfterSelected -= listaDokumentow_AfterSelected;
            var rows = (DataRow[])lista.ChosenRows;
            simpleParameterCollection.Add(new SimpleParameter("ID", TypZalacznika));
            using (var context = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
            {
                var poll = new System.Collections.Generic.List<Model.EF.Dokument>();
                foreach (var dataRow in rows)
                {
                    Guid wybranyID = (Guid)dataRow[NameFactory.uch_Plan.ID];
                    Model.EF.Dokument poll2 = context.Dokumenty.Where(dok => dok.ID == wybranyID).FirstOrDefault();
                    poll.Add(poll2);
                }
                var dokSub = (DBDokument)((Dokument)_element).dbWrapper;
                // The temporary table is created before any ID is added, and the report is fired
                // only after every chosen ID is in it.
                dokSub.StworzTmpTable();
                foreach (var dok in poll)
                {
                    dokSub.DodajDoTmpTable(dok.ID);
                }
                OnObiektWystrzelony(_element, RaportID);
            }
        }
    }
}
