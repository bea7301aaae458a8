// Replaces Velletec.Library.UserAccess.AclElements: users, roles, domains and verbs of the access-control lists.
using System;
using System.Collections.Generic;
using System.Data;
using Velletec.Library.UserAccess.Collections;

namespace Velletec.Library.UserAccess.AclElements
{
	public abstract class AclDbElement
	{
		internal AclDbElement(AclManager manager, DataRow row, Guid id, string name)
		{
			Manager = manager;
			Row = row;
			Id = id;
			Name = name;
		}

		internal AclManager Manager { get; private set; }

		public Guid Id { get; private set; }

		public string Name { get; internal set; }

		public DataRow Row { get; internal set; }

		public override string ToString()
		{
			return Name;
		}
	}

	public class AclDomain : AclDbElement
	{
		internal AclDomain(AclManager manager, DataRow row)
			: base(manager, row, (Guid)row["dom_ID"], (string)row["dom_Name"])
		{
			Verbs = new AclVerbsCollection();
		}

		public AclVerbsCollection Verbs { get; private set; }
	}

	public class AclVerb : AclDbElement
	{
		internal AclVerb(AclManager manager, DataRow row, AclDomain domain)
			: base(manager, row, row == null ? Guid.Empty : (Guid)row["vrb_ID"], row == null ? string.Empty : (string)row["vrb_Name"])
		{
			Domain = domain;
		}

		public AclDomain Domain { get; private set; }
	}

	/// <summary>
	/// A role, or the own role of a user (the role whose id is the user's id, level 1). A role takes
	/// the rights of its parent roles (AppRoleTree2) where it sets none itself.
	/// </summary>
	public class AclRole : AclDbElement
	{
		internal AclRole(AclManager manager, DataRow row)
			: base(manager, row, (Guid)row["rol_ID"], (string)row["rol_Name"])
		{
		}

		/// <summary>
		/// Setting it stores the description of the role.
		/// </summary>
		public string Description
		{
			get { return Row["rol_Description"] as string ?? string.Empty; }
			set { Manager.ChangeRoleDescription(this, value); }
		}

		public bool IsSystem
		{
			get { return Row["rol_IsSystem"] != DBNull.Value && Convert.ToBoolean(Row["rol_IsSystem"]); }
		}

		/// <summary>
		/// 0 for a role, 1 for the own role of a user.
		/// </summary>
		public int Level
		{
			get { return IsUserRole() ? 1 : 0; }
		}

		public bool IsUserRole()
		{
			return Manager.Users.Contains(Id);
		}

		public bool HasUsers()
		{
			foreach (AclUser user in Manager.Users)
				if (Manager.IsAncestor(this, user.Role))
					return true;
			return false;
		}

		/// <summary>
		/// The role's own setting of the verb (everywhere): Allow, Deny, or Inherit where it sets none.
		/// </summary>
		public AclPrivilege GetInheritedPrivilege(AclVerb verb)
		{
			return Manager.OwnPrivilege(this, verb, null);
		}

		/// <summary>
		/// The role's own setting of the verb for one object.
		/// </summary>
		public AclPrivilege GetInheritedPrivilege(AclVerb verb, Guid entityId)
		{
			return Manager.OwnPrivilege(this, verb, entityId);
		}

		public void SetInheritedPrivilege(AclVerb verb, AclPrivilege privilege)
		{
			Manager.SetOwnPrivilege(this, verb, privilege, null);
		}

		public void SetInheritedPrivilege(AclVerb verb, AclPrivilege privilege, Guid entityId)
		{
			Manager.SetOwnPrivilege(this, verb, privilege, entityId);
		}
	}

	public class AclUser : AclDbElement
	{
		internal AclUser(AclManager manager, DataRow row)
			: base(manager, row, (Guid)row["usr_ID"], (string)row["usr_Login"])
		{
		}

		public AclRole Role
		{
			get { return Manager.Roles[Id]; }
		}

		public bool IsMemberOfRole(AclRole role)
		{
			return role != null && Manager.IsAncestor(role, Role);
		}

		/// <summary>
		/// Stores the new password (Base64 of its SHA-256), keeps the old one in the history and
		/// clears the demand to change it.
		/// </summary>
		public void ChangePassword(string password)
		{
			Manager.ChangePassword(this, password);
		}
	}
}
