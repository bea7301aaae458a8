using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Model.Common;
using PelveVia.Ui;

namespace Widok.Common
{
	/// <summary>
	/// Ekran jednego obiektu dziedzinowego (Element) otwierany w oknie głównym. Okna dialogowe obiektu
	/// pokazuje na sobie; przy zamknięciu pyta o zapisanie zmienionego obiektu.
	/// </summary>
	public class BestiaDetailedContent : AbstractDetailedContent
	{
		private IContainer components;
		protected UICommandManager uiCommandManager;
		protected Element _element;
		private AbstractContent _parentContent;
		private bool _czyPytacOZapisanieDanych = true;
		private bool _zamykanieBezPytania;
		private ErrorProvider _uiErrorProvider;

		/// <summary>
		/// Właściwości stanu kontrolki (czy wolno ją edytować, czy jest widoczna): ich powiązania tylko
		/// pokazują obiekt, nie przenoszą do niego wartości.
		/// </summary>
		private static readonly string[] _wlasciwosciStanu = { "Enabled", "Visible", "ReadOnly", "AllowEditBoolean", "AllowAddNewBoolean", "AllowDeleteBoolean" };

		public BestiaDetailedContent()
		{
			components = new Container();
			uiCommandManager = new UICommandManager(components);
			uiCommandManager.ContainerControl = this;
			_uiErrorProvider = new ErrorProvider(components);
			_uiErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			this.Load += delegate { PrzenosZmienionePrzyWalidacji(this); };
			this.Closing += new CancelEventHandler(BestiaDetailedContent_Closing);
			this.Closed += new CloseContentEventHandler(BestiaDetailedContent_Closed);
		}

		public BestiaDetailedContent(AbstractContent parent)
			: this()
		{
			_parentContent = parent;
		}

		public BestiaDetailedContent(Element element, AbstractContent parent)
			: this(parent)
		{
			_element = element;
			if (_element != null)
			{
				_element.DomainDlg += new DomainDialogEventHandler(DomainDialogE);
				_element.ErrorListChangedE += new ErrorListChangedEventHandler(Element_ErrorListChangedE);
				_element.PropertyChanged += new EventHandler(Element_PropertyChanged);
			}
		}

		/// <summary>
		/// Edytowany obiekt.
		/// </summary>
		public Element Element
		{
			get { return _element; }
		}

		private Widok.Bindings.BindingManager _bindingManager;

		/// <summary>
		/// Powiązania edytowanego obiektu z kontrolkami ekranu (tworzone przy pierwszym użyciu).
		/// </summary>
		protected Widok.Bindings.BindingManager BindingManager
		{
			get
			{
				if (_bindingManager == null && _element != null)
					_bindingManager = new Widok.Bindings.BindingManager(_element);
				return _bindingManager;
			}
		}

		/// <summary>
		/// Zawartość, z której ekran otwarto.
		/// </summary>
		public AbstractContent ParentContent
		{
			get { return _parentContent; }
		}

		/// <summary>
		/// Czy przy zamknięciu pytać o zapisanie zmienionego obiektu.
		/// </summary>
		public bool CzyPytacOZapisanieDanych
		{
			get { return _czyPytacOZapisanieDanych; }
			set { _czyPytacOZapisanieDanych = value; }
		}

		/// <summary>
		/// Zapisuje obiekt; false, gdy dane nie przeszły weryfikacji.
		/// </summary>
		public virtual bool ZapiszDane()
		{
			if (_element == null)
				return true;
			Cursor = Cursors.WaitCursor;
			try
			{
				return ZatwierdzEdycje() && _element.ZapiszDane();
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Wartości wpisane na ekranie trafiają do obiektu przed zapisem i przed pytaniem o zapis przy zamknięciu; false, gdy
		/// którejś obiekt nie przyjmie.
		/// </summary>
		protected virtual bool ZatwierdzEdycje()
		{
			return commitBinding(this);
		}

		/// <summary>
		/// Zapisuje obiekt i zamyka ekran; przy nieudanym zapisie ekran zostaje.
		/// </summary>
		protected virtual void ZapisziZamknij()
		{
			if (ZapiszDane())
				ZamknijBezPytania();
		}

		/// <summary>
		/// Zamyka ekran bez pytania o zapisanie zmian.
		/// </summary>
		protected void ZamknijBezPytania()
		{
			_zamykanieBezPytania = true;
			try
			{
				Close();
			}
			finally
			{
				_zamykanieBezPytania = false;
			}
		}

		/// <summary>
		/// Przepisuje do obiektu zmienione wartości powiązań kontrolki i jej kontrolek podrzędnych
		/// (także te, które kontrolki przekazałyby dopiero po utracie fokusu); powiązania stanu
		/// kontrolek (Enabled, ReadOnly, ...) tylko pokazują obiekt i nie są przepisywane.
		/// Wartość, której nie da się zamienić na typ właściwości, dostaje ikonkę błędu; wtedy false.
		/// </summary>
		protected bool commitBinding(Control control)
		{
			bool poprawne = true;
			foreach (Binding binding in control.DataBindings)
				if (CzyPowiazanieWartosci(binding) && CzyZmieniona(binding))
					try
					{
						binding.WriteValue();
					}
					catch (Exception ex) when (NiepoprawnaWartosc(ex) || ex is ArgumentException && NiepoprawnaWartosc(ex.InnerException))
					{
						_uiErrorProvider.SetError(control, "Niepoprawna wartość");
						poprawne = false;
					}
			foreach (Control c in control.Controls)
				poprawne &= commitBinding(c);
			return poprawne;
		}

		/// <summary>
		/// Powiązania wartości przenoszą wartość do obiektu przy walidacji kontrolki tylko, gdy kontrolka ją zmieniła (jak w
		/// .NET; Mono przenosi ją przy każdej walidacji, a ta sama wartość wpisana ponownie zmienia wiersz obiektu albo
		/// przestawia pola od niej zależne); powiązania stanu kontrolek nie przenoszą niczego.
		/// </summary>
		private static void PrzenosZmienionePrzyWalidacji(Control control)
		{
			foreach (Binding binding in control.DataBindings)
				if (binding.DataSourceUpdateMode == DataSourceUpdateMode.OnValidation)
				{
					binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
					if (CzyPowiazanieWartosci(binding))
						control.Leave += delegate { binding.DataSourceUpdateMode = CzyZmieniona(binding) ? DataSourceUpdateMode.OnValidation : DataSourceUpdateMode.Never; };
				}
			foreach (Control c in control.Controls)
				PrzenosZmienionePrzyWalidacji(c);
		}

		/// <summary>
		/// Pole ekranu z etykietą w wierszu <paramref name="wiersz"/>, powiązane z właściwością obiektu.
		/// </summary>
		protected void Pole(string etykieta, Control kontrolka, string wlasciwoscKontrolki, string wlasciwosc, int wiersz)
		{
			kontrolka.DataBindings.Add(wlasciwoscKontrolki, _element, wlasciwosc, true);
			kontrolka.SetBounds(130, 10 + 30 * wiersz, 360, 21);
			kontrolka.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add(kontrolka);
			Controls.Add(new Label { Text = etykieta, Left = 10, Top = 13 + 30 * wiersz, AutoSize = true });
		}

		/// <summary>
		/// Lista wyboru pozycji źródła (nazwa pokazana, wartość przypisana właściwości obiektu) z własnym
		/// kontekstem wiązania: źródło wspólne z innymi listami nie przesuwa ich wyboru.
		/// </summary>
		protected ComboBox ListaWyboru(string etykieta, object zrodlo, string nazwa, string wartosc, string wlasciwosc, int wiersz)
		{
			ComboBox combo = new ComboBox { BindingContext = new BindingContext(), DropDownStyle = ComboBoxStyle.DropDownList, DataSource = zrodlo, DisplayMember = nazwa, ValueMember = wartosc };
			Pole(etykieta, combo, "SelectedValue", wlasciwosc, wiersz);
			return combo;
		}

		/// <summary>
		/// Wartość, której nie da się zamienić na typ właściwości (DataColumn podaje ten błąd wewnątrz ArgumentException).
		/// </summary>
		private static bool NiepoprawnaWartosc(Exception ex)
		{
			return ex is FormatException || ex is InvalidCastException || ex is OverflowException;
		}

		private static bool CzyPowiazanieWartosci(Binding binding)
		{
			return !Array.Exists(_wlasciwosciStanu, w => string.Equals(w, binding.PropertyName, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Czy wartość kontrolki różni się od wartości właściwości obiektu; pusta kontrolka nad pustą
		/// właściwością (null, DBNull, pusty tekst) nie jest zmianą.
		/// </summary>
		private static bool CzyZmieniona(Binding binding)
		{
			BindingManagerBase manager = binding.BindingManagerBase;
			if (manager == null || manager.Position < 0)
				return false;
			PropertyDescriptor wlasciwosc = manager.GetItemProperties().Find(binding.BindingMemberInfo.BindingField, true);
			if (wlasciwosc == null)
				return false;
			object wObiekcie = wlasciwosc.GetValue(manager.Current);
			object wKontrolce = TypeDescriptor.GetProperties(binding.Control).Find(binding.PropertyName, true).GetValue(binding.Control);
			// Tekst pola nad właściwością innego typu obiektu bez wiersza (liczba, kolor opcji) porównany jako wartość tej właściwości;
			// pole obiektu (Element) przepisuje swój tekst, a setter liczy na nowo to, co od niego zależy (data kwartału danej kontrolnej).
			if (wKontrolce is string && !Pusta(wKontrolce) && !(binding.DataSource is Element) && wlasciwosc.PropertyType != typeof(string)
				&& wlasciwosc.Converter.CanConvertFrom(typeof(string)))
				try
				{
					wKontrolce = wlasciwosc.Converter.ConvertFromString((string)wKontrolce);
				}
				catch (Exception)
				{
					return true;
				}
			return !Equals(Pusta(wObiekcie) ? null : wObiekcie, Pusta(wKontrolce) ? null : wKontrolce);
		}

		private static bool Pusta(object wartosc)
		{
			return wartosc == null || wartosc == DBNull.Value || "".Equals(wartosc);
		}

		/// <summary>
		/// Zmiana właściwości obiektu (onPropertyChanged) odświeża powiązania stanu kontrolek, np.
		/// Enabled pól zależnych od zaznaczonej opcji.
		/// </summary>
		private void Element_PropertyChanged(object sender, EventArgs e)
		{
			OdswiezPowiazaniaStanu(this);
		}

		protected static void OdswiezPowiazaniaStanu(Control control)
		{
			foreach (Binding binding in control.DataBindings)
				if (!CzyPowiazanieWartosci(binding))
					binding.ReadValue();
			foreach (Control c in control.Controls)
				OdswiezPowiazaniaStanu(c);
		}

		/// <summary>
		/// Kontrolka, przy której ikonka błędu pokazuje błędy obiektu niezwiązane z żadną kontrolką
		/// ekranu; null: tylko błędy przy kontrolkach.
		/// </summary>
		protected virtual Control KontrolkaBledowObiektu
		{
			get { return null; }
		}

		/// <summary>
		/// Błędy obiektu (ErrorList) jako ikonki błędu: przy kontrolkach powiązanych z właściwościami,
		/// których dotyczą, a pozostałe przy KontrolkaBledowObiektu; komunikat błędu jest podpowiedzią
		/// ikonki.
		/// </summary>
		private void Element_ErrorListChangedE(object sender, ErrorListChangedEventArgs e)
		{
			_uiErrorProvider.Clear();
			Dictionary<Control, string> komunikaty = new Dictionary<Control, string>();
			foreach (Error blad in _element.ErrorList)
			{
				List<Control> kontrolki = new List<Control>();
				foreach (string wlasciwosc in blad.Properties)
					ZnajdzKontrolki(this, wlasciwosc, kontrolki);
				if (kontrolki.Count == 0 && KontrolkaBledowObiektu != null)
				{
					kontrolki.Add(KontrolkaBledowObiektu);
					_uiErrorProvider.SetIconAlignment(KontrolkaBledowObiektu, ErrorIconAlignment.MiddleLeft);
				}
				foreach (Control kontrolka in kontrolki)
				{
					string komunikat;
					komunikaty.TryGetValue(kontrolka, out komunikat);
					komunikaty[kontrolka] = komunikat == null ? blad.ErrorMessage : komunikat + Environment.NewLine + blad.ErrorMessage;
				}
			}
			foreach (KeyValuePair<Control, string> para in komunikaty)
				_uiErrorProvider.SetError(para.Key, para.Value);
		}

		private void ZnajdzKontrolki(Control control, string wlasciwosc, List<Control> kontrolki)
		{
			foreach (Binding binding in control.DataBindings)
				if (binding.DataSource == _element && CzyPowiazanieWartosci(binding) && !kontrolki.Contains(control)
					&& string.Equals(binding.BindingMemberInfo.BindingField, wlasciwosc, StringComparison.OrdinalIgnoreCase))
					kontrolki.Add(control);
			foreach (Control c in control.Controls)
				ZnajdzKontrolki(c, wlasciwosc, kontrolki);
		}

		/// <summary>
		/// Pokazuje okno dialogowe zgłoszone przez obiekt i oddaje mu odpowiedź.
		/// </summary>
		public void DomainDialogE(object sender, DomainDialogEventArgs e)
		{
			DomainDialog dialog = e.DomainDialog;
			dialog.DialogResult = MessageBox.Show(this, dialog.Message, dialog.Caption, dialog.DialogInput, dialog.DialogIcon);
		}

		/// <summary>
		/// Podpina obsługę klawiszy pod kontrolkę i wszystkie jej kontrolki podrzędne.
		/// </summary>
		protected void PrzypiszKlawiszF1(Control control)
		{
			foreach (Control c in control.Controls)
			{
				c.KeyUp += new KeyEventHandler(c_KeyUp);
				PrzypiszKlawiszF1(c);
			}
		}

		private void c_KeyUp(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
			}
		}

		private void BestiaDetailedContent_Closing(object sender, CancelEventArgs e)
		{
			if (_zamykanieBezPytania || !_czyPytacOZapisanieDanych || _element == null || _element.ReadOnly)
				return;
			if (!ZatwierdzEdycje())
			{
				e.Cancel = true;
				return;
			}
			if (!_element.IsDirty)
				return;
			switch (MessageBox.Show(this, "Czy zapisać wprowadzone zmiany?", Caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
				case DialogResult.Yes:
					e.Cancel = !ZapiszDane();
					break;
				case DialogResult.No:
					_element.OdrzucZmiany();
					break;
				default:
					e.Cancel = true;
					break;
			}
		}

		private void BestiaDetailedContent_Closed(object sender, CloseContentEventArgs e)
		{
			if (_element != null)
			{
				_element.DomainDlg -= new DomainDialogEventHandler(DomainDialogE);
				_element.ErrorListChangedE -= new ErrorListChangedEventHandler(Element_ErrorListChangedE);
				_element.PropertyChanged -= new EventHandler(Element_PropertyChanged);
			}
			if (_bindingManager != null)
			{
				_bindingManager.Dispose();
				_bindingManager = null;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
	}
}
