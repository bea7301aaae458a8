/*
 * Lists groupings under the grouping permission domain. It listens to the static
 * Grupowanie.DatabaseChanged event from construction until Close removes the handler. Adding and
 * editing return grouping objects directly, while deletion first asks the user.
 */
using System;
using DBWrapper.Administracja;
using DBWrapper;
using Model.Common;

namespace Model.Administracja
{
    public class ListaGrupowan : Lista
    {
        public ListaGrupowan()
            : base(DBWrapper.ACL.Administracja_Grupowanie.Domain)
        {
            NazwaListy = "Lista grupowań";
            Grupowanie.DatabaseChanged += DatabaseChanged;
            dbWrapper = new DBGrupowanie();
            PobierzDane();
        }

        public override Element Dodaj()
        {
            return new Grupowanie(Guid.Empty);
        }

        public override void Usun(Guid ID)
        {
            DomainDialogEventArgs e = new DomainDialogEventArgs("Czy na pewno chcesz usunąć wybrane grupowanie?", Model.Common.DomainDialog.MessageType.question);
            onDomainDialog(this, e);
            // The grouping is deleted only when the dialog result is Yes; any other answer leaves
            // it in place.
            if (e.DomainDialog.DialogResult == DomainDialog.Result.Yes)
                new Grupowanie(ID).Usun();
        }

        public override Element Edytuj(Guid ID)
        {
            return new Grupowanie(ID);
        }

        public override void Close()
        {
            Grupowanie.DatabaseChanged -= DatabaseChanged;
        }
    }
}
