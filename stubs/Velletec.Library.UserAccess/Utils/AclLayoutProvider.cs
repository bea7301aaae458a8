// Replaces Velletec.Library.UserAccess.Utils.AclLayoutProvider: grid layouts kept for each logged-in user.
using System.IO;
using Janus.Windows.GridEX;
using Velletec.Library.Grid;

namespace Velletec.Library.UserAccess.Utils
{
	/// <summary>
	/// Keeps the layouts of grids in a folder of the logged-in user (by login), under the folder
	/// of the default provider; before anyone logs in, in that folder itself.
	/// </summary>
	public class AclLayoutProvider : DefaultLayoutProvider
	{
		private readonly string _wspolny;

		public AclLayoutProvider()
		{
			_wspolny = Folder;
		}

		public override GridEXLayout LoadLayout(string layoutName)
		{
			UstawFolder();
			return base.LoadLayout(layoutName);
		}

		public override void SaveLayout(string layoutName, GridEXLayout layout)
		{
			UstawFolder();
			base.SaveLayout(layoutName, layout);
		}

		private void UstawFolder()
		{
			var user = AclManager.SessionUser;
			string login = user != null ? user.Name : null;
			if (string.IsNullOrEmpty(login))
			{
				Folder = _wspolny;
				return;
			}
			foreach (char c in Path.GetInvalidFileNameChars())
				login = login.Replace(c, '_');
			Folder = Path.Combine(_wspolny, login);
		}
	}
}
