/*
 * Shows a document report built from a serialized template with the NineRays reporting library.
 * SetView deserializes the template bytes and sets up the viewer. Bind then registers the DataSet
 * under the name "Dane", renders it and shows the result. After rendering, Bind can raise the base
 * event with a PDF or a stored return value, keyed by the report instance id that the base
 * Bind(DataSet) writes into the ReportInstance table. Its finally block then removes that value
 * from Synchronizer. SetView must come before Bind, because Bind uses the deserialized template.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velletec.Utils.ReportTool;
using Velletec.Utils.ReportTool.Model;
using NineRays.Reporting.DOM;
using NineRays.Reporting.Components;
using NineRays.Reporting.Export;
using System.IO;
using NineRays.Reporting.Export.PDF;
using System.Reflection;
using NineRays.Reporting.View;
using NineRays.Reporting.Windows.Forms;
using NineRays.Reporting.Export.RTF;
using NineRays.Reporting.Export.Html;
using NineRays.Reporting.Export.Excel;
using NineRays.Reporting.Export.CSV;
using NineRays.Reporting.Export.ExcelXML;
using NineRays.Basics.Serialization;
using NineRays.Reporting.Rendering;
using System.Data;
using Velletec.Utils.ReportTool.Model.Utils;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Obsługa raportu w postaci faktury - wykorzystuje bibliotekę SharpShutter
	/// </summary>
	public class UiSharpShutterReport : UiAbstractReport
	{
		/// <summary>
		/// Dokument raportu
		/// </summary>
		private Document _document;

		/// <summary>
		/// Dane do widoku
		/// </summary>
		private Byte[] _viewData;

		/// <summary>
		/// Generator widoku
		/// </summary>
		private ReportGenerator _generator = new ReportGenerator();

		/// <summary>
		/// Prezentacja dokumentu
		/// </summary>
		private ReportViewer _viewer = new ReportViewer();

		/// <summary>
		/// Cleared the first time the control becomes visible, so the Content action runs once per
		/// instance.
		/// </summary>
		private bool _mustChangeVisible = true;

		/// <summary>
		/// Repeated Bind calls on one instance replace the "Dane" entry instead of adding it again.
		/// </summary>
		private bool _dataSourceAdded;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public UiSharpShutterReport()
		{
			// Each export filter is constructed and then dropped; no reference to it is kept.
			new CSVExportFilter();
			new PDFExportFilter();
			new ExcelExportFilter();
			new ExcelXMLExportFilter();
			new RTFExportFilter();
			new HtmlExportFilter();
			new DOCExportFilter();

			// The ODT filter is constructed only while the program parameter
			// Report_OdtExport_Disactive is false.
			if (!ParametryProgramuRT.Report_OdtExport_Disactive)
			{
				new OdtExportFilter();
			}

			// Field initializers have already created _viewer, so its toolbar can be searched
			// here.
			CreateAboutInfoButton();
			VisibleChanged += new EventHandler(UiSharpShutterReportVisibleChanged);
			// Paired with Dispose and the finalizer, which remove this instance from the counter.
			InstanceCounter.Add(this);
		}

		/// <summary>
		/// Tworzy przycisk "Informacja o wydruku"
		/// </summary>
		private void CreateAboutInfoButton()
		{
			// If the viewer has no ToolBar among its direct children, no button is added and no
			// error is raised.
			try
			{
				ToolBar toolBar = null;

				foreach (Control control in _viewer.Controls)
				{
					if (control is ToolBar)
					{
						toolBar = control as ToolBar;
						break;
					}
				}

				if (toolBar != null)
				{
					// The icon is read from an embedded resource of the assembly
					// "Velletec.ReportTool"; an exception here is logged and rethrown below.
					Assembly assembly = Assembly.Load("Velletec.ReportTool");
					string aboutResourceName = "Velletec.Utils.ReportTool.Resources.question_16.png";
					Stream str = assembly.GetManifestResourceStream(aboutResourceName);
					Bitmap map = new Bitmap(str);

					//Dodanie zasobów do listy
					toolBar.ImageList.Images.Add("question_16", map);

					//Dodanie pozycji do menu
					toolBar.Buttons.Add("About2");

					// The button is found again by its temporary text "About2". The loop keeps the
					// last match, and Text is then cleared so only the icon and tooltip show.
					ToolBarButton uiToolBarItem = null;
					foreach (ToolBarButton button in toolBar.Buttons)
					{
						if (button.Text == "About2")
							uiToolBarItem = button;
					}

					uiToolBarItem.Tag = "About2";
					uiToolBarItem.Name = "About2";
					uiToolBarItem.Enabled = true;
					uiToolBarItem.Text = string.Empty;
					uiToolBarItem.ImageKey = "question_16";
					uiToolBarItem.ToolTipText = "Wyświetl informację o wydruku";

					//Przypisanie akcji
					NineRays.Reporting.Windows.Forms.Action action = new NineRays.Reporting.Windows.Forms.Action();
					action.Enabled = true;
					// ShowAbout shows the report name and id and offers to copy them to the
					// clipboard.
					action.Execute += (o, e) => { ShowAbout(); };
					action.Text = string.Empty;
					action.ShowTextInToolBar = true;
					action.ToolTip = "Wyświetl informację o wydruku";
					action.Visible = true;
					action.Name = "About2";
					action.BindControl(uiToolBarItem);
					_viewer.Actions.Add(action);
				}
			}
			catch (Exception exception)
			{
				ErrorHelper.AddExceptionData(exception, "AboutReport", AboutReport());
				ErrorHelper.Save(exception, true);
				// Rethrown after logging, so a failure here makes the constructor fail.
				throw exception;
			}
		}

		/// <summary>
		/// Destruktor
		/// </summary>
		~UiSharpShutterReport()
		{
			// The finalizer also removes the instance from the counter, for objects that were
			// never disposed.
			InstanceCounter.Delete(this);
		}

		protected override void Dispose(bool disposing)
		{
			// Managed cleanup runs only on explicit disposal: the handler is unhooked, the counter
			// entry removed, and the generator and viewer released. The base class runs last and
			// unhooks the close button.
			if (disposing)
			{
				this.VisibleChanged -= new EventHandler(UiSharpShutterReportVisibleChanged);
				InstanceCounter.Delete(this);

				IDisposable generator = _generator as IDisposable;
				if (generator != null)
					generator.Dispose();
				if (_viewer != null)
					_viewer.Dispose();
				_generator = null;
				_viewer = null;
				_document = null;
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Checks whether implementation of report instance is active
		/// </summary>
		protected override bool ImplementReportInstance
		{
			get
			{
				// Returning true makes the base Bind(DataSet) write a new Guid into row 0 of the
				// ReportInstance table. It also makes GetInformationAboutReportInstanceFromDataSet
				// read that Guid back.
				return true;
			}
		}

		/// <summary>
		/// Ustawia widok
		/// </summary>
		public override void SetView(object data)
		{
			try
			{
				// Data that is not a byte array fails the cast; the error is logged and the viewer
				// is never added.
				_viewData = (Byte[])data;

				Regenerate();

				Controls.Add(_viewer);
				_viewer.BringToFront();
			}
			catch (Exception exception)
			{
				ErrorHelper.AddExceptionData(exception, "AboutReport", AboutReport());
				ErrorHelper.Save(exception, true);
			}
		}

		/// <summary>
		/// Generate report to byte array
		/// </summary>
		protected override byte[] GenerateReportToByteArray()
		{
			byte[] pdf = null;
			// Returns the Document of the ReportViewer reached by following the first child at
			// each level from this control, or null if none is reached. Called by the base class
			// only when ReturnPdfAfterRenderDocument is set.
			Document document = getRaport(this);

			var pipe = new PDFExportFilter();

			using (var iStream = new MemoryStream())
			{
				pipe.Export(document, iStream);
				pdf = iStream.ToArray();
			}

			return pdf;
		}

		/// <summary>
		/// Pobiera raport z kontrolki typu ReportViewer
		/// </summary>
		private Document getRaport(Control control)
		{
			if (control is ReportViewer)
				return ((ReportViewer)control).Document;
			else
				foreach (Control control2 in control.Controls)
					return getRaport(control2);

			return null;
		}

		/// <summary>
		/// Regeneruje raport
		/// </summary>
		private void Regenerate()
		{
			// The bytes saved by SetView are deserialized into the Document used later as the
			// generator template.
			var buffer = new MemoryStream(_viewData);

			var serializer = new XmlSerializationManager();

			_document = (Document)serializer.DeSerialize(buffer);

			// Throw mode lets rendering errors reach the catch block in Bind, which formats them.
			_generator.ExceptionMode = ExceptionMode.Throw;

			_viewer.Dock = DockStyle.Fill;
			_viewer.ShowDesigner = false;
			_viewer.ShowOpen = false;
			_viewer.ShowSave = false;
			_viewer.ShowStatusBarGrip = false;
			_viewer.ShowStatusBar = false;
			_viewer.ShowContent = true;

			// Clears the shortcut of the viewer action at index 3, which depends on the library's
			// action order.
			_viewer.Actions[3].Shortcut = Shortcut.None;
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// UiSharpShutterReport
			// 
			this.Name = "UiSharpShutterReport";
			this.Size = new System.Drawing.Size(1274, 999);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Wiąże ze źródłem danych
		/// </summary>
		public override void Bind(DataSet data, string dataMember)
		{
			try
			{
                //Assigns the data from the source to the report parameter
                if (!_dataSourceAdded)
                {
                    // The template refers to its data by the source name "Dane".
                    _generator.DataSources.Add("Dane", data);
                    _dataSourceAdded = true;
                }
                else
                {
                    _generator.DataSources["Dane"] = data;
                }

                // This is the Document deserialized in SetView; it is null if SetView has not run.
                _generator.Template = _document;
                _generator.OwnerForm = ParentForm;

                _generator.RenderDocument();
                // The viewer is given the generator only after rendering, so it shows the finished
                // document.
                _viewer.Source = _generator;

                // The instance id is read from the ReportInstance table that the base
                // Bind(DataSet) filled; it keys the return value in Synchronizer.
                HandleIfNecessaryReturnValuesAfterRenderDocument(GetInformationAboutReportInstanceFromDataSet(data));
			}
			catch (Exception exception)
			{
				string description = "";
				string message = "";
				// For a script error, each compiler error is formatted by
				// UiSharpShutterReport2.ExtractCompilerError and appended to message on its own
				// line.
				if (exception is ScriptException)
				{
					var t = (ScriptException)exception;
					if (t.CompilerResults != null &&
						(t.CompilerResults.Errors != null && t.CompilerResults.Errors.Count > 0) &&
						(t.CompilerResults != null &&
						 (t.CompilerResults.Errors != null && t.CompilerResults.Errors.Count > 0)))
					{
						foreach (var compError in t.CompilerResults.Errors)
						{
							message += Environment.NewLine +
							           UiSharpShutterReport2.ExtractCompilerError(
								           (System.CodeDom.Compiler.CompilerError)compError);
						}
					}
				}
				
				// For example, "Nie można wygenerować dokumentu\n" is followed by the exception
				// message and the compiler lines; the inner exception message, if present, is
				// added after "\nInner: \n".
				description += string.Format("Nie można wygenerować dokumentu\n{0} {1}", exception.Message, message);
				if (exception.InnerException != null)
				{
					description += string.Format("\nInner: \n{0}", exception.InnerException.Message);
				}
				// The user sees the text with the report name and id, and the exception is then
				// logged with the same details and the compiler messages.
				MessageBox.Show(AddToExceptionInfoAboutReport(description));
				ErrorHelper.AddExceptionData(exception, "AboutReport", AboutReport());
				ErrorHelper.AddExceptionData(exception, "msgAdditional", message);
				ErrorHelper.Save(exception, true);
			}
			finally
			{
				try
				{
					// This runs whether rendering succeeded or not, so the Synchronizer value for
					// this instance is always removed; a failure here is only logged.
					Synchronizer.Instance.DeleteValue(GetInformationAboutReportInstanceFromDataSet(data).Value);
				}
				catch (Exception exception)
				{
					ErrorHelper.AddExceptionData(exception, "AboutReport", AboutReport());
					ErrorHelper.Save(exception, true);
				}
			}
		}

		/// <summary>
		/// Zdarzenie zmiany widoczności kontroli
		/// </summary>
		void UiSharpShutterReportVisibleChanged(object sender, EventArgs e)
		{
			// Reacts only to the first change that makes the control visible.
			if (_mustChangeVisible)
			{
				if (this.Visible)
				{
					_mustChangeVisible = false;

					_viewer.Actions["Content"].ExecuteAction();
				}
			}
		}

		/// <summary>
		/// Zdarzenie drukowania
		/// </summary>
		internal override void Print()
		{
			try
			{
				// Failures are logged and then wrapped in an ApplicationException for the caller
				// of Print.
				_viewer.Actions["Print"].ExecuteAction();
			}
			catch (Exception exception)
			{
				ErrorHelper.AddExceptionData(exception, "AboutReport", AboutReport());
				ErrorHelper.Save(exception, true);

				throw new ApplicationException("Nie można wydrukować raportu w postaci dokumentu.", exception);
			}
		}

		/// <summary>
		/// Eksportuje raport do pliku z rozszerzeniem PDF
		/// </summary>
		public override bool ExportToPdf(string location)
		{
			try
			{
				var pdfFilter = new PDFExportFilter();
				// Exports the viewer's current document to the given path; the method returns
				// false after logging a failure.
				pdfFilter.Export(_viewer.Document, location, false);
			}
			catch (Exception exception)
			{
				ErrorHelper.AddExceptionData(exception, "AboutReport", AboutReport());
				ErrorHelper.Save(exception, true);
				return false;
			}

			return true;
		}
	}
}
