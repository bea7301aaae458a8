/*
 * Lists report templates through DBSzablonyRaporty, restricted by the report template ACL domain.
 * Any change to a SzablonyRaportyPozycja reloads the whole list through SzablonZmieniony, until
 * Close detaches that handler. Deletion asks first, then removes the row and refreshes.
 */
using System;
using Model.Common;
using DBWrapper.Administracja;

namespace Model.Administracja
{
    /// <summary>
    /// Szablony raportów (ad_SzablonRaportu).
    /// </summary>
    public class ListaSzablonyRaporty : Lista
    {
        public ListaSzablonyRaporty()
            : base(ACL.Administracja_SzablonRaportu.Domain)
        {
            dbWrapper = new DBSzablonyRaporty();
            PobierzDane();
            SzablonyRaportyPozycja.DomianObjectChanged += new DomainObjectChangedEventHandler(SzablonZmieniony);
        }

        private void SzablonZmieniony(object sender, DomainObjectChangedEventArgs e)
        {
            // Reloads every row instead of patching a single one, and ignores the event arguments.
            OdswiezDane();
        }

        public override void Close()
        {
            // A new delegate built from the same method on the same instance is equal to the one
            // attached, so this line detaches it.
            SzablonyRaportyPozycja.DomianObjectChanged -= new DomainObjectChangedEventHandler(SzablonZmieniony);
        }

        public override Element Dodaj()
        {
            return new SzablonyRaportyPozycja(Guid.Empty);
        }

        public override void Usun(Guid id)
        {
            DomainDialogEventArgs e = new DomainDialogEventArgs("Czy na pewno chcesz usunąć wybrany szablon?", DomainDialog.MessageType.question);
            onDomainDialog(this, e);
            if (e.DomainDialog.DialogResult != DomainDialog.Result.Yes)
                return;
            UsunWierszeZBazy(id);
            OdswiezDane();
        }

        public override Element Edytuj(Guid ID)
        {
            return new SzablonyRaportyPozycja(ID);
        }
    }
}
