using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Velletec.Utils.ReportTool.Model;

namespace Velletec.Utils.ReportTool.View.Designer
{
	/// <summary>
	/// Prezentacja w postaci skoroszytu Excela (xls lub xlsm) z funkcjami narzędzia w formułach:
	/// wczytanie skoroszytu, edycja w arkuszu kalkulacyjnym, sprawdzenie funkcji, a obok lista
	/// źródeł danych i ich kolumn.
	/// </summary>
	public class UiExcelDesigner : UserControl
	{
		private readonly ExcelFormat _format;
		private readonly TreeView _uiSources = new TreeView();
		private byte[] _workbook;
		private string _editedFile;

		public event EventHandler PresentationReadyChanged;

		public UiExcelDesigner(ExcelFormat format)
		{
			_format = format;
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Top;
			buttons.Height = 34;
			buttons.Controls.Add(button("Wczytaj skoroszyt...", load));
			buttons.Controls.Add(button("Edytuj w arkuszu", edit));
			buttons.Controls.Add(button("Zapisz skoroszyt jako...", saveAs));
			buttons.Controls.Add(button("Sprawdź funkcje", check));
			_uiSources.Dock = DockStyle.Fill;
			Controls.Add(_uiSources);
			Controls.Add(buttons);
		}

		private static Button button(string text, Action click)
		{
			Button b = new Button();
			b.Text = text;
			b.AutoSize = true;
			b.Click += delegate { click(); };
			return b;
		}

		public bool PresentationReady
		{
			get { return _workbook != null; }
		}

		public void BindModel(byte[] workbook)
		{
			_workbook = workbook;
			onPresentationReadyChanged();
		}

		/// <summary>
		/// The data sources and their columns, with the functions that read them.
		/// </summary>
		public void BindDataSource(DataSet data)
		{
			_uiSources.Nodes.Clear();
			foreach (DataTable table in data.Tables)
			{
				TreeNode node = _uiSources.Nodes.Add(table.TableName + "   (RT_" + table.TableName + "_suma, RT_" + table.TableName + "_licz, RT_" + table.TableName + "_WstawTabele)");
				foreach (DataColumn column in table.Columns)
					node.Nodes.Add(column.ColumnName + " : " + column.DataType.Name);
			}
			_uiSources.ExpandAll();
		}

		private string extension
		{
			get { return _format.ToString(); }
		}

		private void load()
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = string.Format("Skoroszyt Excela (*.{0})|*.{0}", extension);
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				_editedFile = null;
				BindModel(File.ReadAllBytes(dialog.FileName));
			}
		}

		private void edit()
		{
			if (_workbook == null)
				return;
			_editedFile = Path.Combine(Path.GetTempPath(), "RT_Designer_" + Guid.NewGuid().ToString("N") + "." + extension);
			File.WriteAllBytes(_editedFile, _workbook);
			Process.Start(_editedFile);
		}

		private void saveAs()
		{
			byte[] workbook = SaveWorkBook();
			if (workbook == null)
				return;
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = string.Format("Skoroszyt Excela (*.{0})|*.{0}", extension);
				if (dialog.ShowDialog(this) == DialogResult.OK)
					File.WriteAllBytes(dialog.FileName, workbook);
			}
		}

		/// <summary>
		/// Lists the workbook's functions and their errors in the Excel tool.
		/// </summary>
		private void check()
		{
			byte[] workbook = SaveWorkBook();
			if (workbook != null)
				ExcelToolFactory.Instace.ShowDialog("Sprawdź funkcje", new ExcelWrapper(workbook, extension));
		}

		/// <summary>
		/// The workbook, as saved in the spreadsheet program when it was opened there.
		/// </summary>
		public byte[] SaveWorkBook()
		{
			if (_editedFile != null && File.Exists(_editedFile))
				_workbook = File.ReadAllBytes(_editedFile);
			return _workbook;
		}

		/// <summary>
		/// Leaving the page takes the edited workbook; a workbook still locked by the spreadsheet
		/// program keeps the user on the page.
		/// </summary>
		internal void ExitingFromPresentatinDesigner(object sender, CancelEventArgs e)
		{
			try
			{
				SaveWorkBook();
			}
			catch (IOException)
			{
				MessageBox.Show("Zamknij skoroszyt w arkuszu kalkulacyjnym przed przejściem dalej.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				e.Cancel = true;
			}
		}

		private void onPresentationReadyChanged()
		{
			if (PresentationReadyChanged != null)
				PresentationReadyChanged(this, EventArgs.Empty);
		}
	}
}
