/*
 * A single shared listener passes each Show event of the Excel tool to the context captured by
 * Initialize. There it lists the request's workbook functions in a modal window, one row each with
 * sheet, cell, formula and error text. Dispose only unsubscribes.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Velletec.Utils.ReportTool.Model;
using Velletec.Utils.ReportTool.Model.ExcelReader;

namespace Velletec.Utils.ReportTool.View.Designer
{
	/// <summary>
	/// Answers the Excel tool's requests (ExcelToolFactory.Show, raised on a worker thread) on the
	/// thread that initialized it: the functions of the request's workbook with their errors.
	/// </summary>
	public class ExcelToolListener : IDisposable
	{
		private static readonly ExcelToolListener _instance = new ExcelToolListener();
		private SynchronizationContext _context;

		private ExcelToolListener()
		{
		}

		public static ExcelToolListener Instance
		{
			get { return _instance; }
		}

		public void Initialize()
		{
			// Initialize has to run before the first Show event, because factory_Show posts
			// through this context.
			_context = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
			// Removing the handler first keeps a repeated Initialize from subscribing twice.
			ExcelToolFactory.Instace.Show -= factory_Show;
			ExcelToolFactory.Instace.Show += factory_Show;
		}

		public void Dispose()
		{
			ExcelToolFactory.Instace.Show -= factory_Show;
		}

		private void factory_Show(object sender, EventArgs e)
		{
			ExcelToolFactory factory = (ExcelToolFactory)sender;
			// Action and Wrapper are read now, on the raising thread, so the posted call keeps
			// this event's values.
			string action = factory.Action;
			ExcelWrapper wrapper = factory.Wrapper;
			_context.Post(delegate { show(action, wrapper); }, null);
		}

		private static void show(string action, ExcelWrapper wrapper)
		{
			using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
			{
				ListView list = new ListView();
				list.Dock = DockStyle.Fill;
				list.View = System.Windows.Forms.View.Details;
				list.Columns.Add("Arkusz", 60);
				list.Columns.Add("Komórka", 80);
				list.Columns.Add("Funkcja", 300);
				list.Columns.Add("Błąd", 300);
				try
				{
					// The cell text has the form "R3C5" for row 3, column 5.
					foreach (ExcelFunction function in wrapper.ExcelFunctions)
						list.Items.Add(new ListViewItem(new string[] { function.SheetIndex.ToString(), "R" + function.Row + "C" + function.Column, function.Function, function.ErrorText }));
				}
				finally
				{
					// This runs even when reading the functions throws, and the window is then not
					// shown.
					ExcelWrapper.EndExcelProcessing();
				}
				form.Text = action;
				form.Size = new System.Drawing.Size(760, 400);
				form.StartPosition = FormStartPosition.CenterScreen;
				form.Controls.Add(list);
				form.ShowDialog();
			}
		}
	}
}
