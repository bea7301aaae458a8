/*
 * Base for expense sections whose positions carry a second table of details, linked to the
 * positions through poz_ID. It loads expense dictionaries, including paragraph groups of kind
 * TypGrup, and counts pending detail changes as unsaved changes. It keeps details in step with
 * positions when positions are cleared, when changes are rejected and when data is saved. Saving
 * sends the deletions of details to the database before the positions are written, and writes the
 * remaining details last.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Model.Administracja;

namespace Model.Uchwaly
{
    /// <summary>
    /// Investment expense positions with per-year details (uch_WPIPozycja): the multi-year
    /// investments and the EU-funded expenses. Subclasses load DetailsDataTable after the
    /// positions.
    /// </summary>
    public abstract class PozycjeInwest : Pozycje
    {
        /// <summary>
        /// Stays null until a subclass assigns it; while it is null, each override below behaves
        /// like the plain position handling of the base class.
        /// </summary>
        private DataTable _detailsDataTable;

        protected PozycjeInwest(Dokument dokument, bool dontLoadFromDataBase)
            : base(dokument, dontLoadFromDataBase)
        {
        }

        protected PozycjeInwest(Dokument dokument)
            : base(dokument, true, true)
        {
        }

        /// <summary>
        /// Yearly values of the positions, joined to them by poz_ID.
        /// </summary>
        public DataTable DetailsDataTable
        {
            get { return _detailsDataTable; }
            set { _detailsDataTable = value; }
        }

        public override bool IsDirty
        {
            get
            {
                // GetChanges returns null when the table has no added, modified or deleted rows,
                // so only real detail edits make the section dirty.
                if (_detailsDataTable != null && _detailsDataTable.GetChanges() != null)
                    return true;
                return base.IsDirty;
            }
        }

        public override void ZaladujSlowniki()
        {
            base.ZaladujSlowniki();
            _paragrafy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajParagrafyWydatkowe();
            _rozdzialy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajRozdzialy();
            _dzialy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajDzialy();
            _finansowanie = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajFinansowania(Model.Administracja.Klasyfikacja.Finansowanie.wydatkow);
            _zrodlaFinansowania = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.ZrodloFinansowaniaPozycji);
            _grupyParagrafow = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGrupy(this.Dokument.StanSlownikaNaDzien, Model.Administracja.Klasyfikacja.TypParagrafu.wydatkowy, TypGrup, this.Dokument.jstConstId);
        }

        /// <summary>
        /// Details go away with their position.
        /// </summary>
        public override void KasujDane()
        {
            base.KasujDane();
            if (_detailsDataTable == null)
                return;
            // The loop walks backwards because deleting a row that was only added removes it from
            // Rows, which would shift the later indexes.
            for (int i = _detailsDataTable.Rows.Count - 1; i >= 0; i--)
            {
                DataRow detail = _detailsDataTable.Rows[i];
                // A deleted row cannot be read in its current version, so it is skipped before its
                // poz_ID is read.
                if (detail.RowState == DataRowState.Deleted)
                    continue;
                // Find needs a primary key on TabelaPozycji. A detail whose position is gone or
                // was marked deleted by base.KasujDane is deleted too.
                DataRow pozycja = TabelaPozycji.Rows.Find(detail[DBWrapper.NameFactory.uch_WPIPozycja.poz_ID]);
                if (pozycja == null || pozycja.RowState == DataRowState.Deleted)
                    detail.Delete();
            }
        }

        public override void OdrzucZmiany()
        {
            base.OdrzucZmiany();
            if (_detailsDataTable != null)
                _detailsDataTable.RejectChanges();
        }

        /// <summary>
        /// Details of deleted positions are deleted first, then the positions are saved, then the
        /// details, so a detail never points at a position that is not stored.
        /// </summary>
        protected override bool ZapiszDoBazy()
        {
            if (_detailsDataTable == null)
                return base.ZapiszDoBazy();

            // IDs of deleted positions are read from the Original version, the only version a
            // deleted row still holds.
            List<object> usunietePozycje = new List<object>();
            foreach (DataRow pozycja in TabelaPozycji.Rows)
                if (pozycja.RowState == DataRowState.Deleted)
                    usunietePozycje.Add(pozycja[DBWrapper.NameFactory.uch_Pozycja.ID, DataRowVersion.Original]);
            foreach (DataRow detail in _detailsDataTable.Rows)
                if (detail.RowState != DataRowState.Deleted && usunietePozycje.Contains(detail[DBWrapper.NameFactory.uch_WPIPozycja.poz_ID]))
                    detail.Delete();

            DBWrapper.Uchwaly.DBPozycjeWPI dbDetails = new DBWrapper.Uchwaly.DBPozycjeWPI();
            // Selecting with DataViewRowState.Deleted returns only rows marked deleted, so only
            // those removals reach the database before the positions are saved.
            DataRow[] usunieteSzczegoly = _detailsDataTable.Select(null, null, DataViewRowState.Deleted);
            if (usunieteSzczegoly.Length > 0)
                dbDetails.UpdateRows(usunieteSzczegoly);
            // Positions are saved between the detail deletions and the remaining details. For
            // example, a detail of a new position is written only after that position is stored.
            bool wynik = base.ZapiszDoBazy();
            dbDetails.UpdateTable(_detailsDataTable);
            // The result reflects only the position save; writing the details does not change it.
            return wynik;
        }
    }
}
