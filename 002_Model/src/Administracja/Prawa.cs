/*
 * Edits the access rights of one ACL role or user. The constructor takes the role from
 * Manager.Acl.Roles, builds an ExtendedAclVerbsCollection for it and picks the rights domain from
 * the role's Level. ZapiszDane writes back only verbs whose inherited privilege differs from
 * IsSet, reports progress, refreshes the global report rights and logs the change.
 * RozszerzTabelePraw is a separate static helper that adds computed AclPrivilege columns to a
 * rights table.
 */
using System;
using Velletec.Library.DbWrapper;
using System.Data;

using DBWrapper;
using DBWrapper.ACL;
using Velletec.Library.UserAccess;
using Model.Common;
using Velletec.Library;
using AclElements = Velletec.Library.UserAccess.AclElements;

namespace Model.Administracja
{
    public class Prawa : Element
    {

        private AclElements.AclRole rola;

        private ExtendedAclVerbsCollection verbs;

        public string NazwaOnTab { get { return rola.Name; } }

        public DBWrapper.ACL.ExtendedAclVerbsCollection AktualnePrawa { get { return verbs; } }

        public override bool ReadOnly
        {
            // System roles are shown read-only.
            get { return rola.IsSystem; }
        }

        public Prawa(Guid guid)
        {
            this.rola = Manager.Acl.Roles[guid];
            this.verbs = ExtendedAclVerbsCollection.getExtendedVerbs(rola);

            // A Level other than 0 or 1 leaves PrawaDomain as the base set it.
            if (rola.Level == 0) // rola
                this.PrawaDomain = Administracja_Rola.Domain;
            else if (rola.Level == 1) // uzytkownik
                this.PrawaDomain = Administracja_Uzytkownik.Domain;
        }

        public static DataTable RozszerzTabelePraw(DataTable dataTable)
        {
                //dodajemy informacje o dziedziczeniu prawa dostepu
                dataTable.Columns.Add("Inherited",typeof(AclPrivilege));

                dataTable.Columns.Add("IsSet",typeof(AclPrivilege));

                //dodajemy informacje o wyniku dzialania poszczegolnych praw
                dataTable.Columns.Add("Result",typeof(AclPrivilege));

                ///przeliczamy zmienne AclPrivilege
                foreach (DataRow row in dataTable.Rows)
                {
                    AclPrivilege isSet;
                    // Permission has three states: DBNull gives Unset, true gives Allow and false
                    // gives Disallow.
                    if (row[NameFactory.AppAccessControlList.Permission] == DBNull.Value)
                        isSet = AclPrivilege.Unset;
                    else if (Convert.ToBoolean(row[NameFactory.AppAccessControlList.Permission]) == true)
                        isSet = AclPrivilege.Allow;
                    else
                        isSet = AclPrivilege.Disallow;
                    row["IsSet"] = isSet;

                    // acl_Result has no unset state, so a DBNull there aborts the whole table with
                    // an exception.
                    if (row["acl_Result"] == DBNull.Value)
                        throw new Exception("Nie można wyznaczyć uprawnień");
                    else if (Convert.ToBoolean(row["acl_Result"]) == true)
                        isSet = AclPrivilege.Allow;
                    else
                        isSet = AclPrivilege.Disallow;
                    row["Result"] = isSet;
                    
                }

                // Accepting the changes stops the computed columns from appearing as pending row
                // modifications.
                dataTable.AcceptChanges();

                return dataTable;

        }

        public override bool ZapiszDane()
        {

            // The step count is one per verb plus one for the final refresh reported after the
            // loop.
            AbstractDomainClass.onProgressStart("Zmiana uprawnień", this.verbs.Count + 1, true);

            foreach (DBWrapper.ACL.ExtendedAclVerb verb in verbs)
            {
                AbstractDomainClass.onProgressChanged(verb.Domain + " " + verb.Verb);

                // Only privileges that differ are written.
                if (rola.GetInheritedPrivilege(verb.AclVerb) != verb.IsSet)
                    rola.SetInheritedPrivilege(verb.AclVerb, verb.IsSet);
            }
            AbstractDomainClass.onProgressChanged();
            DBWrapper.ACL.Manager.updateReportGlobalRights();

            AbstractDomainClass.onProgressStop();

            EventLog.Instance.LogEvent("Zmieniono prawa dostępu dla '" + rola.Name + "'", EventDomain.Administracja, EventType.Normal);

            // The warning is shown only when the logged-in user belongs to the edited role; the
            // method returns true whenever it completes, and exceptions propagate.
            if (DBWrapper.ACL.Manager.Acl.LoggedUser.IsMemberOfRole(rola))
                onDomainDialog("Zmiany będą dostępne po ponownym uruchomieniu aplikacji.", Model.Common.DomainDialog.MessageType.warning);

            return true;
        }
    }
}
