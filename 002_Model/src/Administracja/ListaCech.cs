/*
 * A list of unit features (Cecha), optionally limited to one feature definition. PobierzDane loads
 * the main table and a "historia" table, then links them in a new DataSet so that each feature row
 * has its history rows as children. OdswiezDane refills both tables through that link and runs on
 * every Cecha.DomainObjectChanged until Close. Deleting works only through the Guid[] overload,
 * which asks for confirmation and runs in one transaction. It stops at the first feature that has
 * history.
 */
using System;

using Model.Common;
using DBWrapper;
using Velletec.Library.UserAccess;
using System.Data;
using Velletec.Library.UserAccess.AclElements;
using Velletec.Library.DbWrapper;

namespace Model.Administracja
{
    public class ListaCech : Lista
    {

        private DBWrapper.Administracja.DBCecha _dbCecha;
        private Guid _definicjaID;

        public ListaCech(Guid definicjaID)          
        {
            NazwaListy = "Lista cech jednostek";
            dbWrapper = _dbCecha = new DBWrapper.Administracja.DBCecha();
            _definicjaID = definicjaID;
            // Guid.Empty means no filter; otherwise "cechaID" limits both loads to that
            // definition.
            if (definicjaID != Guid.Empty)
                _parameters.Add("cechaID", definicjaID);

            PobierzDane();
            Cecha.DomainObjectChanged += new DomainObjectChangedEventHandler(Cecha_DomainObjectChanged);
        }

        public override void PobierzDane()
        {
            base.PobierzDane();
            DataTable historiaCech = dbWrapper.GetExtendedTable(_parameters, "historia");

            DataSet ds = new DataSet();
            // A DataTable can belong to only one DataSet, so this needs Tabela not to be in
            // another DataSet yet.
            ds.Tables.Add(Tabela);
            ds.Tables.Add(historiaCech);
            DataColumn[] parentColumns = new DataColumn[] { Tabela.Columns[NameFactory.ad_CechaJst.jst_ConstID], Tabela.Columns[NameFactory.ad_CechaJst.dce_ID] };
            DataColumn[] childColumns = new DataColumn[] { historiaCech.Columns[NameFactory.ad_CechaJst.jst_ConstID], historiaCech.Columns[NameFactory.ad_CechaJst.dce_ID] };
            // The relation pairs jst_ConstID and dce_ID. It also adds constraints, so every
            // history row must match a loaded feature row.
            ds.Relations.Add("historiaJednostek", parentColumns, childColumns);
        }

        #region IDBService Members

        public override Common.Element Dodaj()
        {
            // New features are created under the definition this list was built for.
            return new Cecha(Guid.Empty, _definicjaID);
        }

        public override void Usun(Guid ID)
        {
            // Single-id deletion always throws; EnableDeleting is false and deletion goes through
            // the Guid[] overload.
            throw new NotImplementedException("Usuwanie nie zaimplementowane.");
        }

        public override bool EnableDeleting
        {
            get { return false; }
        }

        public void Usun(Guid[] IDs)
        {
            // Null or empty input returns before any dialog or transaction.
            if (IDs == null || IDs.Length == 0)
                return;

            DomainDialogEventArgs dialogArgs = new DomainDialogEventArgs("Czy na pewno chcesz usunąć wybrane pozycje?", DomainDialog.PossibleInput.YesNo);
            onDomainDialog(this, dialogArgs);
            // The transaction starts before the answer is checked. After No, nothing is deleted
            // and the empty transaction is committed.
            dbWrapper.BeginTransaction();
            try
            {
                if (dialogArgs.DomainDialog.DialogResult == DomainDialog.Result.Yes)
                {
                    foreach (Guid ID in IDs)
                    {
                        // Example: ids [a, b], where a has no history and b has some. a is
                        // deleted, b triggers the message, and the rollback also undoes a's
                        // deletion.
                        if (((DBWrapper.Administracja.DBCecha)dbWrapper).CzyMaHistorie(ID) == true)
                        {
                            onDomainDialog(this, new DomainDialogEventArgs("Nie mozna usunąć wybranych cech poniważ zawieracją one dane historyczne.\nUsuń najpierw dane historyczne.", DomainDialog.MessageType.error));
                            // Errors from the rollback are ignored so the error message stays the
                            // only outcome.
                            try { dbWrapper.RollbackTransaction(new Exception()); }
                            catch { }
                            return;
                        }

                        ((DBWrapper.Administracja.DBCecha)dbWrapper).Usun(ID);
                    }
                    // Refreshes inside the transaction, before the commit below.
                    OdswiezDane();
                }
            }
            catch (Exception ex)
            {
                // Rolls back, ignores any rollback error, and rethrows the original exception.
                try { dbWrapper.RollbackTransaction(ex); }
                catch { }
                throw;
            }
            dbWrapper.CommitTransaction();
        }

        public override Common.Element Edytuj(Guid ID)
        {
            // Editing loads by feature id and passes Guid.Empty as the definition.
            return new Cecha(ID, Guid.Empty);
        }

        #endregion

        public override void OdswiezDane()
        {
            // History rows are cleared before feature rows, because the relation's foreign key
            // stops a parent table from being cleared while child rows exist.
            Tabela.DataSet.Relations["historiaJednostek"].ChildTable.Rows.Clear();
            Tabela.Rows.Clear();
            dbWrapper.FillExtendedTable(_parameters, Tabela);

            // Features are filled before history, so each history row finds its parent.
            dbWrapper.FillExtendedTable(_parameters, Tabela.DataSet.Relations["historiaJednostek"].ChildTable, "historia");
            // Marks the refilled rows as unchanged, so they do not look like pending edits.
            Tabela.DataSet.AcceptChanges();
        }


        private void Cecha_DomainObjectChanged(object sender, DomainObjectChangedEventArgs e)
        {
            OdswiezDane();
        }

        public override void Close()
        {
            Cecha.DomainObjectChanged -= new DomainObjectChangedEventHandler(Cecha_DomainObjectChanged);    
            base.Close();
        }
    }
}
