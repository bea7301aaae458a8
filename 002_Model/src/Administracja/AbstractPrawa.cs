/*
 * Shows and edits one role's privileges for each entry in one ACL domain, with the data held in a
 * DataTable that has one column per domain verb. The constructor works out three column offsets
 * from the table's original width. It appends an editable column and an effective-result column
 * for each verb, seeds them from the table's last block, and accepts the changes so the table
 * starts clean. A RowChanged handler recomputes the result columns after every edit. ZapiszDane
 * walks the changed rows and writes to the role only those privileges that differ from the role's
 * current inherited privilege.
 */
using System;
using System.Data;
using Velletec.Library.UserAccess;
using Model.Common;
using Velletec.Library.UserAccess.AclElements;
using Velletec.Library.DbWrapper;

namespace Model.Administracja
{
    /// <summary>
    /// The incoming table must end with two blocks of LiczbaPraw columns: inherited values, then
    /// the role's own values.
    /// </summary>
    public class AbstractPrawa : Element
    {
        #region Private

        private AclRole rola;
        private AclDomain domena;

        private DataTable dataTable;

        /// <summary>
        /// visibleMask is only stored and exposed.
        /// </summary>
        private int visibleMask;
        /// <summary>
        /// result is where the added columns start, tmp is where the role's own value block starts,
        /// and inherited is where the inherited block starts; all three come from the original
        /// column count.
        /// </summary>
        private int result;
        private int tmp;
        private int inherited;

        #endregion

        #region Properties

        public string NazwaOnTab
        {
            get { return rola.Name; }
        }

        public DataTable Tabela
        {
            get { return dataTable; }
        }

        public int VisibleMask
        {
            get { return visibleMask; }
        }

        public int Inherited
        {
            get { return inherited; }
        }

        public int Result
        {
            get { return result; }
        }

        protected AclRole Rola
        {
            get { return rola; }
        }

        private int LiczbaPraw
        {
            get { return domena.Verbs.Count; }
        }

        /// <summary>
        /// System roles are read-only.
        /// </summary>
        public override bool ReadOnly
        {
            get { return rola.IsSystem; }
        }

        #endregion

        #region Constructors

        public AbstractPrawa(AclRole rola, AclDomain domena, DataTable dataTable, int visibleMask)
        {
            this.rola = rola;
            this.domena = domena;
            this.dataTable = dataTable;
            this.visibleMask = visibleMask;

            // Example: 7 original columns and 2 verbs give result 7, tmp 5 and inherited 3;
            // columns 7 and 9 become the editable columns, and columns 8 and 10 become the
            // results.
            result = dataTable.Columns.Count;
            tmp = dataTable.Columns.Count - LiczbaPraw;
            inherited = dataTable.Columns.Count - 2 * LiczbaPraw;

            // The offsets must be computed before this call, because it adds columns and changes
            // Columns.Count.
            extendDataTable();

            // Subscribing only after the table is extended and accepted keeps the initial filling
            // from going through the handler.
            dataTable.RowChanged += new DataRowChangeEventHandler(dataTable_RowChanged);

            // Level 0 uses the role-administration domain and level 1 uses the user-administration
            // domain; any other level leaves PrawaDomain as it was.
            if (rola.Level == 0)
            {
                this.PrawaDomain = DBWrapper.ACL.Administracja_Rola.Domain;
            }
            else if (rola.Level == 1)
            {
                this.PrawaDomain = DBWrapper.ACL.Administracja_Uzytkownik.Domain;
            }

            this.WymusZapytanieOZapis = true;
        }

        #endregion

        #region Methods

        private void extendDataTable()
        {
            for (int i = 0; i < LiczbaPraw; i++)
            {
                // For each verb, an editable "nadaj/odbierz" column at result+2i, then its "prawa"
                // result column at result+2i+1, both named after the matching inherited column.
                dataTable.Columns.Add(string.Format(dataTable.Columns[inherited + i].ColumnName + " nadaj/odbierz"), typeof(AclPrivilege));
                dataTable.Columns.Add(string.Format(dataTable.Columns[inherited + i].ColumnName + " prawa"), typeof(AclPrivilege));
            }

            foreach (DataRow row in dataTable.Rows)
            {
                for (int i = 0; i < LiczbaPraw; i++)
                    row[result + (2 * i)] = object2AclPrivilege(row[tmp + i]);

                updateRow(row);
            }

            // wymazuje informację o porhandzie dodawania nowych wierszy w tej tabeli
            this.dataTable.AcceptChanges();
        }

        public override bool ZapiszDane()
        {
            // GetChanges returns null when nothing was edited, so the method returns without
            // showing progress.
            if (Tabela.GetChanges() == null)
                return true;

            // One step per changed row plus one final step, used after the loop.
            onProgressStart("Zmiana uprawnień", Tabela.GetChanges().Rows.Count + 1, true);

            if (this.Tabela.GetChanges() != null)
            {
                foreach (DataRow row in this.Tabela.GetChanges().Rows)
                {
                    onProgressChanged();
                    // j steps by 2 from result, so it visits only the editable columns and skips
                    // the result columns.
                    for (int j = this.Result; j < Tabela.Columns.Count; j += 2)
                    {
                        foreach (AclVerb verb in domena.Verbs)
                        {
                            // A column belongs to a verb when its name starts with the verb's
                            // name.
                            if (Tabela.Columns[j].ColumnName.StartsWith(verb.Name))
                            {
                                AclPrivilege privilege = this.Rola.GetInheritedPrivilege(verb, (Guid)row["_ID"]);

                                // The role is written only where the edited value differs from its
                                // current inherited privilege for that row's _ID.
                                if (privilege != (AclPrivilege)row[j])
                                    this.Rola.SetInheritedPrivilege(verb, (AclPrivilege)row[j], (Guid)row["_ID"]);
                            }
                        }
                    }
                }
            }

            onProgressChanged();

            onProgressStop();

            EventLog.Instance.LogEvent("Zmieniono uprawnienia '" + rola.Name + "' w grupie '" + domena.Name + "'", EventDomain.Administracja, EventType.Normal);
            
            // The dialog tells the user that the changes apply after a restart, but only when the
            // logged-in user belongs to this role.
            if (DBWrapper.ACL.Manager.Acl.LoggedUser.IsMemberOfRole(this.rola))
                onDomainDialog("Zmiany będą dostępne po ponownym uruchomieniu aplikacji.", DomainDialog.MessageType.warning);

            return true;
        }

        private void dataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // updateRow writes into the row and would raise RowChanged again, so the handler is
            // detached while it runs.
            dataTable.RowChanged -= dataTable_RowChanged;
            updateRow(e.Row);
            dataTable.RowChanged += dataTable_RowChanged;
        }

        private void updateRow(DataRow dataRow)
        {
            for (int i = 0; i < LiczbaPraw; i++)
            {
                // If the editable column is Undefined, the result falls back to the inherited
                // value; otherwise the explicit edit wins.
                if ((AclPrivilege)dataRow[result + (2 * i)] == AclPrivilege.Undefined)
                    dataRow[result + (2 * i) + 1] = object2AclPrivilege(dataRow[inherited + i]);
                else
                    dataRow[result + (2 * i) + 1] = dataRow[result + (2 * i)];
            }
        }

        private AclPrivilege object2AclPrivilege(object obj)
        {
            // null or DBNull gives Undefined, true gives Grant and false gives Deny; a value that
            // Convert.ToBoolean rejects throws.
            if (obj == null || obj == DBNull.Value)
                return AclPrivilege.Undefined;

            if (Convert.ToBoolean(obj))
                return AclPrivilege.Grant;
            else
                return AclPrivilege.Deny;
        }
        #endregion
    }
}
