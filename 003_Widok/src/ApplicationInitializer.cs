using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DBWrapper.Common;
using Model.Common;
using PelveVia.Ui;
using PelveVia.Utils;
using Velletec.Library.DbWrapper;
using Velletec.Utils.ReportTool.DbWrapper;
using Widok.Common;

namespace Widok
{
	/// <summary>
	/// Kroki startu programu przed zalogowaniem i po nim: baza danych (ustawienia, struktura nowej
	/// bazy, aktualizacja), licencja, informacje o jednostce.
	/// </summary>
	public partial class ApplicationInitializer
	{
		private readonly Form _owner;
		private bool _zaktualizowana;

		/// <summary>
		/// Postęp aktualizacji bazy (licznik wykonanych skryptów; poniżej zera: koniec).
		/// </summary>
		public event CounterEventHandler CounterEventHandler;
		public event IntEventHandler ProgressStart;
		public event EventHandler ProgressStop;

		public ApplicationInitializer(Form owner)
		{
			_owner = owner;
		}

		/// <summary>
		/// Łączy z bazą z ustawień programu (Config.dbSettings); gdy ich nie ma, nie otwierają bazy albo
		/// wymuszono wybór, pokazuje okno ustawień bazy. Publikuje połączenie dla warstwy danych i
		/// narzędzia raportowego; pustej bazie zakłada strukturę programu.
		/// </summary>
		/// <returns>false, gdy użytkownik zrezygnował z wyboru bazy.</returns>
		public bool DBInitialize(bool forceChoose)
		{
			DBSettings ustawienia = Config.dbSettings;
			bool otwarta = !forceChoose && OtworzBaze(ustawienia, false);
			while (!otwarta)
			{
				using (DBSettingsForm okno = new DBSettingsForm(ustawienia))
				{
					okno.ShowInfoAboutClosingApplication = false;
					okno.AddEmptyDatabase = true;
					okno.AddDatabese += new AddDatabeseEventHandler(DodajBaze);
					if (okno.ShowDialog(_owner) != DialogResult.OK)
						return false;
				}
				otwarta = OtworzBaze(ustawienia, true);
			}

			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = ustawienia.ConnectionString;
			WrapperFactory.Instance.ConnectionString = ustawienia.ConnectionString;

			DbUpdater updater = new DbUpdater(ustawienia.ConnectionString);
			if (updater.DatabaseEmpty)
			{
				if (MessageBox.Show(_owner, "Wybrana baza danych jest pusta. Czy utworzyć w niej bazę programu?", "Baza danych", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return false;
				Aktualizuj(updater);
			}
			new DBDataBaseInitializer().CheckIfDatabaseIsProper();
			return true;
		}

		/// <summary>
		/// Pozycja „nowa baza” okna ustawień bazy: zakłada na serwerze z okna pustą bazę o nazwie
		/// podanej przez użytkownika; strukturę programu zakłada w niej DBInitialize.
		/// </summary>
		public static void DodajBaze(object sender, AddDatabaseEventArgs e)
		{
			DBSettingsForm okno = (DBSettingsForm)sender;
			string nazwa = PodajNazweBazy(okno);
			if (nazwa.Length == 0)
				return;
			SqlConnectionStringBuilder serwer = new SqlConnectionStringBuilder();
			serwer.DataSource = okno.Server;
			serwer.InitialCatalog = "master";
			serwer.UserID = okno.Login;
			serwer.Password = okno.Password;
			string poprzednie = AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString;
			try
			{
				AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = serwer.ConnectionString;
				new DBDataBaseInitializer().CreateNewDataBase(nazwa);
			}
			catch (Exception ex)
			{
				MessageBox.Show(okno, "Nie udało się utworzyć bazy danych.\n" + ex.Message, "Baza danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			finally
			{
				AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = poprzednie;
			}
			e.NewDataBaseName = nazwa;
			e.DatabaseAddedSuccessfully = true;
		}

		private static string PodajNazweBazy(IWin32Window wlasciciel)
		{
			using (Form okno = new Form())
			using (TextBox nazwa = new TextBox())
			using (Button ok = new Button())
			using (Button anuluj = new Button())
			{
				okno.Text = "Nowa baza danych";
				okno.FormBorderStyle = FormBorderStyle.FixedDialog;
				okno.StartPosition = FormStartPosition.CenterParent;
				okno.MinimizeBox = okno.MaximizeBox = false;
				okno.ClientSize = new Size(300, 70);
				nazwa.Name = "nazwa";
				nazwa.SetBounds(10, 10, 280, 20);
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				ok.SetBounds(130, 40, 75, 23);
				anuluj.Text = "Anuluj";
				anuluj.DialogResult = DialogResult.Cancel;
				anuluj.SetBounds(215, 40, 75, 23);
				okno.Controls.AddRange(new Control[] { nazwa, ok, anuluj });
				okno.AcceptButton = ok;
				okno.CancelButton = anuluj;
				if (okno.ShowDialog(wlasciciel) != DialogResult.OK)
					return "";
				return nazwa.Text.Trim();
			}
		}

		private bool OtworzBaze(DBSettings ustawienia, bool pokazBlad)
		{
			try
			{
				return ustawienia.Open();
			}
			catch (Exception ex)
			{
				if (pokazBlad)
					MessageBox.Show(_owner, "Nie udało się połączyć z bazą danych.\n" + ex.Message, "Baza danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		public string GetDatabaseName()
		{
			return Config.dbSettings.Server + " / " + Config.dbSettings.Database;
		}

		/// <summary>
		/// Sprawdza licencję jednostki zapisaną w bazie; bez ważnej licencji prosi o klucz licencyjny.
		/// </summary>
		/// <returns>true tylko przy ważnej licencji.</returns>
		public bool LicencjaInitialize()
		{
			if (Licencja.Instance.SprawdzLicencje())
				return true;
			string klucz = PodajKluczLicencyjny();
			if (klucz == null)
				return false;
			if (Licencja.Instance.WprowadzLicencje(klucz) && Licencja.Instance.SprawdzLicencje())
				return true;
			MessageBox.Show(_owner, "Podany klucz licencyjny jest nieprawidłowy.", "Licencja", MessageBoxButtons.OK, MessageBoxIcon.Error);
			return false;
		}

		private string PodajKluczLicencyjny()
		{
			using (Form okno = new Form())
			{
				Label opis = new Label();
				TextBox klucz = new TextBox();
				BestiaUIButton ok = new BestiaUIButton();
				BestiaUIButton anuluj = new BestiaUIButton();
				opis.Location = new Point(12, 12);
				opis.Size = new Size(400, 32);
				opis.Text = "Baza danych nie zawiera ważnej licencji programu. Wprowadź klucz licencyjny jednostki:";
				klucz.Location = new Point(12, 48);
				klucz.Size = new Size(400, 20);
				ok.Location = new Point(256, 80);
				ok.Size = new Size(75, 23);
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				anuluj.Location = new Point(337, 80);
				anuluj.Size = new Size(75, 23);
				anuluj.Text = "Anuluj";
				anuluj.DialogResult = DialogResult.Cancel;
				okno.Controls.AddRange(new Control[] { opis, klucz, ok, anuluj });
				okno.AcceptButton = ok;
				okno.CancelButton = anuluj;
				okno.ClientSize = new Size(424, 114);
				okno.FormBorderStyle = FormBorderStyle.FixedDialog;
				okno.MaximizeBox = false;
				okno.MinimizeBox = false;
				okno.ShowInTaskbar = false;
				okno.StartPosition = FormStartPosition.CenterParent;
				okno.Text = "Licencja";
				if (okno.ShowDialog(_owner) != DialogResult.OK || klucz.Text.Trim().Length == 0)
					return null;
				return klucz.Text.Trim();
			}
		}

		/// <summary>
		/// Baza ma strukturę programu bez tabel uprawnień (jest tuż po założeniu).
		/// </summary>
		public bool IsDatabaseIsAfterInitialization()
		{
			return new DBDataBaseInitializer().CheckIfDatabaseIsAfterInitialization();
		}

		/// <summary>
		/// Wykonuje skrypty bazy nowsze od jej wersji.
		/// </summary>
		/// <param name="pytaj">Czy pytać użytkownika przed aktualizacją.</param>
		public void UpdateDatabase(bool pytaj)
		{
			DbUpdater updater = new DbUpdater(AbstractMSSQLWrapper.ConnectionString);
			if (updater.IsDbVersionCurrent() >= 0)
				return;
			if (pytaj && MessageBox.Show(_owner, string.Format("Wersja bazy danych ({0}) jest starsza niż wersja programu ({1}). Czy zaktualizować bazę danych?", updater.CurrentDbVersion, DbUpdater.SoftwareDBVersion), "Aktualizacja bazy danych", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			Aktualizuj(updater);
		}

		private void Aktualizuj(DbUpdater updater)
		{
			updater.ProgressStart += delegate(object sender, int max, string tekst)
			{
				if (ProgressStart != null)
					ProgressStart(this, max, tekst);
			};
			updater.Counter += delegate(object sender, CounterEventArgs e)
			{
				if (CounterEventHandler != null)
					CounterEventHandler(this, e);
			};
			updater.ProgressStop += delegate(object sender, EventArgs e)
			{
				if (ProgressStop != null)
					ProgressStop(this, e);
			};
			updater.UpdateDatabase();
			_zaktualizowana = true;
		}

		/// <summary>
		/// Po udanej aktualizacji: baza nie czeka już na zgłoszone w niej aplikacje.
		/// </summary>
		public void SetDataBaseOK()
		{
			if (_zaktualizowana)
				new DBWrapper.Administracja.DBDatabaseUpdate().UsunInformacjeOZalogowanychAplikacjach();
		}

		/// <summary>
		/// Serwer wymiany plików aktualizacji (usługa zewnętrzna): w tej wersji programu go nie ma.
		/// </summary>
		public void SetUpLocalLiveUpdate()
		{
		}

		/// <summary>
		/// Serwer wymiany plików aktualizacji (usługa zewnętrzna): w tej wersji programu go nie ma.
		/// </summary>
		public void SetUpLocalAndRemoteLiveUpdate()
		{
		}

		/// <summary>
		/// Informuje, gdy wersja bazy danych nie zgadza się z wersją programu.
		/// </summary>
		/// <param name="mozeAktualizowac">Czy użytkownik ma prawo aktualizować bazę.</param>
		public void CheckIfDataBaseIsCurrent(bool mozeAktualizowac)
		{
			DbUpdater updater = new DbUpdater(AbstractMSSQLWrapper.ConnectionString);
			int porownanie = updater.IsDbVersionCurrent();
			if (porownanie < 0)
				MessageBox.Show(_owner, mozeAktualizowac
					? "Baza danych nie została zaktualizowana do wersji programu."
					: "Wersja bazy danych jest starsza niż wersja programu. Skontaktuj się z administratorem.", "Wersja bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			else if (porownanie > 0)
				MessageBox.Show(_owner, "Wersja bazy danych jest nowsza niż wersja programu. Zaktualizuj program.", "Wersja bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Wczytuje dane jednostki z licencji (nazwę, klucz, typ).
		/// </summary>
		public void PelneInformacjeOJednostce()
		{
			Licencja.Instance.PobierzSkroconeInfoOJednostce();
			UstawFabrykePodsystemu();
		}

		/// <summary>
		/// Fabryka podsystemu według typu jednostki z licencji (ApplicationInitializer.Podsystem.cs).
		/// </summary>
		static partial void UstawFabrykePodsystemu();
	}
}
