/*
 * Tests of a password change under the password policy and of an attachment lock held by one user.
 * Users are inserted straight into AppUser with a hashed password, the ACL cache is refreshed, and
 * the users then log in through Manager. The lock test switches between that user and sysadmin to
 * show that only the owner's removal takes effect.
 */
using System;
using System.Data.SqlClient;
using Model.Administracja;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using Xunit;
using Manager = global::DBWrapper.ACL.Manager;

namespace Bestia.Tests.Model.Administracja
{
	/// <summary>
	/// The logged user's password change by the password policy (Haslo) and the lock a user holds
	/// on a planning document's attachment while its screen is open (ListaBlokadDokumentowPl).
	/// </summary>
	[Collection("Database")]
	public class HasloTests
	{
		public HasloTests()
		{
			BazaModelu.Ustaw();
		}

		private static void Wykonaj(string sql, params object[] parametry)
		{
			SqlCommand cmd = new SqlCommand(sql, AbstractMSSQLWrapper.Connection);
			// Arguments alternate name, value, name, value; an odd count would index past the end
			// of the array.
			for (int i = 0; i < parametry.Length; i += 2)
				cmd.Parameters.AddWithValue((string)parametry[i], parametry[i + 1]);
			cmd.ExecuteNonQuery();
		}

		private static string NowyUzytkownik(string haslo)
		{
			// A random short login keeps the users of different tests apart in the shared
			// database.
			string login = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
			Wykonaj(@"INSERT INTO AppUser (usr_ID, usr_Login, usr_Password, usr_Blocked, usr_IsBlocked, usr_EnforceChangingPassword, usr_NumberOfFailedLoginAttempts)
				VALUES (NEWID(), @login, @haslo, 0, 0, 0, 0)", "@login", login, "@haslo", AclManager.HashPassword(haslo));
			// The ACL cache is reloaded so that LoginUser sees the row just inserted.
			Manager.Acl.Refresh();
			return login;
		}

		[Fact]
		public void Zmiana_hasla_odrzuca_zbyt_krotkie_i_zle_stare_a_nowym_haslem_mozna_sie_zalogowac()
		{
			string login = NowyUzytkownik("Stare1Haslo");
			// The policy row of type 0 is switched on with a minimum length of 10. The finally
			// block switches it off again even if an assertion fails, so later tests are not held
			// to it.
			Wykonaj("UPDATE ad_PolitykaHasel SET ph_Wymuszaj = 1, ph_CzyGrupaZlozonosci = 1, ph_MinDlugosc = 10, ph_Zlozonosc = 7 WHERE ph_Typ = 0");
			try
			{
				Assert.True(Manager.LoginUser(login, "Stare1Haslo"));
				// "Krot1Ki" is seven characters, below the minimum of 10, so the save is refused
				// and errors are listed.
				Haslo haslo = new Haslo { StareHaslo = "Stare1Haslo", NoweHaslo = "Krot1Ki", PowtorzHaslo = "Krot1Ki" };
				Assert.False(haslo.ZapiszDane());
				Assert.True(haslo.ErrorList.Count > 0);

				haslo.NoweHaslo = haslo.PowtorzHaslo = "Nowe1Haslo2026";
				// A valid new password paired with the wrong old one is still refused; the correct
				// old one then saves.
				haslo.StareHaslo = "Zle1Haslo";
				Assert.False(haslo.ZapiszDane());
				haslo.StareHaslo = "Stare1Haslo";
				Assert.True(haslo.ZapiszDane());
			}
			finally
			{
				Wykonaj("UPDATE ad_PolitykaHasel SET ph_Wymuszaj = 0, ph_CzyGrupaZlozonosci = 0, ph_MinDlugosc = 0, ph_Zlozonosc = 0 WHERE ph_Typ = 0");
			}
			// Logging in after the change shows that the stored hash was replaced.
			Assert.False(Manager.LoginUser(login, "Stare1Haslo"));
			Assert.True(Manager.LoginUser(login, "Nowe1Haslo2026"));
		}

		[Fact]
		public void Blokade_zalacznika_widza_inni_do_jej_zdjecia_przez_wlasciciela()
		{
			Guid dokument = Guid.NewGuid(), zalacznik = new Guid("107023AC-0248-4577-95E7-5CC83F75278F");
			string login = NowyUzytkownik("Haslo1Test");
			Assert.True(Manager.LoginUser(login, "Haslo1Test"));
			ListaBlokadDokumentowPl.DodajBlokadeDokZal(null, dokument, zalacznik);

			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			// Sysadmin's removal leaves the other user's lock in place; only the owner's removal
			// two steps later deletes it.
			ListaBlokadDokumentowPl.UsunBlokadeDokumentuZalacznik(dokument, zalacznik);
			Assert.Equal(1, ListaBlokadDokumentowPl.PodajIDBlokdadyDlaDokumentuZalacznika(dokument, zalacznik).Rows.Count);

			Assert.True(Manager.LoginUser(login, "Haslo1Test"));
			ListaBlokadDokumentowPl.UsunBlokadeDokumentuZalacznik(dokument, zalacznik);
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			Assert.Empty(ListaBlokadDokumentowPl.PodajIDBlokdadyDlaDokumentuZalacznika(dokument, zalacznik).Rows);
		}
	}
}
