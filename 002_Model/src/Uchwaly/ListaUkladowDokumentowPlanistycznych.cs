/*
 * Lists planning document layouts through a DBUkladDokumentowPlanistycznych wrapper. Adding is not
 * offered here. Editing opens a layout by ID, and deleting asks for confirmation first. The list
 * follows the static UkladDokumentowPlanistycznych.Changed event until Close removes the handler
 * and closes the base list.
 */
using System;
using DBWrapper;
using DBWrapper.Uchwaly;

namespace Model.Uchwaly
{
    public partial class ListaUkladowDokumentowPlanistycznych : Common.Lista
    {
        public ListaUkladowDokumentowPlanistycznych()
            : base(DBWrapper.ACL.Administracja_UkladDokumentuPlanistycznego.Domain)
        {
            dbWrapper = new DBUkladDokumentowPlanistycznych();
            PobierzDane();
            UkladDokumentowPlanistycznych.Changed += new Common.DomainObjectChangedEventHandler(DatabaseChanged);
        }

        public override void Close()
        {
            UkladDokumentowPlanistycznych.Changed -= new Common.DomainObjectChangedEventHandler(DatabaseChanged);
            base.Close();
        }

        public override Common.Element Dodaj()
        {
            // Returning null means no new layout can be created from this list.
            return null;
        }

        public override void Usun(Guid ID)
        {
            Common.DomainDialogEventArgs e = new Common.DomainDialogEventArgs("Czy na pewno chcesz usunąć ten układ?", Common.DomainDialog.MessageType.question);
            onDomainDialog(this, e);
            // Only a Yes answer deletes the layout; any other result leaves it in place.
            if (e.DomainDialog.DialogResult == Common.DomainDialog.Result.Yes)
                new UkladDokumentowPlanistycznych(ID).Usun();
        }

        public override Common.Element Edytuj(Guid ID)
        {
            return new UkladDokumentowPlanistycznych(ID);
        }
    }
}
