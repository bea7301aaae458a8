// Replaces dotnetCHARTING.WinForms (.netCHARTING): a chart control, here bars drawn from the series' data tables.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace dotnetCHARTING.WinForms
{
	/// <summary>A series: its name and a table whose first column names the points and whose numeric columns are values.</summary>
	public class Series
	{
		public string Name { get; set; }
		public DataTable Data { get; set; }
	}

	public class SeriesCollection : List<Series>
	{
		readonly Chart _chart;

		internal SeriesCollection(Chart chart)
		{
			_chart = chart;
		}

		/// <summary>Adds the chart's current series and starts a new one.</summary>
		public void Add()
		{
			Add(_chart.Series);
			_chart.Series = new Series();
			_chart.Invalidate();
		}
	}

	public class Chart : Control
	{
		public Chart()
		{
			SeriesCollection = new SeriesCollection(this);
			BackColor = Color.White;
			DoubleBuffered = true;
		}

		public string Title { get; set; }
		public Series Series { get; set; } = new Series();
		public SeriesCollection SeriesCollection { get; private set; }

		/// <summary>
		/// This stub draws every non-empty numeric cell of every added series as one bar. Each
		/// bar's height scales with the cell's absolute value, and its label is the row's first
		/// column. It draws no axes or legend, unlike .netCHARTING, which renders the chart type,
		/// axes and legend it is set up with.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			var g = e.Graphics;
			var area = Rectangle.Inflate(ClientRectangle, -20, -20);
			if (!string.IsNullOrEmpty(Title))
			{
				TextRenderer.DrawText(g, Title, Font, new Rectangle(area.Left, area.Top, area.Width, Font.Height), ForeColor, TextFormatFlags.HorizontalCenter);
				area = new Rectangle(area.Left, area.Top + Font.Height + 6, area.Width, area.Height - Font.Height - 6);
			}
			var bars = new List<Tuple<string, double>>();
			foreach (var series in SeriesCollection.Where(s => s.Data != null))
				foreach (DataRow row in series.Data.Rows)
					foreach (DataColumn column in series.Data.Columns.Cast<DataColumn>().Skip(1))
					{
						double value;
						if (row[column] != DBNull.Value && double.TryParse(Convert.ToString(row[column]), out value))
							bars.Add(Tuple.Create(Convert.ToString(row[0]), value));
					}
			if (bars.Count == 0 || area.Width <= 0 || area.Height <= Font.Height)
				return;
			double max = Math.Max(bars.Max(b => Math.Abs(b.Item2)), double.Epsilon);
			float width = (float)area.Width / bars.Count;
			int height = area.Height - Font.Height - 4;
			for (int i = 0; i < bars.Count; i++)
			{
				float h = (float)(Math.Abs(bars[i].Item2) / max * height);
				g.FillRectangle(Brushes.SteelBlue, area.Left + i * width + 2, area.Top + height - h, Math.Max(1, width - 4), h);
				TextRenderer.DrawText(g, bars[i].Item1, Font, new Rectangle((int)(area.Left + i * width), area.Top + height + 2, (int)width, Font.Height), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
			}
		}
	}
}
