/*
 * Shows a small modal dialog with a year spinner limited to 1900–3000 that starts at the current
 * year. OK and Cancel close it with the matching dialog result, and Value reads or presets the
 * chosen year.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using Widok.Common;

namespace Widok.Administracja
{
	/// <summary>
	/// Pytanie o rok (np. rok zamknięcia pozycji słownika); Value to wybrany rok.
	/// </summary>
	public class DateMessageBox : Form
	{
		private Label _uiOpisLabel;
		private IntegerUpDown _uiRokIntegerUpDown;
		private BestiaUIButton _uiOKButton;
		private BestiaUIButton _uiAnulujButton;

		public DateMessageBox()
		{
			InitializeComponent();
			_uiRokIntegerUpDown.Value = DateTime.Today.Year;
		}

		public int Value
		{
			get { return _uiRokIntegerUpDown.Value; }
			set { _uiRokIntegerUpDown.Value = value; }
		}

		private void InitializeComponent()
		{
			_uiOpisLabel = new Label();
			_uiRokIntegerUpDown = new IntegerUpDown();
			_uiOKButton = new BestiaUIButton();
			_uiAnulujButton = new BestiaUIButton();
			SuspendLayout();

			_uiOpisLabel.Location = new Point(12, 15);
			_uiOpisLabel.Size = new Size(120, 20);
			_uiOpisLabel.Text = "Rok zamknięcia:";

			_uiRokIntegerUpDown.Location = new Point(140, 12);
			_uiRokIntegerUpDown.Size = new Size(90, 20);
			_uiRokIntegerUpDown.Minimum = 1900;
			_uiRokIntegerUpDown.Maximum = 3000;

			_uiOKButton.Location = new Point(60, 48);
			_uiOKButton.Size = new Size(80, 24);
			_uiOKButton.Text = "OK";
			_uiOKButton.DialogResult = DialogResult.OK;

			_uiAnulujButton.Location = new Point(150, 48);
			_uiAnulujButton.Size = new Size(80, 24);
			_uiAnulujButton.Text = "Anuluj";
			_uiAnulujButton.DialogResult = DialogResult.Cancel;

			AcceptButton = _uiOKButton;
			CancelButton = _uiAnulujButton;
			ClientSize = new Size(244, 84);
			Controls.Add(_uiOpisLabel);
			Controls.Add(_uiRokIntegerUpDown);
			Controls.Add(_uiOKButton);
			Controls.Add(_uiAnulujButton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Podaj rok";
			ResumeLayout(false);
		}
	}
}
