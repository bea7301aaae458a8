using System;
using System.Windows.Forms;
using Velletec.Utils.ReportTool;
using NineRays.Reporting.DOM;
using NineRays.Reporting.Components;
using NineRays.Reporting.Export;
using dotnetCHARTING.WinForms;
using System.Data;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Widok wyświetlający wykres
	/// </summary>
	public class UiChartReport : UiAbstractReport
	{
		/// <summary>
		/// Ustawia widok na podstawie zbioru bajtów
		/// </summary>
		public override void SetView(object data)
		{
			if (data is byte[])
			{
				try
				{
					//Pobranie szablonu wykresu
					string template = byteArrayToString((byte[])data);
					// Any failure in reading or compiling the template is swallowed, leaving the
					// default chart in place.
					_simpleChart = SimpleChart.ReadXml(template);

					//Próba skompilowania szablonu
					_chart = _simpleChart.GetChart();
					
					this.Controls.Add(_chart);
					_chart.Dock = DockStyle.Fill;
					_chart.BringToFront();
				}
				catch (Exception)
				{
					this.Controls.Add(_chart);
					_chart.Dock = DockStyle.Fill;
					_chart.BringToFront();
				}
			}
		}

		/// <summary>
		/// Wiąże źródło danych
		/// </summary>
		public override void Bind(DataSet data, string dataMember)
		{
			// Only the first table is used; the dataMember argument is ignored.
			_chart.Series.Name = data.Tables[0].TableName;
			_chart.Series.Data = data.Tables[0];
			_chart.SeriesCollection.Add();
		}

		/// <summary>
		/// Obiekt wykresu
		/// </summary>
		private Chart _chart = new dotnetCHARTING.WinForms.Chart();

		/// <summary>
		/// Szablon wykresu
		/// </summary>
		private SimpleChart _simpleChart = new SimpleChart();
	}
}
