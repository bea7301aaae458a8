/*
 * Asks for a data source's name and closes with OK only when the trimmed name is not empty and
 * differs, ignoring case, from the names of the form's other data sources. Otherwise a warning box
 * leaves the dialog open. After an OK result the caller reads DataSourceName.
 */
using System;
using System.Windows.Forms;
using Velletec.Utils.ReportTool.Model;

namespace Velletec.Utils.ReportTool.View.Designer
{
	/// <summary>
	/// Nowa nazwa źródła danych: niepusta i inna niż nazwy pozostałych źródeł formatki.
	/// </summary>
	public class DataSourceNameDialog : System.Windows.Forms.Form
	{
		private readonly TextBox _uiName = new TextBox();
		private readonly ReportForm _form;
		private readonly ReportDataSource _dataSource;

		public DataSourceNameDialog(ReportForm form, ReportDataSource dataSource)
		{
			_form = form;
			_dataSource = dataSource;
			Text = "Nazwa źródła danych";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new System.Drawing.Size(320, 80);
			_uiName.SetBounds(10, 12, 300, 20);
			_uiName.Text = dataSource.Name;
			Button ok = new Button();
			ok.Text = "OK";
			ok.SetBounds(154, 45, 75, 25);
			// The OK button has no DialogResult of its own, so the dialog closes only when
			// ok_Click sets one after the checks pass.
			ok.Click += ok_Click;
			Button cancel = new Button();
			cancel.Text = "Anuluj";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(235, 45, 75, 25);
			Controls.AddRange(new Control[] { _uiName, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public string DataSourceName
		{
			// The value is trimmed, so "  Klienci " is both checked and returned as "Klienci".
			get { return _uiName.Text.Trim(); }
		}

		private void ok_Click(object sender, EventArgs e)
		{
			string error = null;
			// The source being renamed is skipped, so keeping its own name passes, while "KLIENCI"
			// clashes with another source named "Klienci".
			if (DataSourceName.Length == 0)
				error = "Podaj nazwę źródła danych.";
			else
				foreach (ReportDataSource other in _form.DataSources)
					if (other != _dataSource && string.Equals(other.Name, DataSourceName, StringComparison.OrdinalIgnoreCase))
						error = "Źródło danych o tej nazwie już istnieje.";
			if (error != null)
			{
				MessageBox.Show(error, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
