/*
 * Lists classification layout combinations under their ACL domain. It reads rows through
 * DBKombinacjaKlasyfikacji and refreshes through the base DatabaseChanged handler whenever the
 * static KombinacjaKlasyfikacji.DatabaseChanged event fires. Deletion first asks the user through
 * a domain dialog.
 */
using System;
using DBWrapper.Administracja;
using Model.Common;
using DBWrapper.ACL;
using Velletec.Library.DbWrapper;

using DBWrapper;

namespace Model.Administracja
{
    public class ListaKombinacjiKlasyfikacji : Lista
    {
        public ListaKombinacjiKlasyfikacji() : base(DBWrapper.ACL.Administracja_UkladKlasyfikacji.Domain)
        {
            dbWrapper = new DBKombinacjaKlasyfikacji();
            PobierzDane();
            NazwaListy = "Lista układów klasyfikacji";
            KombinacjaKlasyfikacji.DatabaseChanged += new DomainObjectChangedEventHandler(base.DatabaseChanged);
        }

        public override void Close()
        {
            KombinacjaKlasyfikacji.DatabaseChanged -= new DomainObjectChangedEventHandler(base.DatabaseChanged);
            base.Close();
        }

        public override Element Dodaj()
        {
            return new KombinacjaKlasyfikacji(Guid.Empty);
        }

        /// <summary>
        /// Only a Yes answer deletes, and the row removed is the one currently selected, read from
        /// SelectedRowGuid.
        /// </summary>
        public override void Usun(Guid ID)
        {
            DomainDialogEventArgs ddea = new DomainDialogEventArgs("Czy na pewno chcesz usunąć wybrana pozycję?", DomainDialog.MessageType.question);
            onDomainDialog(this, ddea);
            if (ddea.DomainDialog.DialogResult == DomainDialog.Result.Yes)
            {
                KombinacjaKlasyfikacji.Usun((Guid)SelectedRowGuid);
            }
        }

        public override Element Edytuj(Guid ID)
        {
            // Opens the selected row, or returns null when no row is selected.
            if (SelectedRowGuid.HasValue) return new KombinacjaKlasyfikacji((Guid)SelectedRowGuid);
            return null;
        }

        public void OdswiezDane()
        {
        }
    }
}
