using System.Collections.Generic;
using Velletec.Library.UserAccess.Collections;

namespace DBWrapper.ACL
{
	/// <summary>
	/// The logged user's favourites, kept one per line in the user's profile ("Ulubione");
	/// a separator is "-". Each change is written at once; false when there is no logged user
	/// or no such position.
	/// </summary>
	public class Ulubione
	{
		private const string Nazwa = "Ulubione";

		private static bool Zmien(System.Func<List<string>, bool> zmiana)
		{
			if (Manager.Acl.LoggedUser == null)
				return false;
			AclProfile profil = new AclProfile(Manager.Acl, Manager.Acl.LoggedUser.Id);
			string wartosc = profil[Nazwa];
			List<string> pozycje = new List<string>(string.IsNullOrEmpty(wartosc) ? new string[0] : wartosc.Split('\n'));
			if (!zmiana(pozycje))
				return false;
			profil[Nazwa] = string.Join("\n", pozycje);
			profil.SaveAll();
			return true;
		}

		public bool Up(int pozycja)
		{
			return Zmien(p =>
			{
				if (pozycja < 1 || pozycja >= p.Count)
					return false;
				string s = p[pozycja];
				p[pozycja] = p[pozycja - 1];
				p[pozycja - 1] = s;
				return true;
			});
		}

		public bool RemoveAt(int pozycja)
		{
			return Zmien(p =>
			{
				if (pozycja < 0 || pozycja >= p.Count)
					return false;
				p.RemoveAt(pozycja);
				return true;
			});
		}

		public bool AddSeparator()
		{
			return Zmien(p => { p.Add("-"); return true; });
		}
	}
}
