/*
 * A list subclass that loads its rows through a DBZrodloFinansowaniaInwestycji wrapper and hands
 * add and edit requests to the subsystem factory. It deletes a row only after a dialog returns
 * Yes. From construction until Close, it reacts to ZrodloFinansowaniaInwestycji.DatabaseChanged
 * and jstSelector selection changes.
 */
using DBWrapper.Uchwaly;
using Model.Administracja;
using Model.Common;
using Model.Uchwaly;
using System;

namespace Model.Uchwaly
{
    public class ListaZrodelFinansowaniaInwestycji : Lista
    {
        public ListaZrodelFinansowaniaInwestycji()
            : base(DBWrapper.ACL.Uchwaly_SlownikZrodelFinansowaniaInwestycji.Domain)
        {
            // DatabaseChanged is reached through the type, so it is a static event; it holds this
            // list until Close unsubscribes.
            ZrodloFinansowaniaInwestycji.DatabaseChanged += DatabaseChanged;
            jstSelector.SelectionChanged += jstSelector_SelectionChanged;

            NazwaListy = "Słownik źródeł finansowania inwestycji";
            dbWrapper = new DBZrodloFinansowaniaInwestycji();
            PobierzDane();
        }

        public override Element Dodaj()
        {
            // Passes Guid.Empty instead of an existing ID, unlike Edytuj.
            return SubSystemFactory.Concrete.MakeZrodloFinansowaniaInwestycji(Guid.Empty);
        }

        public override void Usun(Guid ID)
        {
            DomainDialogEventArgs DomainDialogEventArgs;

            // A source linked to resolutions gets a warning message, any other ID gets a
            // confirmation question.
            if (((DBZrodloFinansowaniaInwestycji)dbWrapper).ZwiazaneZUchwalami(ID))
            {
                DomainDialogEventArgs = new DomainDialogEventArgs(
                "Nie można usunąć zródła finansowania inwestycji wykorzystanego już w pozycjach dokumentów planistycznych.",
                DomainDialog.MessageType.warning);
            }
            else
            {
                DomainDialogEventArgs = new DomainDialogEventArgs(
                   "Czy na pewno chcesz usunąć tą pozycję ?",
                   DomainDialog.MessageType.question);
            }

            onDomainDialog(this, DomainDialogEventArgs);

            // Deletion depends only on a Yes result, whichever message type was shown.
            if (DomainDialogEventArgs.DomainDialog.DialogResult == DomainDialog.Result.Yes)
            {
                SubSystemFactory.Concrete.MakeZrodloFinansowaniaInwestycji(ID).Usun();
            }
        }

        public override Element Edytuj(Guid ID)
        {
            return SubSystemFactory.Concrete.MakeZrodloFinansowaniaInwestycji(ID);
        }

        public override void Close()
        {
            ZrodloFinansowaniaInwestycji.DatabaseChanged -= DatabaseChanged;
            jstSelector.SelectionChanged -= jstSelector_SelectionChanged;
            base.Close();
        }

        private void jstSelector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Rebuilds Tabela through the wrapper whenever the jstSelector selection changes.
            dbWrapper.RefillExtendedTable(Tabela);
        }
    }
}
