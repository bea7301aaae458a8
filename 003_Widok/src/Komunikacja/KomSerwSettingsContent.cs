/*
 * Builds a scrollable form bound field by field to a KomSerwSettings object, in groups:
 * communication server and proxy, TREZOR, distribution service, REGON, TransGUS, service state,
 * and distribution of settings. Most groups bind their controls' Enabled to a flag property of the
 * settings. The distribution-service actions instead follow the user's Dystrybucja right, checked
 * once in the constructor. Layout uses one running vertical offset, _y, which Grupa, Pole, Wybor
 * and Przycisk advance, so controls appear in call order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Model.Komunikacja;
using PelveVia.Ui;
using Widok.Common;
using KomunikacjaModelu = Model.Komunikacja.Komunikacja;

namespace Widok.Komunikacja
{
	/// <summary>
	/// Ustawienia komunikacji (KomSerwSettings, wiersz kom_Konfiguracja): serwer komunikacyjny i proxy, TREZOR,
	/// serwis dystrybucyjny (z okresem dostępnym do otwarcia i stanem jego usługi), REGON i TransGUS, każda grupa edytowalna
	/// według swojego prawa; testy połączeń; stan usługi; wysłanie wybranych grup ustawień do jednostek zaznaczonych w panelu kontekstu.
	/// </summary>
	public class KomSerwSettingsContent : BestiaDetailedContentUI
	{
		private readonly KomSerwSettings _ustawienia;
		private readonly Panel _uiPola = new Panel();
		private readonly NumericUpDown _uiRokOtwarcia;
		private readonly ComboBox _uiOkresOtwarcia;
		/// <summary>
		/// Vertical position of the next row in _uiPola, starting at 8 pixels; each helper places
		/// its control at _y and then moves it down.
		/// </summary>
		private int _y = 8;

		public KomSerwSettingsContent(KomSerwSettings ustawienia, AbstractContent parent)
			: base(ustawienia, parent)
		{
			_ustawienia = ustawienia;
			Caption = CaptionOnTab = "Ustawienia komunikacji";
			Size = new Size(640, 600);
			_uiPola.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_uiPola.AutoScroll = true;
			_uiPola.Location = new Point(2, 2);
			// Panel height is 570 minus the height of the base class's uiGroupBox1, e.g. 530 when
			// that box is 40 pixels tall.
			_uiPola.Size = new Size(628, 570 - uiGroupBox1.Height);
			Controls.Add(_uiPola);

			Grupa("Serwer komunikacyjny");
			Pole("Adres serwera", "Url", "SK_Enabled");
			Pole("Adres alternatywny", "AlternatywnyUrl", "SK_Enabled");
			Pole("Rozmiar porcji danych", "ChunkSize", "SK_Enabled");
			Pole("Okres synchronizacji", "OkresSynchronizacji", "SK_Enabled");
			Wybor("Wysyłaj wiadomości od razu", "WysylajOdRazu", "SK_Enabled");
			Wybor("Komunikacja offline", "KomunikacjaOffline", "SK_Enabled");
			Wybor("Serwer proxy", "UseProxy", "SK_Enabled");
			Pole("Adres proxy", "ProxyAdres", "SK_Enabled");
			Pole("Port proxy", "ProxyPort", "SK_Enabled");
			Wybor("Logowanie do proxy", "UseProxyLogin", "SK_Enabled");
			Pole("Login proxy", "ProxyLogin", "SK_Enabled");
			// Pole returns the text box so the caller can mask passwords or set read-only after
			// binding.
			Pole("Hasło proxy", "ProxyPassword", "SK_Enabled").UseSystemPasswordChar = true;
			Wybor("Domyślne poświadczenia", "UseDefaultCredentials", "SK_Enabled");
			Przycisk("Testuj połączenie", TestujPolaczenie);

			Grupa("TREZOR");
			Pole("Adres", "TrezorUrl", "Trezor_Enabled");
			Pole("Identyfikator systemu", "TrezorIdSystemu", "Trezor_Enabled");
			Pole("Login", "TrezorLogin", "Trezor_Enabled");
			Pole("Hasło", "TrezorHaslo", "Trezor_Enabled").UseSystemPasswordChar = true;
			Wybor("Wysyłaj podpis", "TrezorWysylajPodpis", "Trezor_Enabled");
			Przycisk("Testuj TREZOR", delegate { Testuj(_ustawienia.TrezorUrl, KomunikacjaModelu.Instance.KomunikacjaMng.TrezorTest); });

			Grupa("Serwis dystrybucyjny");
			Pole("Adres", "SDUrl", "SD_Enabled");
			Pole("Login", "SDLogin", "SD_Enabled");
			Pole("Hasło", "SDHaslo", "SD_Enabled").UseSystemPasswordChar = true;
			Wybor("Aktywna komunikacja", "SDAktywnaKomunikacja", "SD_Enabled");
			// Evaluated once here. The period controls and the distribution buttons keep this
			// Enabled state regardless of SD_Enabled.
			bool dystrybucja = DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Administracja_UstawieniaKomunikacji.Dystrybucja);
			_uiPola.Controls.Add(new Label { Text = "Okres dostępny do otwarcia", Location = new Point(12, _y + 3), Size = new Size(170, 20) });
			_uiRokOtwarcia = new NumericUpDown { Name = "_uiRokOtwarcia", Location = new Point(190, _y), Size = new Size(70, 20), Minimum = 2000, Maximum = 2100,
				Value = DateTime.Today.Year, Enabled = dystrybucja };
			_uiOkresOtwarcia = new ComboBox { Name = "_uiOkresOtwarcia", Location = new Point(270, _y), Size = new Size(300, 20), DropDownStyle = ComboBoxStyle.DropDownList,
				BindingContext = new BindingContext(), DataSource = _ustawienia.OkresyDataView, DisplayMember = "slo_Nazwa", ValueMember = "slo_ID", Enabled = dystrybucja };
			_uiPola.Controls.AddRange(new Control[] { _uiRokOtwarcia, _uiOkresOtwarcia });
			// Advanced by hand, as in Pole, because these controls are added directly rather than
			// through a helper.
			_y += 26;
			Przycisk("Ustaw okres do otwarcia", UstawOkresDoOtwarcia).Enabled = dystrybucja;
			Przycisk("Włącz usługę", delegate { ZamienStan(true); }).Enabled = dystrybucja;
			Przycisk("Wyłącz usługę", delegate { ZamienStan(false); }).Enabled = dystrybucja;

			Grupa("REGON");
			Pole("Adres", "Regon_EndpointAddress", "Regon_Enabled");
			Pole("Klucz użytkownika", "Regon_UserKey", "Regon_Enabled");
			Pole("Odstęp zapytań", "Regon_RequestInterval", "Regon_Enabled");

			Grupa("TransGUS");
			Pole("Adres", "GusUrl", "Gus_Enabled");
			Pole("Login", "GusLogin", "Gus_Enabled");
			Pole("Hasło", "GusHaslo", "Gus_Enabled").UseSystemPasswordChar = true;
			Przycisk("Testuj TransGUS", delegate { Testuj(_ustawienia.GusUrl, KomunikacjaModelu.Instance.KomunikacjaMng.GusTest); });

			Grupa("Stan usługi");
			// A null flag leaves the field enabled; ReadOnly keeps these state values
			// display-only.
			Pole("Ostatni odbiór", "DataOstOdbioru", null).ReadOnly = true;
			Pole("Ostatnie wysłanie", "DataOstWyslania", null).ReadOnly = true;
			Pole("Dziennik usługi", "LogUslugiKomunikacji", null).ReadOnly = true;

			Grupa("Wysłanie ustawień do jednostek zaznaczonych w panelu kontekstu");
			// These check boxes pass no flag, so they are always enabled; only the Przygotuj
			// wiadomość button depends on the access right.
			Wybor("Serwer komunikacyjny", "Dystrybucja_SerwerKomunikacyjny", null);
			Wybor("TREZOR", "Dystrybucja_Trezor", null);
			Wybor("REGON", "Dystrybucja_ApiREGON", null);
			Wybor("TransGUS", "Dystrybucja_TransGUS", null);
			Przycisk("Przygotuj wiadomość", PrzygotujWiadomosc).Enabled = dystrybucja;
		}

		private void Grupa(string tekst)
		{
			// A heading takes 6 pixels of space before it and 24 after, adding 30 to _y in total.
			_y += 6;
			Label naglowek = new Label { Text = tekst, Location = new Point(4, _y), AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
			_uiPola.Controls.Add(naglowek);
			_y += 24;
		}

		private TextBox Pole(string etykieta, string wlasciwosc, string wlaczone)
		{
			_uiPola.Controls.Add(new Label { Text = etykieta, Location = new Point(12, _y + 3), Size = new Size(170, 20) });
			// The control is named "_ui" plus the property name, e.g. _uiUrl for Url.
			TextBox pole = new TextBox { Name = "_ui" + wlasciwosc, Location = new Point(190, _y), Size = new Size(380, 20) };
			Powiaz(pole, "Text", wlasciwosc, wlaczone);
			// Fields advance _y by 26, check boxes by 24 and buttons by 30. For example, from the
			// start value of 8, the first heading sits at 14 and the first field at 38.
			_y += 26;
			return pole;
		}

		private void Wybor(string etykieta, string wlasciwosc, string wlaczone)
		{
			CheckBox wybor = new CheckBox { Name = "_ui" + wlasciwosc, Text = etykieta, Location = new Point(190, _y), Size = new Size(380, 20) };
			Powiaz(wybor, "Checked", wlasciwosc, wlaczone);
			_y += 24;
		}

		private Button Przycisk(string tekst, EventHandler klik)
		{
			Button przycisk = new Button { Text = tekst, Location = new Point(190, _y), Size = new Size(160, 24) };
			przycisk.Click += klik;
			_uiPola.Controls.Add(przycisk);
			_y += 30;
			return przycisk;
		}

		private void Powiaz(Control kontrolka, string wlasciwoscKontrolki, string wlasciwosc, string wlaczone)
		{
			// Binds the control property to the named settings property. The optional second
			// binding ties Enabled to a flag property, so the model can switch a whole group on or
			// off.
			kontrolka.DataBindings.Add(wlasciwoscKontrolki, _ustawienia, wlasciwosc);
			if (wlaczone != null)
				kontrolka.DataBindings.Add("Enabled", _ustawienia, wlaczone);
			_uiPola.Controls.Add(kontrolka);
		}

		private void TestujPolaczenie(object sender, EventArgs e)
		{
			commitBinding(this);
			Cursor = Cursors.WaitCursor;
			// A null result means the connection failed; any other value is shown as the server
			// time. AdresUrlChanged is set whether or not the test succeeded.
			object czas = KomunikacjaModelu.Instance.KomunikacjaMng.TestujPolaczenie(_ustawienia, false);
			KomunikacjaModelu.Instance.AdresUrlChanged = true;
			Cursor = Cursors.Default;
			if (czas == null)
				MessageBox.Show(this, "Nie można połączyć się z serwerem komunikacyjnym " + _ustawienia.Url + ".", Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			else
				MessageBox.Show(this, "Połączono z serwerem komunikacyjnym.\nCzas serwera: " + czas + ".", Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Signature shared by the TREZOR and TransGUS checks: the test returns success and passes
		/// back its error through blad.
		/// </summary>
		private delegate bool Test(KomSerwSettings ustawienia, out Exception blad);

		private void Testuj(string adres, Test test)
		{
			commitBinding(this);
			Exception blad;
			Cursor = Cursors.WaitCursor;
			bool wynik = test(_ustawienia, out blad);
			Cursor = Cursors.Default;
			if (wynik)
				MessageBox.Show(this, "Połączono z usługą " + adres + ".", Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
			else
				MessageBox.Show(this, "Nie można połączyć się z usługą " + adres + ".\n" + blad.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Okres (rok, kwartał albo miesiąc) dostępny do otwarcia w serwisie dystrybucyjnym (zapisanych ustawień): późniejszego
		/// okresu jednostka JO nie doda.
		/// </summary>
		private void UstawOkresDoOtwarcia(object sender, EventArgs e)
		{
			// Without a selected period nothing is sent.
			if (_uiOkresOtwarcia.SelectedValue == null)
				return;
			Exception blad;
			Cursor = Cursors.WaitCursor;
			// Sends the year from the spinner (2000 to 2100) and the selected slo_ID cast to Guid.
			bool wynik = KomunikacjaSD.Instance.ZmienOkresDostepnyDoOtwarcia((int)_uiRokOtwarcia.Value, (Guid)_uiOkresOtwarcia.SelectedValue, out blad);
			Cursor = Cursors.Default;
			Wynik(wynik, "Ustawiono okres dostępny do otwarcia: " + _uiOkresOtwarcia.Text + " " + _uiRokOtwarcia.Value + ".", blad);
		}

		/// <summary>
		/// Usługa serwisu dystrybucyjnego (zapisanych ustawień) włączona albo wyłączona.
		/// </summary>
		private void ZamienStan(bool wlacz)
		{
			Exception blad;
			Cursor = Cursors.WaitCursor;
			bool wynik = KomunikacjaSD.Instance.ZamienStan(wlacz, out blad);
			Cursor = Cursors.Default;
			Wynik(wynik, wlacz ? "Włączono usługę serwisu dystrybucyjnego." : "Wyłączono usługę serwisu dystrybucyjnego.", blad);
		}

		/// <summary>
		/// Shared result message: on success it shows the given text, on failure the description
		/// that KomunikacjaSD builds from blad.
		/// </summary>
		private void Wynik(bool wynik, string komunikat, Exception blad)
		{
			if (wynik)
				MessageBox.Show(this, komunikat, Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
			else
				MessageBox.Show(this, KomunikacjaSD.Instance.OpisBladuKomunikacji(blad), Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Wiadomość z wybranymi grupami ustawień na ekranie przygotowania wiadomości.
		/// </summary>
		private void PrzygotujWiadomosc(object sender, EventArgs e)
		{
			commitBinding(this);
			// The object returned by Wyslij is opened by BestiaObjectViewer on its own screen.
			BestiaObjectViewer.DisplayObject(_ustawienia.Wyslij(), this);
		}
	}
}
