/*
 * Edits a data set's relations as rows of a five-column string table bound to a grid. The caller
 * fills Relations and, after an OK result, reads it back as new relation objects. OK tries each
 * row on a schema copy of DataSource, and the first row that fails shows a warning and keeps the
 * dialog open.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace Velletec.Utils.ReportTool.View.Designer
{
	/// <summary>
	/// Relacje między źródłami danych: nazwa, tabela i kolumna nadrzędna, tabela i kolumna podrzędna.
	/// </summary>
	public class DataSourceRelationDialog : System.Windows.Forms.Form
	{
		private readonly DataGridView _uiRelations = new DataGridView();
		private readonly DataTable _table = new DataTable("Relacje");
		private DataSet _dataSource;

		public DataSourceRelationDialog()
		{
			Text = "Połączenia źródeł danych";
			StartPosition = FormStartPosition.CenterParent;
			Size = new System.Drawing.Size(640, 320);
			foreach (string column in new string[] { "Name", "Table1", "Column1", "Table2", "Column2" })
				_table.Columns.Add(column, typeof(string));
			_uiRelations.Dock = DockStyle.Fill;
			_uiRelations.DataSource = _table;
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Height = 34;
			Button cancel = new Button();
			cancel.Text = "Anuluj";
			cancel.DialogResult = DialogResult.Cancel;
			Button ok = new Button();
			ok.Text = "OK";
			ok.Click += ok_Click;
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			// The grid is added before the button panel, so the bottom panel takes its strip first
			// and the filled grid gets the rest.
			Controls.Add(_uiRelations);
			Controls.Add(buttons);
			CancelButton = cancel;
		}

		/// <summary>
		/// The data sources whose tables and columns the relations join.
		/// </summary>
		public DataSet DataSource
		{
			get { return _dataSource; }
			set { _dataSource = value; }
		}

		public ArrayList Relations
		{
			get
			{
				ArrayList relations = new ArrayList();
				// Rows marked Deleted are skipped, because reading their fields would throw. A
				// blank cell holds DBNull, which becomes an empty string.
				foreach (DataRow row in _table.Rows)
					if (row.RowState != DataRowState.Deleted)
						relations.Add(new ReportDataRelation { Name = row["Name"].ToString(), Table1 = row["Table1"].ToString(), Column1 = row["Column1"].ToString(), Table2 = row["Table2"].ToString(), Column2 = row["Column2"].ToString() });
				return relations;
			}
			set
			{
				_table.Rows.Clear();
				if (value != null)
					foreach (ReportDataRelation relation in value)
						_table.Rows.Add(relation.Name, relation.Table1, relation.Column1, relation.Table2, relation.Column2);
			}
		}

		/// <summary>
		/// Each relation must join existing columns of the data sources.
		/// </summary>
		private void ok_Click(object sender, EventArgs e)
		{
			// Commits any cell still being edited, so its value reaches Relations.
			_uiRelations.EndEdit();
			// Clone copies only the schema, so the trial relations leave DataSource untouched.
			// With no DataSource nothing is checked and every row is accepted.
			DataSet check = _dataSource == null ? null : _dataSource.Clone();
			foreach (ReportDataRelation relation in Relations)
			{
				try
				{
					// Relations accumulate in the copy, so a repeated name fails too. Table1
					// Klienci, Column1 Id, Table2 Zamowienia and Column2 KlientId make Klienci.Id
					// the parent of Zamowienia.KlientId, and a missing table or column throws into
					// the catch below.
					if (check != null)
						check.Relations.Add(relation.Name, check.Tables[relation.Table1].Columns[relation.Column1], check.Tables[relation.Table2].Columns[relation.Column2]);
				}
				catch (Exception ex)
				{
					MessageBox.Show(string.Format("Niepoprawne połączenie '{0}'.\n{1}", relation.Name, ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			DialogResult = DialogResult.OK;
		}
	}
}
