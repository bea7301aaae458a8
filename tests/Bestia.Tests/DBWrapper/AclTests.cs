/*
 * Checks logging in and rights of the access-control library against a new database that the
 * constructor builds before each test, since xUnit makes a new instance of the class for every
 * test. The constructor points the library's default connection at that database, then in one
 * batch creates the App* tables and seeds one domain with one verb, a role allowed that verb for
 * any entity, and the user jan, who must change his password, linked under that role. The tests
 * then work only through AclManager, and use fresh managers to see what was stored.
 */
using System;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using Velletec.Library.UserAccess.AclElements;
using Xunit;

namespace Bestia.Tests.DBWrapper
{
	/// <summary>
	/// Logging in and rights through the access-control library over the App* tables.
	/// </summary>
	[Collection("Database")]
	public class AclTests
	{
		/// <summary>
		/// Shared by both tests; each test still gets its own database, so reusing these ids does
		/// not clash.
		/// </summary>
		private static readonly Guid Jan = Guid.NewGuid(), Administratorzy = Guid.NewGuid(), Dostep = Guid.NewGuid();

		public AclTests()
		{
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = TestServer.CreateDatabase("dbwrapper_acl_" + Guid.NewGuid().ToString("N"));
			SqlCommand cmd = new SqlCommand(@"CREATE TABLE AppUser (usr_ID uniqueidentifier NOT NULL PRIMARY KEY, usr_Login nvarchar(255), usr_Password nvarchar(255),
					usr_Description nvarchar(255), usr_Blocked bit, usr_IsBlocked bit, usr_EnforceChangingPassword bit, usr_PasswordChangedDate datetime,
					usr_NumberOfFailedLoginAttempts int, usr_DateOfLastUnsuccessfulLogin datetime, usr_DateOfLastSuccessfulLogin datetime, usr_DateOfPrevSuccessfulLogin datetime)
				CREATE TABLE AppRole (rol_ID uniqueidentifier NOT NULL PRIMARY KEY, rol_Name nvarchar(255), rol_Description nvarchar(255), rol_IsSystem bit)
				CREATE TABLE AppRoleTree2 (rotr_ID uniqueidentifier NOT NULL PRIMARY KEY, rotr_Child_rol_ID uniqueidentifier, rotr_Parent_rol_ID uniqueidentifier, rotr_IsHidden bit)
				CREATE TABLE AppAclDomain (dom_ID uniqueidentifier NOT NULL PRIMARY KEY, dom_Name nvarchar(255))
				CREATE TABLE AppAclVerb (vrb_ID uniqueidentifier NOT NULL PRIMARY KEY, vrb_Name nvarchar(255), vrb_Dom_ID uniqueidentifier)
				CREATE TABLE AppAccessControlList (acl_ID uniqueidentifier NOT NULL PRIMARY KEY, acl_EntityID uniqueidentifier, acl_rol_ID uniqueidentifier,
					acl_vrb_ID uniqueidentifier, acl_Permission bit, acl_IsPrivate bit)
				CREATE TABLE AppPasswordHistory (ph_ID uniqueidentifier NOT NULL PRIMARY KEY, ph_usr_ID uniqueidentifier, ph_Password nvarchar(255), ph_Date datetime)
				INSERT INTO AppAclDomain VALUES (@dom, N'Administracja')
				INSERT INTO AppAclVerb VALUES (@dostep, N'Dostęp', @dom)
				INSERT INTO AppRole VALUES (@admins, N'Administratorzy', N'', 0)
				INSERT INTO AppAccessControlList VALUES (NEWID(), NULL, @admins, @dostep, 1, 0)
				INSERT INTO AppUser (usr_ID, usr_Login, usr_Password, usr_Blocked, usr_IsBlocked, usr_EnforceChangingPassword) VALUES (@jan, N'jan', @haslo, 0, 0, 1)
				INSERT INTO AppRoleTree2 VALUES (NEWID(), @jan, @admins, 0)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@dom", Guid.NewGuid());
			cmd.Parameters.AddWithValue("@dostep", Dostep);
			cmd.Parameters.AddWithValue("@admins", Administratorzy);
			cmd.Parameters.AddWithValue("@jan", Jan);
			// The password is stored in the form the library's own HashPassword gives for "stare";
			// usr_EnforceChangingPassword = 1 in the seed row is what makes the correct login
			// below throw.
			cmd.Parameters.AddWithValue("@haslo", AclManager.HashPassword("stare"));
			cmd.ExecuteNonQuery();
		}

		[Fact]
		public void User_must_change_the_password_and_then_logs_in_with_the_new_one_only()
		{
			AclManager acl = new AclManager();
			Assert.False(acl.LoginUser("jan", "zle"));
			// The right old password throws instead of returning true, yet the manager keeps jan
			// as LoggedUser, which the next step relies on.
			Assert.Throws<HaveToChangePasswordException>(() => acl.LoginUser("jan", "stare"));

			acl.LoggedUser.ChangePassword("nowe");

			// Fresh managers read jan from the database again, so these checks see the changed
			// password and not the first manager's state.
			Assert.False(new AclManager().LoginUser("jan", "stare"));
			Assert.True(new AclManager().LoginUser("jan", "nowe"));
		}

		[Fact]
		public void Right_comes_from_the_role_unless_the_user_is_denied_it()
		{
			AclManager acl = new AclManager();
			AclVerb dostep = acl.Domains["Administracja"].Verbs["Dostęp"];
			AclRole jan = acl.Users["jan"].Role;
			Assert.True(acl.HasAccess(jan, dostep));
			Assert.False(acl.HasAccess(jan, acl.NullVerb));

			jan.SetInheritedPrivilege(dostep, AclPrivilege.Deny);

			// A fresh manager reads the deny back from the database.
			AclManager nowy = new AclManager();
			Assert.False(nowy.HasAccess(nowy.Users["jan"].Role, dostep));
			// The earlier manager still reports Allow as what jan inherits from Administratorzy;
			// the deny set on his own role does not change the inherited privilege.
			Assert.Equal(AclPrivilege.Allow, acl.GetInheritedPrivilege(jan, dostep, null));
		}
	}
}
