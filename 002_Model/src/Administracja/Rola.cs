/*
 * Edits one access-control role held in Manager.Acl, identified by guid, where Guid.Empty means a
 * role that is not yet saved. The constructor copies the role's name, description and system flag
 * into fields, and builds the role's related-role list with IsSet flags. Two user tables are built
 * for the screen and kept in fields: one for an existing role's users and one listing all users
 * for a new role. ZapiszDane reads those tables after the user edits them, so they must be built
 * before saving. Saving validates first, then creates or updates the role, syncs its role
 * relations through ZapiszRole, and finally applies the user checkboxes.
 */
using System;
using System.Linq;
using DBWrapper.ACL;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using Velletec.Library.UserAccess.Collections;
using Velletec.Library.UserAccess.AclElements;
using System.Data.SqlClient;
using System.Data.OleDb;
using DBWrapper;
using System.Data;

namespace Model.Administracja
{
    public class Rola : Model.Common.Element
    {
        /// <summary>
        /// Guid.Empty until ZapiszDane stores the id returned by CreateRole; IsNew and AktualnaRola
        /// both depend on it.
        /// </summary>
        private Guid guid;
        private string name;
        private string description;
        /// <summary>
        /// Copied from the role's IsSystem flag and exposed as ReadOnly; it is false for a new
        /// role.
        /// </summary>
        private bool system;
        /// <summary>
        /// Last table returned by UzytkownicyPrzypisaniDoRoli; each call replaces it, and
        /// ZapiszDane applies its isSet column only when it is not null.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Last table returned by PrzypiszUzytkownikowDoRoli; ZapiszDane uses it only to add
        /// relations for checked users.
        /// </summary>
        private DataTable dtPrzypisz;
        /// <summary>
        /// Related roles with their IsSet flags, built once in the constructor from AktualnaRola;
        /// ZapiszRole turns the flags into relation removals and creations.
        /// </summary>
        private ExtendedAclRolesCollection roles;

        /// <summary>
        /// True only while guid is empty, so it turns false as soon as ZapiszDane assigns the
        /// created role's id.
        /// </summary>
        public override bool IsNew {
            get {
                if (guid == Guid.Empty)
                    return true; 
                else
                    return false; 
            }
        }

        /// <summary>
        /// Falls back to the fixed caption "Rola" while the name is empty, for example for a
        /// freshly created, unnamed role.
        /// </summary>
        public string NazwaOnTab {
            get {
                if (name == string.Empty)
                    return "Rola";
                else
                    return name;
            }
        }

        public Guid Guid {
            get { return guid; }
          }

        public string Nazwa {
            get { return name; }
            set { 
                name = value; 
                // Clears the "Nazwa" validation errors on every assignment, so a stale message
                // from WeryfikujDane disappears once the user edits the name.
                ErrorList.ClearErrorForProperty("Nazwa"); }
        }

        public string Opis
        {
            get { return description; }
            set { description = value; }
        }

        public override bool ReadOnly
        {
            get
            {
                // Follows the system flag, so system roles are shown read-only.
                return system;
            }
        }

        public ExtendedAclRolesCollection Role
        {
            get
            {
                return roles;
            }
        }

        public AclRole AktualnaRola
        {
            get
            {
                // Looked up in Manager.Acl.Roles on every read, not cached, so once ZapiszDane
                // assigns the new guid this returns the newly created role; it is null while the
                // role is new.
                if (guid != Guid.Empty)
                    return Manager.Acl.Roles[guid] as AclRole;
                else
                    return null;
            }
        }

        public Rola(Guid guid)
        {
            this.guid = guid;
            // An empty guid starts a blank role; otherwise the current values are read from the
            // live ACL role.
            if (guid == Guid.Empty)
            {
                name = string.Empty;
                description = string.Empty;                
                system = false;
            }
            else
            {
                name = AktualnaRola.Name;
                description = AktualnaRola.Description;
                system = AktualnaRola.IsSystem;
            }
            // For a new role AktualnaRola is null at this point, and that null is what is passed
            // here.
            roles = ExtendedAclRolesCollection.getExtendedRoles(AktualnaRola);
            PrawaDomain = Administracja_Rola.Domain;
            WymusZapytanieOZapis = true;
        }

        #region Użytkownicy przpisani do danej roli
        /// <summary>
        /// Returns one row per user whose expanded roles contain ID, with isSet copied from that
        /// entry; the "Default" and "sysadmin" accounts are never listed.
        /// </summary>
        public DataTable UzytkownicyPrzypisaniDoRoli(Guid ID)
        {
            dt = new DataTable();
            dt.Columns.Add("isSet", typeof(System.Boolean));
            dt.Columns.Add(Uzytkownik.Kolumny.ID, System.Type.GetType("System.Guid"));
            dt.Columns.Add(Uzytkownik.Kolumny.Login);
            dt.Columns.Add(Uzytkownik.Kolumny.Opis);
            dt.Columns.Add(Uzytkownik.Kolumny.Przynaleznosc);
            dt.Columns.Add(Uzytkownik.Kolumny.Zablokowany, typeof(bool));
            // A user with no matching entry gets no row; the break below stops after the first
            // match, so each user appears at most once.
            foreach (AclUser user in Manager.Acl.Users)
            {
                ExtendedAclRolesCollection exRole = ExtendedAclRolesCollection.getExtendedRoles(user.Role);
                foreach (ExtendedAclRole role in exRole)
                {
                    if (role.Id == ID)
                        if ((user.Name != "Default") && (user.Name != "sysadmin"))        
                        {
                            DataRow newRow = dt.NewRow();
                            newRow["isSet"] = role.IsSet;
                            newRow[Uzytkownik.Kolumny.ID] = user.Id;
                            newRow[Uzytkownik.Kolumny.Login] = user.Name;
                            newRow[Uzytkownik.Kolumny.Opis] = user.Row[Uzytkownik.Kolumny.Opis];
                            newRow[Uzytkownik.Kolumny.Przynaleznosc] = user.Row[Uzytkownik.Kolumny.Przynaleznosc];
                            newRow[Uzytkownik.Kolumny.Zablokowany] = user.Row[Uzytkownik.Kolumny.Zablokowany];
                            dt.Rows.Add(newRow);
                            break;
                        }
                }
            }
            return dt;       
        }

        /// <summary>
        /// Lists every user except "Default" and "sysadmin" with isSet false, as the starting point
        /// for a new role; for an existing role the table has its columns but no rows.
        /// </summary>
        public DataTable PrzypiszUzytkownikowDoRoli()
        {
            dtPrzypisz = new DataTable();
            dtPrzypisz.Columns.Add("isSet", typeof(System.Boolean));
            dtPrzypisz.Columns.Add(Uzytkownik.Kolumny.ID, System.Type.GetType("System.Guid"));
            dtPrzypisz.Columns.Add(Uzytkownik.Kolumny.Login);
            dtPrzypisz.Columns.Add(Uzytkownik.Kolumny.Opis);
            dtPrzypisz.Columns.Add(Uzytkownik.Kolumny.Przynaleznosc);
            dtPrzypisz.Columns.Add(Uzytkownik.Kolumny.Zablokowany, typeof(bool));
            foreach (AclUser user in Manager.Acl.Users)
            {
                if (IsNew)
                    if ((user.Name != "Default") && (user.Name != "sysadmin"))
                        {
                            DataRow newRow = dtPrzypisz.NewRow();
                            newRow["isSet"] = false;
                            newRow[Uzytkownik.Kolumny.ID] = user.Id;
                            newRow[Uzytkownik.Kolumny.Login] = user.Name;
                            newRow[Uzytkownik.Kolumny.Opis] = user.Row[Uzytkownik.Kolumny.Opis];
                            newRow[Uzytkownik.Kolumny.Przynaleznosc] = user.Row[Uzytkownik.Kolumny.Przynaleznosc];
                            newRow[Uzytkownik.Kolumny.Zablokowany] = user.Row[Uzytkownik.Kolumny.Zablokowany];
                            dtPrzypisz.Rows.Add(newRow);
                        }
            }
            return dtPrzypisz;
        }
        #endregion

        public override bool WeryfikujDane()
        {
            // Errors from earlier runs are dropped first, so the result reflects only this call.
            ErrorList.Clear();
            if (name == string.Empty)
                ErrorList.Add(new Common.Error("Podaj nazwę", "Nazwa"));
            try
            {
                // Refreshing first makes the duplicate check see roles that were added or removed
                // since this object was built.
                Manager.Acl.Refresh();
                // The name check is skipped for an existing role whose name is unchanged but for
                // case, otherwise it would always clash with itself. Comparison ignores case, so
                // "Admin" and "admin" collide.
                if (guid == Guid.Empty || name.ToLower() != AktualnaRola.Name.ToLower())
                    foreach (AclRole role in Manager.Acl.Roles)
                    {
                        if (role.Name.ToLower() == name.ToLower())
                        {
                            ErrorList.Add(new Common.Error("Nazwa istnieje już w systemie", "Nazwa"));
                            break; 
                        }
                    }
            }
            catch (Exception)
            {
                ErrorList.Add(new Common.Error("Rola została usunięta. Wciśnij Anuluj.", "Nazwa"));
            }
            // Valid only when no error of any kind was added, for example an empty name or a
            // clashing one.
            return ErrorList.Count == 0;
        }

        public override bool ZapiszDane()
        {
            // Validation runs first, so nothing is written to the ACL when the name is empty or
            // duplicated.
            if (!WeryfikujDane())
                return false; 
            if (!(Manager.Acl.Roles as AclCollection).Contains(guid))
            {
                try
                {
                    // The new id is stored before ZapiszRole runs, because ZapiszRole reaches the
                    // role through AktualnaRola, which looks it up by guid.
                    guid = Manager.Acl.CreateRole(name, description).Id;
                    ZapiszRole();
                }
                catch (Exception ex)
                {
                    onDomainDialog(ex.Message, Common.DomainDialog.MessageType.warning);
                    // On a create failure the method returns false and DomainObjectAdded is not
                    // raised.
                    return false;
                }
                if (DomainObjectAdded != null)
                    DomainObjectAdded(this, new EventArgs());
            }
            else
            {
                try
                {
                    // The name is renamed only when it differs, so an unchanged name makes no
                    // ChangeRoleName call.
                    AktualnaRola.Description = description;
                    if (name != AktualnaRola.Name)
                        Manager.Acl.ChangeRoleName(AktualnaRola, name);
                    ZapiszRole();
                }
                catch (Exception ex)
                {
                    // Unlike the create path, a failure here only shows the message; the method
                    // goes on to raise DomainObjectChanged, apply the user assignments and return
                    // true.
                    onDomainDialog(ex.Message, Common.DomainDialog.MessageType.warning);
                }
                if (DomainObjectChanged != null)
                    DomainObjectChanged(this, new EventArgs());
            }
            #region Użytkownicy przpisani do danej roli

            // Each row is compared with the user's current relation to this role: set but
            // unchecked removes it, unset but checked creates it, and any other case makes no
            // call.
            if (dt != null)
                foreach (DataRow userRow in dt.Rows)
                {
                    Guid iddd = (Guid)userRow["usr_ID"];
                    string dupa = userRow["usr_Login"].ToString();
                    ExtendedAclRolesCollection exRole = ExtendedAclRolesCollection.getExtendedRoles(Manager.Acl.Users[iddd].Role);
                    foreach (ExtendedAclRole role in exRole)
                    {
                        // Example: a user who has this role and whose row was unchecked takes this
                        // branch and loses the relation; each failure is shown and the loop
                        // continues.
                        if ((role.Id == guid) && ((bool)(role.IsSet)) && !((bool)userRow["IsSet"]))
                        {
                            try
                            {
                                Manager.Acl.RemoveRelation(Manager.Acl.Users[iddd].Role, role.AclRole);
                            }
                            catch (Exception ex)
                            {
                                onDomainDialog(ex.Message, Common.DomainDialog.MessageType.warning);
                            }
                        }
                        else if (role.Id == guid && !role.IsSet && (bool)userRow["IsSet"])
                                {
                                    try
                                    {
                                        Manager.Acl.CreateRelation(Manager.Acl.Users[iddd].Role, role.AclRole);
                                    }
                                    catch (Exception ex)
                                    {
                                        onDomainDialog(ex.Message, Common.DomainDialog.MessageType.warning);
                                    }
                                }
                    }                
                }
            #endregion

            #region Przypisanie użytkowników do roli podczas dodawania rekordu
            // For a role that was just added, only checked users are handled, and relations are
            // only created here, never removed.
            if (dtPrzypisz != null)
                foreach (DataRow userRow in dtPrzypisz.Rows)
                {
                    Guid iddd = (Guid)userRow["usr_ID"];
                    ExtendedAclRolesCollection exRole = ExtendedAclRolesCollection.getExtendedRoles(Manager.Acl.Users[iddd].Role);
                    foreach (ExtendedAclRole role in exRole)
                    {
                        // guid already holds the new role's id, so an entry matches only if it is
                        // this role in the user's expanded list.
                        if (role.Id == guid && (bool)userRow["IsSet"])
                        {
                            try
                            {
                                Manager.Acl.CreateRelation(Manager.Acl.Users[iddd].Role, role.AclRole);
                            }
                            catch (Exception ex)
                            {
                                onDomainDialog(ex.Message, Common.DomainDialog.MessageType.warning);
                            }
                        }
                    }
                }
            #endregion
            return true;
        }

        /// <summary>
        /// Applies the roles list in two passes: first it removes every unset relation, then it
        /// creates every set one. Errors from single calls are ignored so that one failure does not
        /// stop the rest, and one event is logged afterwards.
        /// </summary>
        private void ZapiszRole()
        {
            
            foreach (ExtendedAclRole role in roles)
            {
                if (!role.IsSet)
                {
                    try
                    {
                        Manager.Acl.RemoveRelation(AktualnaRola, role.AclRole);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            foreach (ExtendedAclRole role in roles)
            {
                if (role.IsSet)
                {
                    try
                    {
                        Manager.Acl.CreateRelation(AktualnaRola, role.AclRole);
                    }
                    catch (Exception)
                    {
                    }
                    
                }
            }
            EventLog.Instance.LogEvent("Zmieniono uprawnienia dla '" + AktualnaRola.Name + "'", EventDomain.Administracja, EventType.Normal);
        }

        public void Usun()
        {
       
            // Listeners are notified while the role still exists in the ACL; the removal happens
            // after all handlers return.
            if (DomainObjectRemoved != null)
                DomainObjectRemoved(this, new EventArgs());
            Manager.Acl.RemoveRole(Manager.Acl.Roles[Guid]);
        }

        /// <summary>
        /// Static, so these events are shared by every Rola; handlers receive the affected instance
        /// as sender.
        /// </summary>
        public static event EventHandler DomainObjectAdded;

        public static event EventHandler DomainObjectChanged;

        public static event EventHandler DomainObjectRemoved;
    }
}
