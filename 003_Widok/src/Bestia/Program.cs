using System;
using System.Windows.Forms;
using PelveVia.Ui;
using Widok;
using Widok.Common;

namespace Bestia
{
	/// <summary>
	/// Start programu: ustawienia bazy, logowanie (baza, licencja, aktualizacja), okno główne.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

			bool otwarta;
			try
			{
				Config.dbSettings.LoadSettings();
				otwarta = Config.dbSettings.Open();
			}
			catch (Exception)
			{
				otwarta = false;
			}
			if (!otwarta)
			{
				using (DBSettingsForm okno = new DBSettingsForm(Config.dbSettings))
				{
					okno.ShowInfoAboutClosingApplication = false;
					okno.AddEmptyDatabase = true;
					okno.AddDatabese += new AddDatabeseEventHandler(ApplicationInitializer.DodajBaze);
					if (okno.ShowDialog() != DialogResult.OK)
						return;
				}
			}

			using (LoginForm loginForm = new LoginForm())
			{
				if (loginForm.ShowDialog() != DialogResult.OK)
					return;
			}
			MainForm oknoGlowne = new MainForm();
			oknoGlowne.Shown += delegate { OdbierzZSerwisuDystrybucyjnego(); };
			Application.Run(oknoGlowne);
		}

		/// <summary>
		/// Przy uruchomieniu programu, gdy okno główne się pokaże, w edycji z odbiorem z serwisu dystrybucyjnego: jego
		/// słowniki i paczki wykonawcy (KomunikacjaSD.Odbierz przetwarza je od razu, błąd zapisuje w dzienniku zdarzeń).
		/// </summary>
		public static void OdbierzZSerwisuDystrybucyjnego()
		{
			string komunikat;
			if (Model.Common.Licencja.Instance.IntegracjaZSerweremDystrubucyjnymOdbior)
				Model.Komunikacja.KomunikacjaSD.Instance.Odbierz(out komunikat);
		}

		/// <summary>
		/// Nieobsłużony błąd w oknach programu: okno błędu PelveVia zamiast zamknięcia programu.
		/// </summary>
		private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			PelveVia.ErrorHandling.ErrorMessageBox.Show(e.Exception);
		}
	}
}
