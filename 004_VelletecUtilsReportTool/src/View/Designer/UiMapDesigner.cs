/*
 * Edits a map's settings in a property grid, whose changes go straight into the bound Map object.
 * Beside the grid it lists the columns of the current data set.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velletec.Utils.ReportTool.View.Designer
{
	/// <summary>
	/// Ustawienia mapy (kolumny JST, wartości, nazw i kolorów, zakresy, kolory, legenda) w siatce
	/// właściwości, obok kolumn źródeł danych.
	/// </summary>
	public class UiMapDesigner : UserControl
	{
		private readonly PropertyGrid _uiProperties = new PropertyGrid();
		private readonly ListBox _uiColumns = new ListBox();
		private Map _map;
		private DataSet _dataSet;

		public UiMapDesigner()
		{
			_uiProperties.Dock = DockStyle.Fill;
			_uiColumns.Dock = DockStyle.Right;
			_uiColumns.Width = 200;
			Controls.Add(_uiProperties);
			Controls.Add(_uiColumns);
		}

		public bool Binded
		{
			// True once BindModel has received a non-null map.
			get { return _map != null; }
		}

		public Map Map
		{
			get { return _map; }
		}

		public DataSet DataSet
		{
			get { return _dataSet; }
			set
			{
				_dataSet = value;
				// Each column is shown as "Table.Column", for example "Gminy.Kod". Setting null
				// leaves the list empty.
				_uiColumns.Items.Clear();
				if (value != null)
					foreach (DataTable table in value.Tables)
						foreach (DataColumn column in table.Columns)
							_uiColumns.Items.Add(table.TableName + "." + column.ColumnName);
			}
		}

		public void BindModel(Map map)
		{
			_map = map;
			_uiProperties.SelectedObject = map;
		}
	}
}
