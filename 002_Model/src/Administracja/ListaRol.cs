/*
 * Holds an in-memory table of ACL roles (ID, name, description, system flag) for display, fills it
 * once from the extended role collection and then keeps it in step through the static Rola added,
 * changed and removed events. Dodaj and Edytuj hand back Rola objects for editing. Usun shows a
 * dialog through onDomainDialog and deletes only on a Yes answer. Close must be called to unhook
 * the static handlers, because those events keep a reference to this list for as long as it stays
 * subscribed.
 */
using System;
using System.Data;
using Model.Common;
using Velletec.Library.UserAccess.AclElements;

namespace Model.Administracja
{
    public class ListaRol : Lista
    {
        #region konstruktor

        /// <summary>
        /// tworzy listę ról
        /// </summary>
        public ListaRol()
            : base(DBWrapper.ACL.Administracja_Rola.Domain)
        {
            NazwaListy = "Lista ról";
            // The events are static, so every ListaRol instance receives notifications for every
            // role until Close detaches it.
            Rola.DomainObjectAdded += Rola_DomainObjectAdded;
            Rola.DomainObjectChanged += Rola_DomainObjectChanged;
            Rola.DomainObjectRemoved += Rola_DomainObjectRemoved;
            Tabela = new DataTable();

            Tabela.Columns.Add(DBWrapper.ACL.Rola.ID, Type.GetType("System.Guid"));
            Tabela.Columns.Add(DBWrapper.ACL.Rola.Name);
            Tabela.Columns.Add(DBWrapper.ACL.Rola.Opis);
            Tabela.Columns.Add(DBWrapper.ACL.Rola.System, typeof(Boolean));
            // Making the Guid column the primary key is what lets Rows.Find locate a role's row by
            // its ID in the change and remove handlers.
            Tabela.PrimaryKey = new DataColumn[] { Tabela.Columns[0] };

            // Filling must come after the columns are defined, since each new row is shaped by the
            // table schema.
            Wypelnij();
        }
        #endregion

        private void Wypelnij()
        {
            // Clearing first ensures the table holds only the roles returned by the current read.
            Tabela.Rows.Clear();

            foreach (DBWrapper.ACL.ExtendedAclRole role in DBWrapper.ACL.ExtendedAclRolesCollection.getExtendedRoles(null))
            {
                Tabela.Rows.Add(WypelnijWiersz(role.AclRole));
            }
        }

        /// <summary>
        /// NewRow gives a row with the table's columns that is not yet part of the table, and the
        /// caller attaches it with Rows.Add.
        /// </summary>
        private DataRow WypelnijWiersz(AclRole role)
        {
            var row = Tabela.NewRow();
            WypelnijWiersz(row, role);
            return row;
        }

        private void WypelnijWiersz(DataRow row, AclRole role)
        {
            row[DBWrapper.ACL.Rola.ID] = role.Id;
            row[DBWrapper.ACL.Rola.Name] = role.Name;
            // Description and system flag are copied from the role's underlying data row rather
            // than from typed properties.
            row[DBWrapper.ACL.Rola.Opis] = role.Row[DBWrapper.ACL.Rola.Opis];
            row[DBWrapper.ACL.Rola.System] = role.Row[DBWrapper.ACL.Rola.System];
        }

        public override Element Dodaj()
        {
            return new Rola(Guid.Empty);
        }

        public override void Usun(Guid guid)
        {
            DomainDialogEventArgs e;

            // The message is picked in order: a system role gives a warning, then a role with
            // users gives a warning, otherwise a confirmation question.
            if (DBWrapper.ACL.Manager.Acl.Roles[guid].IsSystem)
            {
                e = new DomainDialogEventArgs(@"Nie można usunąć roli systemowej.", DomainDialog.MessageType.warning);
            }
            else if (DBWrapper.ACL.Manager.Acl.Roles[guid].HasUsers())
            {
                e = new DomainDialogEventArgs(@"Nie można usunąć roli dla której istnieją użytkownicy.", DomainDialog.MessageType.warning);
            }
            else
            {
                e = new DomainDialogEventArgs(@"Czy na pewno chcesz usunąć wybraną rolę?", DomainDialog.MessageType.question);
            }
            onDomainDialog(this, e);
            // Deletion depends only on the dialog result, whichever message was shown.
            if (e.DomainDialog.DialogResult == DomainDialog.Result.Yes)
            {
                new Rola(guid).Usun();
            }
        }

        public override Element Edytuj(Guid ID)
        {
            return new Rola(ID);
        }

        private void Rola_DomainObjectAdded(object sender, EventArgs e)
        {
            var role = DBWrapper.ACL.Manager.Acl.Roles[((Rola)sender).Guid];
            Tabela.Rows.Add(WypelnijWiersz(role));
            // Selecting the new row makes the just-added role the current one.
            SelectedRowGuid = ((Rola)sender).Guid;
        }

        private void Rola_DomainObjectChanged(object sender, EventArgs e)
        {
            // An edited role is handled by removing its old row and adding a freshly built one, so
            // it ends up at the end of the table.
            Tabela.Rows.Remove(_sourceDataTable.Rows.Find(((Rola)sender).Guid));
            var role = DBWrapper.ACL.Manager.Acl.Roles[((Rola)sender).Guid];
            Tabela.Rows.Add(WypelnijWiersz(role));
            SelectedRowGuid = ((Rola)sender).Guid;
        }

        private void Rola_DomainObjectRemoved(object sender, EventArgs e)
        {
            Tabela.Rows.Remove(_sourceDataTable.Rows.Find(((Rola)sender).Guid));
        }

        public override void Close()
        {
            Rola.DomainObjectAdded -= Rola_DomainObjectAdded;
            Rola.DomainObjectChanged -= Rola_DomainObjectChanged;
            Rola.DomainObjectRemoved -= Rola_DomainObjectRemoved;
        }
    }
}
