using System;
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

		public BestiaDetailedContent()
		{
			components = new Container();
			uiCommandManager = new UICommandManager(components);
			uiCommandManager.ContainerControl = this;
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
				_element.DomainDlg += new DomainDialogEventHandler(DomainDialogE);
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
				commitBinding(this);
				return _element.ZapiszDane();
			}
			finally
			{
				Cursor = Cursors.Default;
			}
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
		/// Przepisuje do obiektu wartości wszystkich powiązań kontrolki i jej kontrolek podrzędnych
		/// (także te, które kontrolki przekazałyby dopiero po utracie fokusu).
		/// </summary>
		protected void commitBinding(Control control)
		{
			foreach (Binding binding in control.DataBindings)
				binding.WriteValue();
			foreach (Control c in control.Controls)
				commitBinding(c);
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
			if (_zamykanieBezPytania || !_czyPytacOZapisanieDanych || _element == null)
				return;
			commitBinding(this);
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
				_element.DomainDlg -= new DomainDialogEventHandler(DomainDialogE);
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
