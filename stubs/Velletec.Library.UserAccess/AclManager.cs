// Replaces Velletec.Library.UserAccess.AclManager: loads the access-control lists, logs users in and keeps roles, relations and rights.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Text;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess.AclElements;
using Velletec.Library.UserAccess.Collections;

namespace Velletec.Library.UserAccess
{
	/// <summary>
	/// Undefined, Unset and Inherit: the role sets nothing; Allow and Grant; Deny and Disallow.
	/// </summary>
	public enum AclPrivilege
	{
		Undefined = 0,
		Unset = 0,
		Inherit = 0,
		Allow = 1,
		Grant = 1,
		Deny = 2,
		Disallow = 2
	}

	public class AclCollectionException : Exception
	{
		public AclCollectionException(string message)
			: base(message)
		{
		}
	}

	public class HaveToChangePasswordException : Exception
	{
		public HaveToChangePasswordException()
			: base("Użytkownik musi zmienić hasło.")
		{
		}
	}

	/// <summary>
	/// Domains (AppAclDomain) with their verbs (AppAclVerb), roles (AppRole) and their tree
	/// (AppRoleTree2, child takes the rights of its parents), users (AppUser, each with its own
	/// role of the same id) and rights (AppAccessControlList: a role, a verb, an object or NULL
	/// for everywhere, acl_Permission 1 allow or 0 deny). A right a role does not set comes from
	/// its parents: any deny wins, else any allow, else none.
	/// </summary>
	public class AclManager
	{
		private readonly AclDomainsCollection _domains = new AclDomainsCollection();
		private readonly AclRolesCollection _roles = new AclRolesCollection();
		private readonly AclUsersCollection _users = new AclUsersCollection();
		private readonly Dictionary<Guid, List<Guid>> _parents = new Dictionary<Guid, List<Guid>>();
		private readonly Dictionary<string, bool> _global = new Dictionary<string, bool>();
		private readonly AclVerb _nullVerb;
		private AclUser _loggedUser;

		/// <summary>
		/// The user last logged in through any manager of the session.
		/// </summary>
		internal static AclUser SessionUser { get; private set; }

		public AclManager()
		{
			_nullVerb = new AclVerb(this, null, null);
			Refresh();
		}

		public AclDomainsCollection Domains
		{
			get { return _domains; }
		}

		public AclRolesCollection Roles
		{
			get { return _roles; }
		}

		public AclUsersCollection Users
		{
			get { return _users; }
		}

		public AclUser LoggedUser
		{
			get { return _loggedUser; }
		}

		/// <summary>
		/// A verb no one holds.
		/// </summary>
		public AclVerb NullVerb
		{
			get { return _nullVerb; }
		}

		/// <summary>
		/// Reads the lists again from the database.
		/// </summary>
		public void Refresh()
		{
			_domains.Clear();
			_roles.Clear();
			_users.Clear();
			_parents.Clear();
			_global.Clear();

			Dictionary<Guid, AclDomain> domains = new Dictionary<Guid, AclDomain>();
			foreach (DataRow row in Db.Table("SELECT * FROM AppAclDomain ORDER BY dom_Name").Rows)
			{
				AclDomain domain = new AclDomain(this, row);
				domains[domain.Id] = domain;
				_domains.Add(domain);
			}
			foreach (DataRow row in Db.Table("SELECT * FROM AppAclVerb ORDER BY vrb_Name").Rows)
			{
				AclDomain domain;
				if (domains.TryGetValue((Guid)row["vrb_Dom_ID"], out domain))
					domain.Verbs.Add(new AclVerb(this, row, domain));
			}
			foreach (DataRow row in Db.Table("SELECT * FROM AppRole ORDER BY rol_Name").Rows)
				_roles.Add(new AclRole(this, row));
			foreach (DataRow row in Db.Table("SELECT * FROM AppUser ORDER BY usr_Login").Rows)
			{
				AclUser user = new AclUser(this, row);
				_users.Add(user);
				if (!_roles.Contains(user.Id))
				{
					Db.Execute("INSERT INTO AppRole (rol_ID, rol_Name, rol_Description, rol_IsSystem) VALUES (@id, @name, @description, 0)",
						"@id", user.Id, "@name", user.Name, "@description", row["usr_Description"]);
					_roles.Add(new AclRole(this, Db.Table("SELECT * FROM AppRole WHERE rol_ID = @id", "@id", user.Id).Rows[0]));
				}
			}
			foreach (DataRow row in Db.Table("SELECT rotr_Child_rol_ID, rotr_Parent_rol_ID FROM AppRoleTree2").Rows)
				Parents((Guid)row["rotr_Child_rol_ID"]).Add((Guid)row["rotr_Parent_rol_ID"]);
			foreach (DataRow row in Db.Table("SELECT acl_rol_ID, acl_vrb_ID, acl_Permission FROM AppAccessControlList WHERE acl_EntityID IS NULL AND acl_Permission IS NOT NULL").Rows)
				_global[Key((Guid)row["acl_rol_ID"], (Guid)row["acl_vrb_ID"])] = Convert.ToBoolean(row["acl_Permission"]);

			if (_loggedUser != null)
				_loggedUser = _users.Contains(_loggedUser.Id) ? _users[_loggedUser.Id] : null;
		}

		#region Logging in

		public static string HashPassword(string password)
		{
			using (SHA256 sha = SHA256.Create())
				return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? string.Empty)));
		}

		/// <summary>
		/// True when the login exists, is not blocked and the password matches; the user is then
		/// the logged one. Throws HaveToChangePasswordException (the user logged in) when the user
		/// must change the password first. A failed try is counted by the caller (the login form).
		/// </summary>
		public bool LoginUser(string login, string password)
		{
			DataTable table = Db.Table("SELECT * FROM AppUser WHERE usr_Login = @login", "@login", login);
			if (table.Rows.Count != 1)
				return false;
			DataRow row = table.Rows[0];
			Guid id = (Guid)row["usr_ID"];
			if (Flag(row, "usr_Blocked") || Flag(row, "usr_IsBlocked"))
				return false;
			if (!string.Equals(row["usr_Password"] as string, HashPassword(password), StringComparison.Ordinal))
				return false;
			Db.Execute("UPDATE AppUser SET usr_DateOfPrevSuccessfulLogin = usr_DateOfLastSuccessfulLogin, usr_DateOfLastSuccessfulLogin = @now, usr_NumberOfFailedLoginAttempts = 0 WHERE usr_ID = @id",
				"@now", DateTime.Now, "@id", id);
			if (!_users.Contains(id))
				Refresh();
			_loggedUser = _users[id];
			SessionUser = _loggedUser;
			if (Flag(row, "usr_EnforceChangingPassword"))
				throw new HaveToChangePasswordException();
			return true;
		}

		internal void ChangePassword(AclUser user, string password)
		{
			string hash = HashPassword(password);
			DateTime now = DateTime.Now;
			Db.Execute("UPDATE AppUser SET usr_Password = @password, usr_PasswordChangedDate = @now, usr_EnforceChangingPassword = 0 WHERE usr_ID = @id",
				"@password", hash, "@now", now, "@id", user.Id);
			Db.Execute("INSERT INTO AppPasswordHistory (ph_ID, ph_usr_ID, ph_Password, ph_Date) VALUES (@id, @user, @password, @now)",
				"@id", Guid.NewGuid(), "@user", user.Id, "@password", hash, "@now", now);
			user.Row = Db.Table("SELECT * FROM AppUser WHERE usr_ID = @id", "@id", user.Id).Rows[0];
		}

		private static bool Flag(DataRow row, string column)
		{
			return row.Table.Columns.Contains(column) && row[column] != DBNull.Value && Convert.ToBoolean(row[column]);
		}

		#endregion

		#region Roles

		public AclRole CreateRole(string name, string description)
		{
			Guid id = Guid.NewGuid();
			Db.Execute("INSERT INTO AppRole (rol_ID, rol_Name, rol_Description, rol_IsSystem) VALUES (@id, @name, @description, 0)",
				"@id", id, "@name", name, "@description", description);
			AclRole role = new AclRole(this, Db.Table("SELECT * FROM AppRole WHERE rol_ID = @id", "@id", id).Rows[0]);
			_roles.Add(role);
			return role;
		}

		public void ChangeRoleName(AclRole role, string name)
		{
			Db.Execute("UPDATE AppRole SET rol_Name = @name WHERE rol_ID = @id", "@name", name, "@id", role.Id);
			role.Name = name;
			role.Row["rol_Name"] = name;
		}

		internal void ChangeRoleDescription(AclRole role, string description)
		{
			Db.Execute("UPDATE AppRole SET rol_Description = @description WHERE rol_ID = @id", "@description", (object)description ?? DBNull.Value, "@id", role.Id);
			role.Row["rol_Description"] = (object)description ?? DBNull.Value;
		}

		public void RemoveRole(AclRole role)
		{
			Db.Execute("DELETE FROM AppAccessControlList WHERE acl_rol_ID = @id", "@id", role.Id);
			Db.Execute("DELETE FROM AppRoleTree2 WHERE rotr_Child_rol_ID = @id OR rotr_Parent_rol_ID = @id", "@id", role.Id);
			Db.Execute("DELETE FROM AppRole WHERE rol_ID = @id", "@id", role.Id);
			_roles.Remove(role);
			_parents.Remove(role.Id);
			foreach (List<Guid> parents in _parents.Values)
				parents.Remove(role.Id);
		}

		/// <summary>
		/// The child role (a user's own role for a membership) takes the rights of the parent.
		/// </summary>
		public void CreateRelation(AclRole child, AclRole parent)
		{
			if (IsAncestor(child, parent))
				throw new InvalidOperationException("Rola '" + parent.Name + "' dziedziczy już z roli '" + child.Name + "'.");
			if (Parents(child.Id).Contains(parent.Id))
				return;
			Db.Execute("INSERT INTO AppRoleTree2 (rotr_ID, rotr_Child_rol_ID, rotr_Parent_rol_ID, rotr_IsHidden) VALUES (@id, @child, @parent, 0)",
				"@id", Guid.NewGuid(), "@child", child.Id, "@parent", parent.Id);
			Parents(child.Id).Add(parent.Id);
		}

		public void RemoveRelation(AclRole child, AclRole parent)
		{
			Db.Execute("DELETE FROM AppRoleTree2 WHERE rotr_Child_rol_ID = @child AND rotr_Parent_rol_ID = @parent",
				"@child", child.Id, "@parent", parent.Id);
			Parents(child.Id).Remove(parent.Id);
		}

		/// <summary>
		/// The child takes the parent's rights directly.
		/// </summary>
		public bool HasRelation(AclRole child, AclRole parent)
		{
			return Parents(child.Id).Contains(parent.Id);
		}

		/// <summary>
		/// The role is the other one or one it takes rights from.
		/// </summary>
		internal bool IsAncestor(AclRole ancestor, AclRole role)
		{
			if (ancestor == null || role == null)
				return false;
			HashSet<Guid> seen = new HashSet<Guid>();
			Queue<Guid> queue = new Queue<Guid>();
			queue.Enqueue(role.Id);
			while (queue.Count > 0)
			{
				Guid id = queue.Dequeue();
				if (id == ancestor.Id)
					return true;
				if (seen.Add(id))
					foreach (Guid parent in Parents(id))
						queue.Enqueue(parent);
			}
			return false;
		}

		private List<Guid> Parents(Guid role)
		{
			List<Guid> parents;
			if (!_parents.TryGetValue(role, out parents))
				_parents[role] = parents = new List<Guid>();
			return parents;
		}

		#endregion

		#region Rights

		/// <summary>
		/// The role holds the verb everywhere, by its own right or its parents'.
		/// </summary>
		public bool HasAccess(AclRole role, AclVerb verb)
		{
			if (role == null || verb == null || verb == _nullVerb)
				return false;
			return Effective(role.Id, verb, null, new HashSet<Guid>()) == AclPrivilege.Allow;
		}

		/// <summary>
		/// The role holds the verb on the object: a setting for the object first, then the setting
		/// everywhere, of the role and then of its parents.
		/// </summary>
		public bool HasAccess(AclRole role, AclVerb verb, Guid entityId)
		{
			if (role == null || verb == null || verb == _nullVerb)
				return false;
			return Effective(role.Id, verb, entityId, new HashSet<Guid>()) == AclPrivilege.Allow;
		}

		/// <summary>
		/// What the role takes from its parents for the verb (on the object, or everywhere): Allow or Deny.
		/// </summary>
		public AclPrivilege GetInheritedPrivilege(AclRole role, AclVerb verb, Guid? entityId)
		{
			HashSet<Guid> seen = new HashSet<Guid>();
			seen.Add(role.Id);
			AclPrivilege result = FromParents(role.Id, verb, entityId, seen);
			return result == AclPrivilege.Allow ? AclPrivilege.Allow : AclPrivilege.Deny;
		}

		private AclPrivilege Effective(Guid role, AclVerb verb, Guid? entityId, HashSet<Guid> seen)
		{
			AclPrivilege own = Own(role, verb, entityId);
			if (own == AclPrivilege.Inherit && entityId != null)
				own = Own(role, verb, null);
			if (own != AclPrivilege.Inherit)
				return own;
			if (!seen.Add(role))
				return AclPrivilege.Inherit;
			return FromParents(role, verb, entityId, seen);
		}

		private AclPrivilege FromParents(Guid role, AclVerb verb, Guid? entityId, HashSet<Guid> seen)
		{
			bool allow = false;
			foreach (Guid parent in Parents(role))
			{
				AclPrivilege p = Effective(parent, verb, entityId, new HashSet<Guid>(seen));
				if (p == AclPrivilege.Deny)
					return AclPrivilege.Deny;
				if (p == AclPrivilege.Allow)
					allow = true;
			}
			return allow ? AclPrivilege.Allow : AclPrivilege.Inherit;
		}

		internal AclPrivilege OwnPrivilege(AclRole role, AclVerb verb, Guid? entityId)
		{
			return Own(role.Id, verb, entityId);
		}

		private AclPrivilege Own(Guid role, AclVerb verb, Guid? entityId)
		{
			if (entityId == null)
			{
				bool allowed;
				if (!_global.TryGetValue(Key(role, verb.Id), out allowed))
					return AclPrivilege.Inherit;
				return allowed ? AclPrivilege.Allow : AclPrivilege.Deny;
			}
			object value = Db.Scalar("SELECT acl_Permission FROM AppAccessControlList WHERE acl_rol_ID = @role AND acl_vrb_ID = @verb AND acl_EntityID = @entity",
				"@role", role, "@verb", verb.Id, "@entity", entityId.Value);
			if (value == null || value == DBNull.Value)
				return AclPrivilege.Inherit;
			return Convert.ToBoolean(value) ? AclPrivilege.Allow : AclPrivilege.Deny;
		}

		internal void SetOwnPrivilege(AclRole role, AclVerb verb, AclPrivilege privilege, Guid? entityId)
		{
			object entity = entityId.HasValue ? (object)entityId.Value : DBNull.Value;
			Db.Execute("DELETE FROM AppAccessControlList WHERE acl_rol_ID = @role AND acl_vrb_ID = @verb AND " + (entityId.HasValue ? "acl_EntityID = @entity" : "acl_EntityID IS NULL"),
				"@role", role.Id, "@verb", verb.Id, "@entity", entity);
			if (privilege != AclPrivilege.Inherit)
				Db.Execute("INSERT INTO AppAccessControlList (acl_ID, acl_EntityID, acl_rol_ID, acl_vrb_ID, acl_Permission, acl_IsPrivate) VALUES (@id, @entity, @role, @verb, @permission, 0)",
					"@id", Guid.NewGuid(), "@entity", entity, "@role", role.Id, "@verb", verb.Id, "@permission", privilege == AclPrivilege.Allow);
			if (!entityId.HasValue)
			{
				if (privilege == AclPrivilege.Inherit)
					_global.Remove(Key(role.Id, verb.Id));
				else
					_global[Key(role.Id, verb.Id)] = privilege == AclPrivilege.Allow;
			}
		}

		private static string Key(Guid role, Guid verb)
		{
			return role.ToString("N") + verb.ToString("N");
		}

		#endregion
	}

	/// <summary>
	/// Commands on the program's shared connection, inside its ambient transaction.
	/// </summary>
	internal static class Db
	{
		private static SqlCommand Command(string sql, object[] parameters)
		{
			SqlCommand cmd = new SqlCommand(sql, AbstractMSSQLWrapper.Connection, AbstractMSSQLWrapper._transaction);
			for (int i = 0; i + 1 < parameters.Length; i += 2)
				cmd.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
			return cmd;
		}

		public static DataTable Table(string sql, params object[] parameters)
		{
			DataTable table = new DataTable();
			using (SqlDataAdapter adapter = new SqlDataAdapter(Command(sql, parameters)))
				adapter.Fill(table);
			return table;
		}

		public static int Execute(string sql, params object[] parameters)
		{
			return Command(sql, parameters).ExecuteNonQuery();
		}

		public static object Scalar(string sql, params object[] parameters)
		{
			return Command(sql, parameters).ExecuteScalar();
		}
	}
}
