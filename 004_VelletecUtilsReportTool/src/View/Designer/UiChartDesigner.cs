using System;
using System.Data;
using System.Windows.Forms;

namespace Velletec.Utils.ReportTool.View.Designer
{
	/// <summary>
	/// Szablon wykresu w siatce właściwości i podgląd wykresu na danych raportu.
	/// </summary>
	public class UiChartDesigner : UserControl
	{
		private readonly PropertyGrid _uiProperties = new PropertyGrid();
		private readonly Panel _uiPreview = new Panel();
		private SimpleChart _chart;
		private DataSet _data;

		public UiChartDesigner()
		{
			_uiProperties.Dock = DockStyle.Left;
			_uiProperties.Width = 260;
			_uiProperties.PropertyValueChanged += delegate { preview(); };
			_uiPreview.Dock = DockStyle.Fill;
			Controls.Add(_uiPreview);
			Controls.Add(_uiProperties);
		}

		public bool Binded
		{
			get { return _chart != null; }
		}

		public SimpleChart Chart
		{
			get { return _chart; }
		}

		public void BindModel(SimpleChart chart)
		{
			_chart = chart;
			_uiProperties.SelectedObject = chart;
			preview();
		}

		public void BindDataSource(DataSet data)
		{
			_data = data;
			preview();
		}

		/// <summary>
		/// Edits in the grid go straight into the template, so there is nothing left to take over.
		/// </summary>
		public void SaveModel()
		{
			_uiProperties.Refresh();
		}

		private void preview()
		{
			foreach (Control old in _uiPreview.Controls)
				old.Dispose();
			_uiPreview.Controls.Clear();
			if (_chart == null)
				return;
			dotnetCHARTING.WinForms.Chart chart = _chart.GetChart();
			chart.Dock = DockStyle.Fill;
			if (_data != null && _data.Tables.Count > 0)
			{
				chart.Series.Name = _data.Tables[0].TableName;
				chart.Series.Data = _data.Tables[0];
				chart.SeriesCollection.Add();
			}
			_uiPreview.Controls.Add(chart);
		}
	}
}
