/*
 * Lists investment programmes through a DBProgramInwestycyjny wrapper. It hands out
 * ProgramInwestycyjny elements for adding and editing, and it deletes a programme after a dialog.
 * It listens to the static ProgramInwestycyjny.DatabaseChanged event and to the jstSelector
 * selection event, and Close detaches both before the base list closes.
 */
using System;
using DBWrapper;
using DBWrapper.Uchwaly;
using Model.Administracja;

namespace Model.Uchwaly
{
    public partial class ListaProgramowInwestycyjnych:Common.Lista
    {
        public ListaProgramowInwestycyjnych()
            : base(DBWrapper.ACL.Uchwaly_ProgramInwestycyjny.Domain)
        {
            // Both events are static, so they must be removed in Close or they keep this list
            // alive.
            ProgramInwestycyjny.DatabaseChanged += new Common.DomainObjectChangedEventHandler(DatabaseChanged);
            jstSelector.SelectionChanged += new Model.Administracja.SelectionChangedEventHandler(jstSelector_SelectionChanged);
            NazwaListy = "Programy inwestycyjne";
            dbWrapper = new DBProgramInwestycyjny();
            PobierzDane();
        }

        public override Common.Element Dodaj()
        {
            // Guid.Empty gives a programme that is not yet in the database.
            return new ProgramInwestycyjny(Guid.Empty);
        }

        public override void Usun(Guid ID)
        {
            Common.DomainDialogEventArgs e;
            // A programme that still has tasks gets a warning instead of the delete question.
            // Either way the same event arguments carry the answer, and deletion runs only on Yes.
            if ((dbWrapper as DBWrapper.Uchwaly.DBProgramInwestycyjny).MaZadania(ID) == true)
                e = new Common.DomainDialogEventArgs("Nie można usunąć programu dla którego istnieją zadania.", Common.DomainDialog.MessageType.warning);
            else
                e = new Common.DomainDialogEventArgs("Czy na pewno chcesz usunąć program?", Common.DomainDialog.MessageType.question);
            onDomainDialog(this, e);
            if (e.DomainDialog.DialogResult == Common.DomainDialog.Result.Yes)
                new ProgramInwestycyjny(ID).Usun();
        }

        public override Common.Element Edytuj(Guid ID)
        {
            return new ProgramInwestycyjny(ID);
        }

        public override void Close()
        {
            ProgramInwestycyjny.DatabaseChanged -= new Common.DomainObjectChangedEventHandler(DatabaseChanged);
            jstSelector.SelectionChanged -= new Model.Administracja.SelectionChangedEventHandler(jstSelector_SelectionChanged);
            base.Close();
        }

        private void jstSelector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A change of selected units refills the existing Tabela through the wrapper instead
            // of reloading the whole list.
            dbWrapper.RefillExtendedTable(Tabela);
        }
    }
}
