using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Velletec.Utils.ReportTool.View.Designer
{
	/// <summary>
	/// A report template edited as its XML text beside the data sources it is bound to. A new
	/// template is made from the data sources; a template that the engine cannot read is not saved.
	/// </summary>
	public abstract class UiTemplateDesigner : UserControl
	{
		private readonly TextBox _uiTemplate = new TextBox();
		private readonly TreeView _uiDataSource = new TreeView();
		private DataSet _dataSource;

		protected UiTemplateDesigner()
		{
			_uiTemplate.Multiline = true;
			_uiTemplate.ScrollBars = ScrollBars.Both;
			_uiTemplate.WordWrap = false;
			_uiTemplate.AcceptsReturn = true;
			_uiTemplate.AcceptsTab = true;
			_uiTemplate.Font = new Font(FontFamily.GenericMonospace, 9);
			_uiTemplate.Dock = DockStyle.Fill;
			_uiDataSource.Dock = DockStyle.Right;
			_uiDataSource.Width = 200;
			Controls.Add(_uiTemplate);
			Controls.Add(_uiDataSource);
		}

		public DataSet DataSource
		{
			get { return _dataSource; }
			set
			{
				_dataSource = value;
				_uiDataSource.Nodes.Clear();
				if (value == null)
					return;
				foreach (DataTable table in value.Tables)
				{
					TreeNode node = _uiDataSource.Nodes.Add(table.TableName);
					foreach (DataColumn column in table.Columns)
						node.Nodes.Add(column.ColumnName);
				}
				_uiDataSource.ExpandAll();
				if (_uiTemplate.Text.Trim().Length == 0)
					_uiTemplate.Text = CreateTemplate(value);
			}
		}

		public void Load(byte[] data)
		{
			_uiTemplate.Text = data == null ? string.Empty : Encoding.UTF8.GetString(data);
		}

		public byte[] Save()
		{
			if (_uiTemplate.Text.Trim().Length == 0)
				_uiTemplate.Text = CreateTemplate(_dataSource ?? new DataSet());
			byte[] data = Encoding.UTF8.GetBytes(_uiTemplate.Text);
			try
			{
				Check(data);
			}
			catch (Exception ex)
			{
				throw new ApplicationException("Niepoprawny szablon raportu: " + ex.Message, ex);
			}
			return data;
		}

		/// <summary>
		/// A new template over the data sources.
		/// </summary>
		protected abstract string CreateTemplate(DataSet dataSource);

		/// <summary>
		/// Reads the template as the report's engine does; throws when it cannot.
		/// </summary>
		protected abstract void Check(byte[] template);
	}
}
