/*
 * Lists report rows through DBSprawozdanieWiersz and reloads them on SprawozdanieWierszChanged
 * until Close detaches the handler. A new row comes from the parameterless SprawozdanieWiersz
 * constructor, editing opens a row by ID, and deletion goes through SprawozdanieWiersz.Usun only
 * after the user answers Yes.
 */
using System;
using Model.Common;
using DBWrapper.Administracja;

namespace Model.Administracja
{
    public class ListaSprawozdanieWiersz : Lista
    {
        public ListaSprawozdanieWiersz()
        {
            dbWrapper = new DBSprawozdanieWiersz();
            PobierzDane();
            SprawozdanieWiersz.SprawozdanieWierszChanged += new DomainObjectChangedEventHandler(base.DatabaseChanged);
        }

        public override void Close()
        {
            SprawozdanieWiersz.SprawozdanieWierszChanged -= new DomainObjectChangedEventHandler(base.DatabaseChanged);
        }

        public override Element Dodaj()
        {
            return new SprawozdanieWiersz();
        }

        public override void Usun(Guid id)
        {
            DomainDialogEventArgs e = new DomainDialogEventArgs("Czy na pewno chcesz usunąć wybraną pozycję?", DomainDialog.MessageType.question);
            onDomainDialog(this, e);
            // No OdswiezDane call follows, so updating the list relies on the
            // SprawozdanieWierszChanged handler attached in the constructor.
            if (e.DomainDialog.DialogResult == DomainDialog.Result.Yes)
            {
                SprawozdanieWiersz.Usun(id);
            }
        }

        public override Element Edytuj(Guid ID)
        {
            return new SprawozdanieWiersz(ID);
        }
    }
}
