/*
 * Edits and previews a text report whose template holds [Table.Column] fields. In Designer mode
 * the box shows the editable template next to a list of the data set's fields; in Viewer mode it
 * shows a read-only merge with the data. Because show() replaces the box's contents, the box is
 * copied back into _template before anything calls it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Raport tekstowy: szablon (tekst lub RTF) z polami [Tabela.Kolumna], które w podglądzie
	/// zastępują wartości z pierwszego wiersza danej tabeli źródła danych.
	/// </summary>
	public class UiTXDesigner : UserControl
	{
		public enum ViewModes
		{
			Designer,
			Viewer
		}

		private readonly RichTextBox _uiText = new RichTextBox();
		private readonly ListBox _uiFields = new ListBox();
		private ViewModes _viewMode = ViewModes.Designer;
		private DataSet _data;
		private string _template = string.Empty;

		public UiTXDesigner()
		{
			_uiText.Dock = DockStyle.Fill;
			_uiFields.Dock = DockStyle.Right;
			_uiFields.Width = 180;
			// Double-clicking a field inserts it at the caret, replacing any selected text.
			_uiFields.DoubleClick += delegate
			{
				if (_uiFields.SelectedItem != null)
					_uiText.SelectedText = "[" + _uiFields.SelectedItem + "]";
			};
			Controls.Add(_uiText);
			Controls.Add(_uiFields);
		}

		public ViewModes ViewMode
		{
			get { return _viewMode; }
			set
			{
				if (_viewMode == ViewModes.Designer)
					_template = getText();
				_viewMode = value;
				_uiText.ReadOnly = value == ViewModes.Viewer;
				_uiFields.Visible = value == ViewModes.Designer;
				show();
			}
		}

		/// <summary>
		/// The template.
		/// </summary>
		public string Content
		{
			get { return _viewMode == ViewModes.Designer ? getText() : _template; }
			set
			{
				_template = value ?? string.Empty;
				show();
			}
		}

		public bool HasDataSource
		{
			get { return _data != null; }
		}

		public void SetDataSource(DataSet data)
		{
			if (_viewMode == ViewModes.Designer)
				_template = getText();
			_data = data;
			_uiFields.Items.Clear();
			if (data != null)
				foreach (DataTable table in data.Tables)
					foreach (DataColumn column in table.Columns)
						_uiFields.Items.Add(table.TableName + "." + column.ColumnName);
			show();
		}

		private string getText()
		{
			// A template that starts with an RTF header is read back as RTF; anything else is read
			// as plain text.
			return _template.StartsWith(@"{\rtf") ? _uiText.Rtf : _uiText.Text;
		}

		private void show()
		{
			string text = _viewMode == ViewModes.Viewer ? merge(_template) : _template;
			if (text.StartsWith(@"{\rtf"))
				_uiText.Rtf = text;
			else
				_uiText.Text = text;
		}

		private string merge(string template)
		{
			if (_data == null)
				return template;
			// Table names cannot contain dots or brackets, and column names cannot contain
			// brackets. [Orders.Total] with 12.5 in the first Orders row becomes 12.5; an empty
			// Orders table gives an empty string; an unknown table or column leaves the field as
			// written.
			return Regex.Replace(template, @"\[([^\[\]\.]+)\.([^\[\]]+)\]", m =>
			{
				DataTable table = _data.Tables[m.Groups[1].Value];
				if (table == null || !table.Columns.Contains(m.Groups[2].Value))
					return m.Value;
				return table.Rows.Count == 0 ? string.Empty : Convert.ToString(table.Rows[0][m.Groups[2].Value]);
			});
		}
	}
}
