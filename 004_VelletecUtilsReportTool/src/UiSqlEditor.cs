/*
 * A modal dialog around a syntax-highlighting editor holding one SQL text. The caller sets Sql,
 * shows the dialog, and reads Sql back when the result is OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Okno edycji zapytania SQL; OK oddaje zmieniony tekst.
	/// </summary>
	public class UiSqlEditor : Form
	{
		private readonly ActiproSoftware.SyntaxEditor.SyntaxEditor _uiSql = new ActiproSoftware.SyntaxEditor.SyntaxEditor();

		public UiSqlEditor()
		{
			Text = "Edytor SQL";
			Size = new Size(700, 500);
			StartPosition = FormStartPosition.CenterParent;
			try
			{
				// The highlighting definition is read from a file next to the executable; if
				// loading throws, the editor works without it.
				_uiSql.Document.LoadLanguageFromXml(System.IO.Path.Combine(Application.StartupPath, "Velletec.ReportTool.SQL.xml"), 0);
			}
			catch (Exception)
			{
			}
			_uiSql.Dock = DockStyle.Fill;

			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			Button cancel = new Button();
			cancel.Text = "Anuluj";
			cancel.DialogResult = DialogResult.Cancel;
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Height = 34;
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);

			Controls.Add(_uiSql);
			Controls.Add(buttons);
			// No form-level button takes Enter, so the key goes to the editor; Escape triggers
			// Cancel.
			AcceptButton = null;
			CancelButton = cancel;
		}

		public string Sql
		{
			get { return _uiSql.Text; }
			set { _uiSql.Text = value; }
		}
	}
}
