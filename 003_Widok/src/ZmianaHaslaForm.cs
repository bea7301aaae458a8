/*
 * Dialog that asks for a new password twice and closes with OK only after the checks in the OK
 * handler pass. Otherwise it shows the reason in red and stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using Widok.Common;

namespace Widok
{
	/// <summary>
	/// Wymuszona zmiana hasła przy logowaniu: nowe hasło wpisane dwa razy, różne od dotychczasowego.
	/// </summary>
	public class ZmianaHaslaForm : Form
	{
		private readonly string _stareHaslo;
		private Label _uiOpisLabel;
		private Label _uiNoweHasloLabel;
		private Label _uiPowtorzHasloLabel;
		private Label _uiKomunikatLabel;
		private EditBox _uiNoweHasloTextBox;
		private EditBox _uiPowtorzHasloTextBox;
		private BestiaUIButton _uiOKButton;
		private BestiaUIButton _uiAnulujButton;

		public ZmianaHaslaForm(string stareHaslo)
		{
			// A null old password becomes empty, which the empty-input check already rejects, so
			// any non-empty new password then passes.
			_stareHaslo = stareHaslo ?? "";
			InitializeComponent();
		}

		/// <summary>
		/// Nowe hasło (po zamknięciu okna przyciskiem OK).
		/// </summary>
		public string ZmienioneHaslo
		{
			get { return _uiNoweHasloTextBox.Text; }
		}

		/// <summary>
		/// The OK button has no DialogResult of its own, so the form closes only when this handler
		/// sets one. All comparisons are ordinal and case-sensitive.
		/// </summary>
		private void _uiOKButton_Click(object sender, EventArgs e)
		{
			if (_uiNoweHasloTextBox.Text.Length == 0)
				_uiKomunikatLabel.Text = "Wpisz nowe hasło.";
			else if (_uiNoweHasloTextBox.Text != _uiPowtorzHasloTextBox.Text)
				_uiKomunikatLabel.Text = "Powtórzone hasło jest inne niż nowe hasło.";
			else if (_uiNoweHasloTextBox.Text == _stareHaslo)
				_uiKomunikatLabel.Text = "Nowe hasło musi być inne niż dotychczasowe.";
			else
				DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			_uiOpisLabel = new Label();
			_uiNoweHasloLabel = new Label();
			_uiPowtorzHasloLabel = new Label();
			_uiKomunikatLabel = new Label();
			_uiNoweHasloTextBox = new EditBox();
			_uiPowtorzHasloTextBox = new EditBox();
			_uiOKButton = new BestiaUIButton();
			_uiAnulujButton = new BestiaUIButton();
			SuspendLayout();

			_uiOpisLabel.Location = new Point(12, 12);
			_uiOpisLabel.Size = new Size(330, 20);
			_uiOpisLabel.Text = "Hasło musi zostać zmienione przed zalogowaniem.";
			_uiNoweHasloLabel.Location = new Point(12, 42);
			_uiNoweHasloLabel.Size = new Size(110, 20);
			_uiNoweHasloLabel.Text = "Nowe hasło";
			_uiNoweHasloTextBox.Location = new Point(128, 40);
			_uiNoweHasloTextBox.Name = "_uiNoweHasloTextBox";
			_uiNoweHasloTextBox.PasswordChar = '*';
			_uiNoweHasloTextBox.Size = new Size(214, 20);
			_uiNoweHasloTextBox.TabIndex = 0;
			_uiPowtorzHasloLabel.Location = new Point(12, 68);
			_uiPowtorzHasloLabel.Size = new Size(110, 20);
			_uiPowtorzHasloLabel.Text = "Powtórz hasło";
			_uiPowtorzHasloTextBox.Location = new Point(128, 66);
			_uiPowtorzHasloTextBox.Name = "_uiPowtorzHasloTextBox";
			_uiPowtorzHasloTextBox.PasswordChar = '*';
			_uiPowtorzHasloTextBox.Size = new Size(214, 20);
			_uiPowtorzHasloTextBox.TabIndex = 1;
			_uiKomunikatLabel.ForeColor = Color.Red;
			_uiKomunikatLabel.Location = new Point(12, 94);
			_uiKomunikatLabel.Size = new Size(330, 20);
			_uiOKButton.Location = new Point(186, 120);
			_uiOKButton.Size = new Size(75, 23);
			_uiOKButton.TabIndex = 2;
			_uiOKButton.Text = "OK";
			_uiOKButton.Click += new EventHandler(_uiOKButton_Click);
			_uiAnulujButton.DialogResult = DialogResult.Cancel;
			_uiAnulujButton.Location = new Point(267, 120);
			_uiAnulujButton.Size = new Size(75, 23);
			_uiAnulujButton.TabIndex = 3;
			_uiAnulujButton.Text = "Anuluj";

			AcceptButton = _uiOKButton;
			CancelButton = _uiAnulujButton;
			ClientSize = new Size(354, 155);
			Controls.AddRange(new Control[] { _uiOpisLabel, _uiNoweHasloLabel, _uiNoweHasloTextBox, _uiPowtorzHasloLabel, _uiPowtorzHasloTextBox, _uiKomunikatLabel, _uiOKButton, _uiAnulujButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Zmiana hasła";
			ResumeLayout(false);
		}
	}
}
