/*
 * Lists report periods through DBSprawozdanieOkres and reloads them on SprawozdanieOkresChanged
 * until Close detaches the handler. A new period comes from the parameterless SprawozdanieOkres
 * constructor, editing opens a period by ID, and deletion goes through SprawozdanieOkres.Usun only
 * after the user answers Yes.
 */
using System;
using Model.Common;
using DBWrapper.Administracja;

namespace Model.Administracja
{
    public class ListaSprawozdanieOkres : Lista
    {
        public ListaSprawozdanieOkres()
        {
            dbWrapper = new DBSprawozdanieOkres();
            PobierzDane();
            SprawozdanieOkres.SprawozdanieOkresChanged += new DomainObjectChangedEventHandler(base.DatabaseChanged);
        }

        public override void Close()
        {
            SprawozdanieOkres.SprawozdanieOkresChanged -= new DomainObjectChangedEventHandler(base.DatabaseChanged);
        }

        public override Element Dodaj()
        {
            return new SprawozdanieOkres();
        }

        public override void Usun(Guid id)
        {
            DomainDialogEventArgs e = new DomainDialogEventArgs("Czy na pewno chcesz usunąć wybraną pozycję?", DomainDialog.MessageType.question);
            onDomainDialog(this, e);
            // No OdswiezDane call follows, so updating the list relies on the change event
            // attached in the constructor.
            if (e.DomainDialog.DialogResult == DomainDialog.Result.Yes)
            {
                SprawozdanieOkres.Usun(id);
            }
        }

        public override Element Edytuj(Guid ID)
        {
            return new SprawozdanieOkres(ID);
        }
    }
}
