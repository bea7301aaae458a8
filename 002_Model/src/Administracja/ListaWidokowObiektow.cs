/*
 * Loads object-view rows through a DBWidokObiektu wrapper in one of three ways: unfiltered, for
 * one object ID, or for one module. The list subscribes its inherited DatabaseChanged handler to
 * the static WidokObiektu.Changed event, and Close removes that subscription. Dodaj and Edytuj
 * return WidokObiektu elements. Usun asks for confirmation through the domain dialog and then
 * deletes the row and reports it.
 */
using System;
using Model.Common;
using DBWrapper.Administracja;
using Velletec.Library.DbWrapper;

namespace Model.Administracja
{
    /// <summary>
    /// Widoki obiektów (ad_WidokObiektu): wszystkie, jednej klasy obiektu albo klas jednego modułu
    /// (nazwa klasy zaczyna się od podanej przestrzeni nazw).
    /// </summary>
    public class ListaWidokowObiektow : Lista
    {
        /// <summary>
        /// Stays Guid.Empty unless the object-ID constructor set it. Dodaj uses it to preset the
        /// object on a new view.
        /// </summary>
        private readonly Guid _obiektID;

        public ListaWidokowObiektow()
            : base()
        {
            dbWrapper = new DBWidokObiektu();
            PobierzDane();
            WidokObiektu.Changed += new DomainObjectChangedEventHandler(base.DatabaseChanged);
        }

        public ListaWidokowObiektow(Guid obiektID)
            : base()
        {
            _obiektID = obiektID;
            dbWrapper = new DBWidokObiektu();
            // The filter parameter has to be in the list before PobierzDane runs, or the load is
            // not narrowed to this object.
            parameters.Add(new SimpleParameter("obiekt_ID", obiektID));
            PobierzDane();
            WidokObiektu.Changed += new DomainObjectChangedEventHandler(base.DatabaseChanged);
        }

        public ListaWidokowObiektow(string modul)
            : base()
        {
            dbWrapper = new DBWidokObiektu();
            parameters.Add(new SimpleParameter("modul", modul));
            PobierzDane();
            WidokObiektu.Changed += new DomainObjectChangedEventHandler(base.DatabaseChanged);
        }

        public override void Close()
        {
            // A new delegate instance removes the subscription because delegates compare equal by
            // target and method. Until this runs, the static event holds a reference to this list.
            WidokObiektu.Changed -= new DomainObjectChangedEventHandler(base.DatabaseChanged);
        }

        public override Element Dodaj()
        {
            WidokObiektu widok = new WidokObiektu(Guid.Empty);
            // New views get the list's object only when the list was built for one object.
            if (_obiektID != Guid.Empty)
                widok.ObiektId = _obiektID;
            return widok;
        }

        public override void Usun(Guid id)
        {
            DomainDialogEventArgs e = new DomainDialogEventArgs("Czy na pewno chcesz usunąć wybraną pozycję?", DomainDialog.MessageType.question);
            onDomainDialog(this, e);
            // Any dialog result other than Yes leaves the row in place.
            if (e.DomainDialog.DialogResult != DomainDialog.Result.Yes)
                return;
            UsunWierszeZBazy(id);
            // After the delete, the list raises a deleted event for this ID through the same
            // handler that handles outside changes.
            DomainObjectChangedEventArgs args = new DomainObjectChangedEventArgs();
            args.ID = id;
            args.Type = DomainObjectChangedEventArgs.ActionType.deleted;
            DatabaseChanged(this, args);
        }

        public override Element Edytuj(Guid ID)
        {
            return new WidokObiektu(ID);
        }
    }
}
