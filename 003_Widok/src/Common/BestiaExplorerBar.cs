using System.IO;
using System.Windows.Forms;
using Janus.Windows.ExplorerBar;

namespace Widok.Common
{
	/// <summary>
	/// Panel grup ekranów programu; wygląd bierze z pliku układu obok programu, gdy taki jest.
	/// </summary>
	public class BestiaExplorerBar : ExplorerBar
	{
		private string _defaultLayoutSettingsFile;

		/// <summary>
		/// Plik (w katalogu programu) z XML-em układu, wczytywany przy tworzeniu kontrolki.
		/// </summary>
		public string DefaultLayoutSettingsFile
		{
			get { return _defaultLayoutSettingsFile; }
			set { _defaultLayoutSettingsFile = value; }
		}

		public void GroupHide(string key)
		{
			ExplorerBarGroup group = Groups[key];
			if (group != null)
				group.Visible = false;
		}

		public void GroupShow(string key)
		{
			ExplorerBarGroup group = Groups[key];
			if (group != null)
				group.Visible = true;
		}

		/// <summary>
		/// Ukrywa grupę o podanym numerze (od zera).
		/// </summary>
		public void GroupHide(int index)
		{
			if (index >= 0 && index < Groups.Count)
				Groups[index].Visible = false;
		}

		public void GroupShow(int index)
		{
			if (index >= 0 && index < Groups.Count)
				Groups[index].Visible = true;
		}

		protected override void OnHandleCreated(System.EventArgs e)
		{
			base.OnHandleCreated(e);
			if (string.IsNullOrEmpty(_defaultLayoutSettingsFile))
				return;
			string sciezka = Path.Combine(Application.StartupPath, _defaultLayoutSettingsFile);
			if (!File.Exists(sciezka))
				return;
			ExplorerBarLayout uklad = new ExplorerBarLayout();
			uklad.LayoutString = File.ReadAllText(sciezka);
			LoadLayout(uklad);
		}
	}
}
