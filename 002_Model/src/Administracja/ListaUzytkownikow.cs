/*
 * Builds the user list in memory from the ACL manager's user collection instead of a database
 * wrapper, and skips the account named Default. The static add, change and remove events of
 * Uzytkownik keep the table in step: add and change both rebuild the user's row, and remove
 * deletes it. Deletion asks for confirmation, and for sysadmin a warning is shown in place of the
 * question.
 */
using System;
using System.Data;
using Model.Common;
using Velletec.Library.UserAccess.AclElements;

namespace Model.Administracja
{
    /// <summary>
    /// Użytkownicy programu (bez konta Default); wiersze nadążają za dodaniem, zmianą i usunięciem
    /// użytkownika, dopóki Close nie odłączy zdarzeń.
    /// </summary>
    public class ListaUzytkownikow : Lista
    {
        public ListaUzytkownikow()
            : base(DBWrapper.ACL.Administracja_Uzytkownik.Domain)
        {
            NazwaListy = "Lista użytkowników";
            Uzytkownik.DomainObjectAdded += Uzytkownik_DomainObjectChanged;
            Uzytkownik.DomainObjectChanged += Uzytkownik_DomainObjectChanged;
            Uzytkownik.DomainObjectRemoved += Uzytkownik_DomainObjectRemoved;
            // The ID column is typed Guid and set as the primary key, so Rows.Find can locate a
            // user's row by ID.
            Tabela = new DataTable();
            Tabela.Columns.Add(Uzytkownik.Kolumny.ID, typeof(Guid));
            Tabela.Columns.Add(Uzytkownik.Kolumny.Login);
            Tabela.Columns.Add(Uzytkownik.Kolumny.Opis);
            Tabela.Columns.Add(Uzytkownik.Kolumny.Przynaleznosc);
            Tabela.Columns.Add(Uzytkownik.Kolumny.Zablokowany, typeof(bool));
            Tabela.PrimaryKey = new DataColumn[] { Tabela.Columns[0] };
            foreach (AclUser user in DBWrapper.ACL.Manager.Acl.Users)
                if (user.Name != "Default")
                    Tabela.Rows.Add(Wiersz(user));
        }

        private DataRow Wiersz(AclUser user)
        {
            DataRow row = Tabela.NewRow();
            row[Uzytkownik.Kolumny.ID] = user.Id;
            row[Uzytkownik.Kolumny.Login] = user.Name;
            // Description, membership and the locked flag are read from the user's own row under
            // the same column names, so those names must exist in both tables.
            row[Uzytkownik.Kolumny.Opis] = user.Row[Uzytkownik.Kolumny.Opis];
            row[Uzytkownik.Kolumny.Przynaleznosc] = user.Row[Uzytkownik.Kolumny.Przynaleznosc];
            row[Uzytkownik.Kolumny.Zablokowany] = user.Row[Uzytkownik.Kolumny.Zablokowany];
            return row;
        }

        public override Element Dodaj()
        {
            return new Uzytkownik(Guid.Empty);
        }

        public override void Usun(Guid guid)
        {
            // For sysadmin a warning is shown, and the user is removed only if the dialog still
            // reports Yes.
            DomainDialogEventArgs e = DBWrapper.ACL.Manager.Acl.Users[guid].Name == "sysadmin"
                ? new DomainDialogEventArgs("Nie można usunąć administratora systemu.", DomainDialog.MessageType.warning)
                : new DomainDialogEventArgs("Czy na pewno chcesz usunąć wybranego użytkownika?", DomainDialog.MessageType.question);
            onDomainDialog(this, e);
            if (e.DomainDialog.DialogResult == DomainDialog.Result.Yes)
                new Uzytkownik(guid).Usun();
        }

        public override Element Edytuj(Guid ID)
        {
            return new Uzytkownik(ID);
        }

        private void Uzytkownik_DomainObjectChanged(object sender, EventArgs e)
        {
            // Removing and then adding covers both a new user and an edited one. The row is
            // rebuilt from the ACL manager, not from the sender.
            Guid id = ((Uzytkownik)sender).Guid;
            DataRow stary = Tabela.Rows.Find(id);
            if (stary != null)
                Tabela.Rows.Remove(stary);
            Tabela.Rows.Add(Wiersz(DBWrapper.ACL.Manager.Acl.Users[id]));
            // The touched user becomes selected, so after a new account is saved its row is the
            // current one.
            SelectedRowGuid = id;
        }

        private void Uzytkownik_DomainObjectRemoved(object sender, EventArgs e)
        {
            DataRow stary = Tabela.Rows.Find(((Uzytkownik)sender).Guid);
            // A user without a row, such as Default, is ignored.
            if (stary != null)
                Tabela.Rows.Remove(stary);
        }

        public override void Close()
        {
            // These static events hold a reference to this list, so it stays alive and keeps
            // updating rows until these lines run.
            Uzytkownik.DomainObjectAdded -= Uzytkownik_DomainObjectChanged;
            Uzytkownik.DomainObjectChanged -= Uzytkownik_DomainObjectChanged;
            Uzytkownik.DomainObjectRemoved -= Uzytkownik_DomainObjectRemoved;
        }
    }
}
