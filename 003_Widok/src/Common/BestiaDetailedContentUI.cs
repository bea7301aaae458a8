/*
 * Builds the editing screen's menu, toolbars and OK/Cancel buttons around the base screen and
 * sends their commands into the base class's save and close methods. InitializeComponent runs once
 * per constructor path. On the first load, OnLoad pushes top-anchored controls below the command
 * bar. The Load handler then fills the Print menu with the object's reports and enables saving
 * only for an editable object. Every command click goes through uiCommandManager_CommandClick,
 * which picks its action by the command key.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.UI;
using Janus.Windows.UI.CommandBars;
using Model.Common;
using PelveVia.Ui;

namespace Widok.Common
{
	/// <summary>
	/// Ekran jednego obiektu z menu (Plik, Edycja), paskami narzędzi, listą wydruków obiektu
	/// i przyciskami OK (zapisz i zamknij) i Anuluj na dole. Ekrany pochodne kładą swoje kontrolki
	/// nad przyciskami i dokładają polecenia do uiCommandManager.
	/// </summary>
	public class BestiaDetailedContentUI : BestiaDetailedContent
	{
		protected BestiaUIButton uiOKButton;
		protected BestiaUIButton uiAnulujButton;
		protected UIGroupBox uiGroupBox1;
		protected UICommandBar uiCommandBar1;
		protected UICommandBar uiCommandBar2;
		protected UICommandBar uiCommandBar3;
		protected UICommand _uiPlik;
		protected UICommand _uiEdytuj;
		protected UICommand _uiZapisz;
		protected UICommand _uiZapisziZamknij;
		protected UICommand _uiZamknij;
		protected UICommand _uiDrukuj;
		private UIRebar _uiTopRebar;
		/// <summary>
		/// Set on the first OnLoad so that controls are pushed down by the bar height only once,
		/// even if OnLoad runs again.
		/// </summary>
		private bool _ulozono;

		public BestiaDetailedContentUI()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Chains to the (element, parent) constructor, so InitializeComponent runs exactly once
		/// here.
		/// </summary>
		public BestiaDetailedContentUI(Element element)
			: this(element, null)
		{
		}

		public BestiaDetailedContentUI(AbstractContent parent)
			: base(parent)
		{
			InitializeComponent();
		}

		public BestiaDetailedContentUI(Element element, AbstractContent parent)
			: base(element, parent)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Menu and toolbar entries are separate UICommand objects that share keys with the
		/// registered commands; the click handler tells them apart only by Key.
		/// </summary>
		private void InitializeComponent()
		{
			_uiTopRebar = new UIRebar();
			uiCommandBar1 = new UICommandBar();
			uiCommandBar2 = new UICommandBar();
			uiCommandBar3 = new UICommandBar();
			uiOKButton = new BestiaUIButton();
			uiAnulujButton = new BestiaUIButton();
			uiGroupBox1 = new UIGroupBox();
			_uiPlik = new UICommand("_uiPlik", "&Plik");
			_uiEdytuj = new UICommand("_uiEdytuj", "&Edycja");
			_uiZapisz = new UICommand("_uiZapisz", "Zapisz");
			_uiZapisziZamknij = new UICommand("_uiZapisziZamknij", "Zapisz i zamknij");
			_uiZamknij = new UICommand("_uiZamknij", "Zamknij");
			_uiDrukuj = new UICommand("_uiDrukuj", "Drukuj");
			((ISupportInitialize)uiCommandManager).BeginInit();
			((ISupportInitialize)uiCommandBar1).BeginInit();
			((ISupportInitialize)uiCommandBar2).BeginInit();
			((ISupportInitialize)uiCommandBar3).BeginInit();
			SuspendLayout();

			_uiZamknij.Icon = Resources.IconManager.GetIcon("ZAMKNIJ.ICO");
			_uiDrukuj.Icon = Resources.IconManager.GetIcon("podglad.ico");
			_uiPlik.Commands.AddRange(new UICommand[] {
				new UICommand("_uiZapisz", "Zapisz"),
				new UICommand("_uiZapisziZamknij", "Zapisz i zamknij"),
				new UICommand("_uiDrukuj", "Drukuj"),
				new UICommand("_uiZamknij", "Zamknij") });
			uiCommandManager.Commands.AddRange(new UICommand[] { _uiPlik, _uiEdytuj, _uiZapisz, _uiZapisziZamknij, _uiZamknij, _uiDrukuj });
			uiCommandManager.CommandClick += new CommandEventHandler(uiCommandManager_CommandClick);

			uiCommandBar1.CommandBarType = CommandBarType.Menu;
			uiCommandBar1.Key = "uiCommandBar1";
			uiCommandBar1.Name = "uiCommandBar1";
			uiCommandBar1.RowIndex = 0;
			uiCommandBar1.Commands.AddRange(new UICommand[] { new UICommand("_uiPlik", "&Plik"), new UICommand("_uiEdytuj", "&Edycja") });
			uiCommandBar2.Key = "uiCommandBar2";
			uiCommandBar2.Name = "uiCommandBar2";
			uiCommandBar2.RowIndex = 1;
			uiCommandBar2.Commands.AddRange(new UICommand[] { new UICommand("_uiZapisz", "Zapisz"), new UICommand("_uiDrukuj", "Drukuj") });
			uiCommandBar3.Key = "uiCommandBar3";
			uiCommandBar3.Name = "uiCommandBar3";
			uiCommandBar3.RowIndex = 1;

			_uiTopRebar.Dock = DockStyle.Top;
			_uiTopRebar.Name = "_uiTopRebar";
			_uiTopRebar.CommandManager = uiCommandManager;
			uiCommandManager.TopRebar = _uiTopRebar;
			uiCommandManager.CommandBars.AddRange(new UICommandBar[] { uiCommandBar1, uiCommandBar2, uiCommandBar3 });

			uiGroupBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			uiGroupBox1.Location = new Point(2, 328);
			uiGroupBox1.Name = "uiGroupBox1";
			uiGroupBox1.Size = new Size(628, 48);
			uiGroupBox1.TabIndex = 100;

			UstawPrzycisk(uiOKButton, "uiOKButton", "Zapisz i zamknij", new Point(409, 342), new Size(128, 23), 101);
			UstawPrzycisk(uiAnulujButton, "uiAnulujButton", "Anuluj", new Point(547, 342), new Size(80, 23), 102);
			uiOKButton.Click += new EventHandler(uiOKButton_Click);
			uiAnulujButton.Click += new EventHandler(uiAnulujButton_Click);

			Controls.Add(uiOKButton);
			Controls.Add(uiAnulujButton);
			Controls.Add(uiGroupBox1);
			Controls.Add(_uiTopRebar);
			Name = "BestiaDetailedContentUI";
			Size = new Size(632, 378);
			Load += new EventHandler(BestiaDetailedContentUI_Load);
			Closing += new CancelEventHandler(BestiaDetailedContentUI_Closing);

			((ISupportInitialize)uiCommandBar3).EndInit();
			((ISupportInitialize)uiCommandBar2).EndInit();
			((ISupportInitialize)uiCommandBar1).EndInit();
			((ISupportInitialize)uiCommandManager).EndInit();
			ResumeLayout(false);
		}

		private static void UstawPrzycisk(BestiaUIButton przycisk, string nazwa, string tekst, Point polozenie, Size rozmiar, int tabIndex)
		{
			przycisk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			przycisk.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
			przycisk.Cursor = Cursors.Hand;
			przycisk.Location = polozenie;
			przycisk.Name = nazwa;
			przycisk.Size = rozmiar;
			przycisk.TabIndex = tabIndex;
			przycisk.Text = tekst;
		}

		/// <summary>
		/// Pasek poleceń stoi nad ekranem: kontrolki ekranu zakotwiczone u góry schodzą pod niego.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			// Example: with a 50-pixel bar, a control at Top 40 anchored Top|Bottom with height
			// 200 moves to Top 90 and shrinks to 150. Docked controls, and controls without a Top
			// anchor such as the buttons and group box, stay where they are.
			if (!_ulozono)
			{
				_ulozono = true;
				// Forces the bar's layout so that Height includes the bar rows it has laid out.
				_uiTopRebar.PerformLayout();
				int wysokosc = _uiTopRebar.Height;
				SuspendLayout();
				foreach (Control c in Controls)
				{
					if (c == _uiTopRebar || c.Dock != DockStyle.None || (c.Anchor & AnchorStyles.Top) == 0)
						continue;
					c.Top += wysokosc;
					if ((c.Anchor & AnchorStyles.Bottom) != 0)
						c.Height = Math.Max(0, c.Height - wysokosc);
				}
				ResumeLayout(true);
			}
			base.OnLoad(e);
		}

		protected virtual void BestiaDetailedContentUI_Load(object sender, EventArgs e)
		{
			InicjujListeRaportow();
			// Edit stays hidden unless a derived screen has added subcommands to it before Load.
			_uiEdytuj.IsVisible = _uiEdytuj.Commands.Count > 0;
			// A screen without an object still allows saving; ZapiszDane then returns true.
			bool zapisDozwolony = _element == null || !_element.ReadOnly;
			uiOKButton.Enabled = zapisDozwolony;
			_uiZapisz.IsEnabled = zapisDozwolony;
			_uiZapisziZamknij.IsEnabled = zapisDozwolony;
		}

		/// <summary>
		/// Błędy obiektu bez kontrolki na ekranie stają przy przycisku zapisu.
		/// </summary>
		protected override Control KontrolkaBledowObiektu
		{
			get { return uiOKButton; }
		}

		protected virtual void BestiaDetailedContentUI_Closing(object sender, CancelEventArgs e)
		{
		}

		/// <summary>
		/// Wydruki obiektu (ad_WidokObiektu) jako polecenia "_uiDrukuj,[ID raportu]" w menu Drukuj.
		/// </summary>
		protected virtual void InicjujListeRaportow()
		{
			DataView raporty = null;
			if (_element != null)
				raporty = BestiaObjectViewer.AvailableReports(_element.ToString(), _element.StanSlownikaNaDzien, _element.Tag);
			// With no object, or no reports, the Print command is hidden and gets no subitems.
			if (raporty == null || raporty.Count == 0)
			{
				uiCommandManager.Commands["_uiDrukuj"].Visible = InheritableBoolean.False;
				return;
			}
			uiCommandManager.Commands["_uiDrukuj"].Visible = InheritableBoolean.True;
			// The report GUID travels inside the command key and is parsed back after the comma in
			// the click handler.
			foreach (DataRowView drv in raporty)
				uiCommandManager.Commands["_uiDrukuj"].Commands.Add(new UICommand("_uiDrukuj," + drv["ReportGuid"].ToString(), drv["ReportName"].ToString()));
		}

		/// <summary>
		/// Czy obiekt może być teraz wydrukowany.
		/// </summary>
		protected virtual bool ZezwalajNaPodgladWydruku()
		{
			return true;
		}

		/// <summary>
		/// Podgląd wydruku obiektu podanym raportem; zmieniony obiekt jest najpierw zapisywany.
		/// </summary>
		protected void GenerujPodglad(Guid raportId)
		{
			if (!ZezwalajNaPodgladWydruku())
				return;
			// A changed object is saved first; if saving fails, no preview is shown.
			if (_element != null && _element.IsDirty && !ZapiszDane())
				return;
			BestiaObjectViewer.DisplayObject(_element, this, raportId);
		}

		protected virtual void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
		{
			string key = e.Command.Key;
			// Grids are flushed only for the two save commands, before the object is saved.
			if (key == "_uiZapisz" || key == "_uiZapisziZamknij")
				ZakonczEdycjeSiatek(this);
			switch (key)
			{
				case "_uiZapisz":
					ZapiszDane();
					return;
				case "_uiZapisziZamknij":
					ZapisziZamknij();
					return;
				case "_uiZamknij":
					// Plain Close passes through the base Closing handler, which may ask whether
					// to save changes.
					Close();
					return;
			}
			if (key.StartsWith("_uiDrukuj,"))
				GenerujPodglad(new Guid(key.Substring("_uiDrukuj,".Length)));
		}

		/// <summary>
		/// Komórki i nowe wiersze siatek w edycji zapisują się przed zapisem obiektu (polecenia paska nie biorą fokusu, a siatka,
		/// którą opuszcza fokus, kończy tylko edycję komórki).
		/// </summary>
		private static void ZakonczEdycjeSiatek(Control control)
		{
			if (control is Janus.Windows.GridEX.GridEX)
				((Janus.Windows.GridEX.GridEX)control).UpdateData();
			foreach (Control c in control.Controls)
				ZakonczEdycjeSiatek(c);
		}

		protected virtual void uiOKButton_Click(object sender, EventArgs e)
		{
			ZakonczEdycjeSiatek(this);
			ZapisziZamknij();
		}

		/// <summary>
		/// Anuluj odrzuca zmiany obiektu i zamyka ekran.
		/// </summary>
		private void uiAnulujButton_Click(object sender, EventArgs e)
		{
			// Changes are discarded first, so closing without a prompt loses nothing the user
			// still wanted.
			if (_element != null)
				_element.OdrzucZmiany();
			ZamknijBezPytania();
		}
	}
}
