/*
 * Modal dialog that asks for one date. The constructor puts the given date in the calendar, OK and
 * Cancel close the dialog with their dialog results, and DataSprawozdaniaZForm returns the chosen
 * date.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Widok.Common;

namespace Widok.Uchwaly
{
	/// <summary>
	/// Pytanie o datę stanu budżetu do podglądu stanu załącznika.
	/// </summary>
	public class DataStanBudzetuForm : Form
	{
		private Label _uiOpisLabel;
		private Calendar _uiDataCalendar;
		private BestiaUIButton _uiOKButton;
		private BestiaUIButton _uiAnulujButton;

		public DataStanBudzetuForm(DateTime data)
		{
			InitializeComponent();
			_uiDataCalendar.Value = data;
		}

		/// <summary>
		/// Wybrana data stanu budżetu.
		/// </summary>
		public DateTime DataSprawozdaniaZForm
		{
			// If the calendar holds no value, the current moment is returned instead.
			get { return _uiDataCalendar.Value == null ? DateTime.Now : (DateTime)_uiDataCalendar.Value; }
		}

		private void InitializeComponent()
		{
			_uiOpisLabel = new Label();
			_uiDataCalendar = new Calendar();
			_uiOKButton = new BestiaUIButton();
			_uiAnulujButton = new BestiaUIButton();
			SuspendLayout();
			_uiOpisLabel.Location = new Point(12, 15);
			_uiOpisLabel.Size = new Size(130, 20);
			_uiOpisLabel.Text = "Stan budżetu na dzień:";
			_uiDataCalendar.Location = new Point(148, 12);
			_uiDataCalendar.Nullable = false;
			_uiDataCalendar.Size = new Size(120, 20);
			_uiOKButton.DialogResult = DialogResult.OK;
			_uiOKButton.Location = new Point(112, 48);
			_uiOKButton.Size = new Size(75, 23);
			_uiOKButton.Text = "OK";
			_uiAnulujButton.DialogResult = DialogResult.Cancel;
			_uiAnulujButton.Location = new Point(193, 48);
			_uiAnulujButton.Size = new Size(75, 23);
			_uiAnulujButton.Text = "Anuluj";
			AcceptButton = _uiOKButton;
			CancelButton = _uiAnulujButton;
			ClientSize = new Size(280, 84);
			Controls.AddRange(new Control[] { _uiOpisLabel, _uiDataCalendar, _uiOKButton, _uiAnulujButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Stan budżetu";
			ResumeLayout(false);
		}
	}
}
