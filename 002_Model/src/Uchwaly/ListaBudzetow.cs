/*
 * Lists budgets, optionally for one budget year, using a DBBudzet wrapper that the constructor
 * sets before loading rows and then locks as read-only. The list reacts to Budzet change
 * notifications and to jstSelector selection changes, and refreshes for the stored year; Close
 * detaches both handlers.
 */
using System;
using System.Data;
using Model.Common;
using Model.Administracja;

namespace Model.Uchwaly
{
    public class ListaBudzetow : Lista
    {
        object _rok;
        
        public ListaBudzetow() : this(null) { }
        
        public ListaBudzetow(object rokBudzetowy)
        {
            _rok = rokBudzetowy;
            // Must be assigned before PobierzDane, which casts it to DBBudzet.
            dbWrapper = new DBWrapper.Uchwaly.DBBudzet();
            PobierzDane(rokBudzetowy);

            foreach (DataColumn col in _sourceDataTable.Columns)
                col.ReadOnly = true;

            Budzet.budzetChanged += new DomainObjectChangedEventHandler(DatabaseChanged);
            jstSelector.SelectionChanged += new SelectionChangedEventHandler(jstSelector_SelectionChanged);
        }

        public override Element Dodaj()
        {
            return new Budzet(_rok);
        }

        public override void Usun(Guid guid)
        {
        }

        public override Element Edytuj(Guid ID)
        {
            return new Budzet(ID);
        }

        public override void PobierzDane(object param)
        {
            // With no year, loading falls back to the base class.
            if (param == null)
                base.PobierzDane(param);
            else
                _sourceDataTable = ((DBWrapper.Uchwaly.DBBudzet)this.dbWrapper).PodajListeBudzetow(param);
        }

        public override void Close()
        {
            // Removing a new delegate works because delegates compare by target and method;
            // otherwise the static event keeps this list alive.
            Budzet.budzetChanged -= new DomainObjectChangedEventHandler(DatabaseChanged);
            jstSelector.SelectionChanged -= new SelectionChangedEventHandler(jstSelector_SelectionChanged);
            base.Close();
        }

        void jstSelector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ((DBWrapper.Uchwaly.DBBudzet)this.dbWrapper).OdswiezListeBudzetow(_sourceDataTable, _rok);
            // Marks refreshed rows unchanged, so they don't appear as pending edits.
            _sourceDataTable.AcceptChanges();
        }
    }
}
