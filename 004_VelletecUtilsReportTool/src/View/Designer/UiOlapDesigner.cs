/*
 * Builds a summary from a query. CreateDims sorts the query's columns into dimensions and
 * measures, and BindData loads its rows through a global temporary table. update groups those rows
 * by the ticked dimensions and sums the ticked measures into the grid, which PrintCube and
 * ExportCube output. _cube holds the chosen names between these steps, and storeLists copies the
 * ticks into it. BindData drops any earlier temporary table before making a new one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using CCubeX2;
using Velletec.Library.DbWrapper;
using Velletec.Utils.ReportTool.DbWrapper;

namespace Velletec.Utils.ReportTool.View.Designer
{
	/// <summary>
	/// Kostka OLAP: wymiary (kolumny tekstowe, daty, logiczne) i miary (kolumny liczbowe) zapytania;
	/// wynik to sumy miar w grupach wartości wybranych wymiarów. Zapisywana definicja to lista
	/// wymiarów i miar.
	/// </summary>
	public class UiOlapDesigner : UserControl
	{
		/// <summary>
		/// Serialized as &lt;cube&gt; with one &lt;dimension&gt; or &lt;measure&gt; element per
		/// chosen name directly under it, with no wrapping list element.
		/// </summary>
		[XmlRoot("cube")]
		public class CubeDefinition
		{
			[XmlElement("dimension")]
			public List<string> Dimensions = new List<string>();

			[XmlElement("measure")]
			public List<string> Measures = new List<string>();
		}

		private CubeDefinition _cube = new CubeDefinition();
		private readonly CheckedListBox _uiDimensions = new CheckedListBox();
		private readonly CheckedListBox _uiMeasures = new CheckedListBox();
		private readonly Panel _uiDesigner = new Panel();
		private readonly DataGridView _uiResult = new DataGridView();
		private DataTable _data;
		/// <summary>
		/// The grouped table shown in the grid. It stays null until update runs with data, and
		/// PrintCube and ExportCube do nothing until then.
		/// </summary>
		private DataTable _result;
		/// <summary>
		/// Name returned by createTemplateGlobal, or null when no such table is held.
		/// </summary>
		private string _temporaryTable;

		public UiOlapDesigner()
		{
			_uiDimensions.Dock = DockStyle.Fill;
			_uiDimensions.CheckOnClick = true;
			_uiMeasures.Dock = DockStyle.Bottom;
			_uiMeasures.CheckOnClick = true;
			_uiMeasures.Height = 120;
			// ItemCheck fires before the check state changes, so update is posted to run
			// afterwards. BeginInvoke needs a window handle.
			_uiDimensions.ItemCheck += delegate { if (IsHandleCreated) BeginInvoke(new MethodInvoker(update)); };
			_uiMeasures.ItemCheck += delegate { if (IsHandleCreated) BeginInvoke(new MethodInvoker(update)); };
			_uiDesigner.Dock = DockStyle.Left;
			_uiDesigner.Width = 200;
			_uiDesigner.Controls.Add(_uiDimensions);
			_uiDesigner.Controls.Add(_uiMeasures);
			_uiResult.Dock = DockStyle.Fill;
			_uiResult.ReadOnly = true;
			_uiResult.AllowUserToAddRows = false;
			Controls.Add(_uiResult);
			Controls.Add(_uiDesigner);
		}

		public bool ShowDesigner
		{
			get { return _uiDesigner.Visible; }
			set { _uiDesigner.Visible = value; }
		}

		public void LoadCube(byte[] data)
		{
			// Null or empty data keeps the current cube and lists.
			if (data == null || data.Length == 0)
				return;
			using (MemoryStream stream = new MemoryStream(data))
				_cube = (CubeDefinition)new XmlSerializer(typeof(CubeDefinition)).Deserialize(stream);
			fillLists(_cube.Dimensions, _cube.Measures);
		}

		public byte[] SaveCube()
		{
			// Copies the ticks into _cube first, so the saved XML matches what is ticked.
			storeLists();
			using (MemoryStream stream = new MemoryStream())
			{
				new XmlSerializer(typeof(CubeDefinition)).Serialize(stream, _cube);
				return stream.ToArray();
			}
		}

		/// <summary>
		/// The query's columns, from an empty template of it: text, dates and flags are dimensions,
		/// numbers are measures. Columns chosen before stay chosen.
		/// </summary>
		public void CreateDims(string sql)
		{
			storeLists();
			IOlapWrapper olap = (IOlapWrapper)WrapperFactory.Instance.GetWrapper("OlapWrapper");
			olap.createTemplateLocal(sql);
			DataTable structure;
			try
			{
				structure = WrapperFactory.Instance.GetWrapper("DynamicWrapper", olap.prepareSql(sql)).GetEmptyTable();
			}
			finally
			{
				// Runs in finally, so createTemplateLocal is followed by dropTemplate even when
				// reading the structure throws.
				olap.dropTemplate();
			}
			List<string> dimensions = new List<string>(), measures = new List<string>();
			foreach (DataColumn column in structure.Columns)
			{
				if (isMeasure(column.DataType))
					measures.Add(column.ColumnName);
				else
					dimensions.Add(column.ColumnName);
			}
			_uiDimensions.Items.Clear();
			_uiMeasures.Items.Clear();
			foreach (string name in dimensions)
				_uiDimensions.Items.Add(name, _cube.Dimensions.Contains(name));
			foreach (string name in measures)
				_uiMeasures.Items.Add(name, _cube.Measures.Count == 0 || _cube.Measures.Contains(name));
			// Drops chosen names that the query no longer has. If the query has no columns, both
			// lists stay empty and _cube is kept.
			storeLists();
		}

		private static bool isMeasure(Type type)
		{
			switch (TypeProvider.GetOlapFieldType(type))
			{
				case TxOLAPFieldType.xoft_Currency:
				case TxOLAPFieldType.xoft_Integer:
				case TxOLAPFieldType.xoft_Smallint:
				case TxOLAPFieldType.xoft_Word:
					return true;
				// A type mapped to xoft_None counts as a measure only for double, float, long and
				// uint, so a string column mapped there becomes a dimension.
				case TxOLAPFieldType.xoft_None:
					return type == typeof(double) || type == typeof(float) || type == typeof(long) || type == typeof(uint);
				default:
					return false;
			}
		}

		/// <summary>
		/// Reads the query into a global template table and shows the cube over it.
		/// </summary>
		public void BindData(string sql)
		{
			DeleteTemporaryTable();
			IOlapWrapper olap = (IOlapWrapper)WrapperFactory.Instance.GetWrapper("OlapWrapper");
			_temporaryTable = olap.createTemplateGlobal(sql);
			_data = WrapperFactory.Instance.GetWrapper("DynamicWrapper", "SELECT * FROM " + _temporaryTable).GetTable();
			// The lists are filled from the saved cube only when neither has items, so ticks
			// already made are kept.
			if (_uiDimensions.Items.Count == 0 && _uiMeasures.Items.Count == 0)
				fillLists(_cube.Dimensions, _cube.Measures);
			update();
		}

		private void fillLists(List<string> dimensions, List<string> measures)
		{
			_uiDimensions.Items.Clear();
			_uiMeasures.Items.Clear();
			foreach (string name in dimensions)
				_uiDimensions.Items.Add(name, true);
			foreach (string name in measures)
				_uiMeasures.Items.Add(name, true);
		}

		private void storeLists()
		{
			// When both lists are empty they were never filled, and returning here keeps a save
			// from wiping a loaded definition.
			if (_uiDimensions.Items.Count == 0 && _uiMeasures.Items.Count == 0)
				return;
			_cube.Dimensions = _uiDimensions.CheckedItems.Cast<string>().ToList();
			_cube.Measures = _uiMeasures.CheckedItems.Cast<string>().ToList();
		}

		/// <summary>
		/// Sums of the chosen measures in the groups of the chosen dimensions' values.
		/// </summary>
		private void update()
		{
			storeLists();
			if (_data == null)
				return;
			// Chosen names missing from the data are left out of the result.
			List<string> dimensions = _cube.Dimensions.Where(d => _data.Columns.Contains(d)).ToList();
			List<string> measures = _cube.Measures.Where(m => _data.Columns.Contains(m)).ToList();
			_result = new DataTable("Kostka");
			foreach (string d in dimensions)
				_result.Columns.Add(d, _data.Columns[d].DataType);
			foreach (string m in measures)
				_result.Columns.Add(m, typeof(decimal));
			// Rows are keyed by their dimension values joined with a separator. With dimensions
			// Region and Year, the rows (N, 2020, 5), (N, 2020, null) and (S, 2020, 3) give N/2020
			// with 5 and S/2020 with 3. With no dimensions every row shares one key, which gives a
			// single row of totals.
			foreach (var group in _data.Rows.Cast<DataRow>().GroupBy(r => string.Join("\u0001", dimensions.Select(d => Convert.ToString(r[d])))))
			{
				DataRow row = _result.NewRow();
				DataRow first = group.First();
				foreach (string d in dimensions)
					row[d] = first[d];
				foreach (string m in measures)
					row[m] = group.Where(r => r[m] != DBNull.Value).Sum(r => Convert.ToDecimal(r[m]));
				_result.Rows.Add(row);
			}
			_uiResult.DataSource = _result;
		}

		public void PrintCube(bool showDialog)
		{
			if (_result == null)
				return;
			// One queue is shared by all PrintPage calls, so each page carries on where the
			// previous one stopped.
			Queue<string> lines = new Queue<string>(lineTexts("  "));
			using (PrintDocument document = new PrintDocument())
			using (Font font = new Font("Arial", 8))
			{
				document.DocumentName = "Kostka OLAP";
				document.PrintPage += (s, e) =>
				{
					float y = e.MarginBounds.Top;
					// A line is drawn only if it fits. With a 900-unit margin height and a font
					// height of 13, a page takes 69 lines, and HasMorePages asks for another page
					// while lines remain.
					while (lines.Count > 0 && y + font.Height <= e.MarginBounds.Bottom)
					{
						e.Graphics.DrawString(lines.Dequeue(), font, Brushes.Black, e.MarginBounds.Left, y);
						y += font.Height;
					}
					e.HasMorePages = lines.Count > 0;
				};
				if (showDialog)
				{
					using (PrintDialog dialog = new PrintDialog())
					{
						dialog.Document = document;
						if (dialog.ShowDialog(this) != DialogResult.OK)
							return;
					}
				}
				document.Print();
			}
		}

		public void ExportCube()
		{
			if (_result == null)
				return;
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = "CSV (*.csv)|*.csv";
				if (dialog.ShowDialog(this) == DialogResult.OK)
					File.WriteAllLines(dialog.FileName, lineTexts(";").ToArray(), Encoding.UTF8);
			}
		}

		/// <summary>
		/// Yields a header of column names, then one line per row. Values are joined by two spaces
		/// for printing and by a semicolon for CSV.
		/// </summary>
		private IEnumerable<string> lineTexts(string separator)
		{
			yield return string.Join(separator, _result.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
			foreach (DataRow row in _result.Rows)
				yield return string.Join(separator, row.ItemArray.Select(v => Convert.ToString(v)));
		}

		public void DeleteTemporaryTable()
		{
			if (_temporaryTable == null)
				return;
			try
			{
				((IOlapWrapper)WrapperFactory.Instance.GetWrapper("OlapWrapper")).dropTemplate(_temporaryTable);
			}
			catch (Exception ex)
			{
				// A failure is logged and the name is cleared anyway, so a failed drop is not
				// tried again.
				ErrorHelper.Save(ex, false);
			}
			_temporaryTable = null;
		}
	}
}
