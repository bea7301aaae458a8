/*
 * Shows a PerpetuumSoft report inside a WinForms control and prints or exports it. SetView
 * deserializes the template bytes into a Document and adds a configured ReportViewer to the
 * control. Bind then supplies a DataSet as the 'Dane' source, renders the template with the
 * ReportGenerator and hands the generator to the viewer. Print, the export methods and
 * GenerateReportToByteArray act on the document the viewer holds, so they need a successful Bind
 * first. Errors are logged through ErrorHelper with report details; some methods then rethrow or
 * return false, others only log.
 */
using System;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using PerpetuumSoft.Framework.Localization;
using PerpetuumSoft.Framework.Serialization;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Export;
using PerpetuumSoft.Reporting.Export.Csv;
using PerpetuumSoft.Reporting.Export.Pdf;
using PerpetuumSoft.Reporting.Export.Excel;
using PerpetuumSoft.Reporting.Export.ExcelXml;
using PerpetuumSoft.Reporting.Export.Rtf;
using PerpetuumSoft.Reporting.Export.Html;
using PerpetuumSoft.Reporting.Rendering;
using PerpetuumSoft.Reporting.View;
using PerpetuumSoft.Reporting.Windows.Forms;

using Action=PerpetuumSoft.Reporting.Windows.Forms.Action;
using Velletec.Utils.ReportTool.Model.Utils;
using Velletec.Utils.ReportTool.Model;

namespace Velletec.Utils.ReportTool
{
    /// <summary>
    /// Obsługuje wydruk raportu formatu PerpetuumSoft.
    /// </summary>
    public class UiSharpShutterReport2 : UiAbstractReport
    {
        #region Class data

        /// <summary>
        /// Renders the template; created once and reused by every Bind.
        /// </summary>
        private ReportGenerator _generator = new ReportGenerator();
        private ReportViewer _viewer = new ReportViewer();
        /// <summary>
        /// Cleared the first time the control becomes visible.
        /// </summary>
        private bool _mustChangeVisible = true;

        private DataSet dataSet;

        /// <summary>
        /// Template deserialized by SetView and given to the generator as its template in Bind.
        /// </summary>
        private Document _document = null;
        private byte[] _viewData = null;
        /// <summary>
        /// Records whether Bind has already added the 'Dane' source, so later calls replace it
        /// instead of adding it again.
        /// </summary>
        private bool _daneAdded = false;
        #endregion

        #region Initializers/Finalizers
        public UiSharpShutterReport2() 
        {
            LoadLocalization();
            // Export filter objects are created and not kept, so only what their constructors do
            // remains; the ODT filter is skipped when the program parameter disables it.
            new CsvExportFilter();
            new PdfExportFilter();
            new ExcelExportFilter();
            new ExcelXmlExportFilter();
            new RtfExportFilter();
            new HtmlExportFilter();
            new Velletec.Utils.ReportTool.Model.DOCExportFilterForNewVersion();
            if (!ParametryProgramuRT.Report2_OdtExport_Disactive)
            {
                new Velletec.Utils.ReportTool.Model.OdtExportFilterForNewVersion();
            }
            new Velletec.Utils.ReportTool.Model.XMLExportFilterForNewVersion();

            // A failure while adding the About button is logged and rethrown, so the constructor
            // fails.
            CreateAboutInfoButton();

            VisibleChanged+=new EventHandler(UiSharpShutterReportVisibleChanged);
            // Registered here and removed on dispose or in the finalizer, so the counter tracks
            // instances until they are disposed or collected.
            InstanceCounter.Add(this);
        }

        /// <summary>
        /// Component.Dispose suppresses finalization, so this runs only for instances that were
        /// never disposed.
        /// </summary>
        ~UiSharpShutterReport2()
        {
            InstanceCounter.Delete(this);
        }

        private void CreateAboutInfoButton()
        {
            try
            {                
                // The toolbar is looked up by its control name; if it is not found, no button is
                // added.
                ToolStrip tsToolbar = _viewer.Controls["toolBar"] as ToolStrip;
                if (tsToolbar != null)
                {                    
                    ToolStripItem tsiHeadersAndFooters = tsToolbar.Items.Add("About");

                    tsiHeadersAndFooters.Tag = "About";
                    tsiHeadersAndFooters.Enabled = true;
                    tsiHeadersAndFooters.Text = "O wydruku";                    
                    tsiHeadersAndFooters.ToolTipText = "Wyświetl informację o wydruku";
                    tsiHeadersAndFooters.Click += 
                        new EventHandler((object o, EventArgs e) => 
                        {
                            ShowAbout();
                        });                   
                }
            }
            catch(Exception eX)
            {
                ErrorHelper.AddExceptionData(eX, "AboutReport", AboutReport());
                ErrorHelper.Save(eX, true);
                throw eX;
            }
        }

        public void SetXmlFilter()
        {
            // Creates the XML export filter factory; the object is not kept.
            new XMLExportFilterForNewVersion.XMLExportFilterFactory();
           
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribing with a new delegate for the same method removes the handler
                // registered in the constructor.
                VisibleChanged -= new EventHandler(UiSharpShutterReportVisibleChanged);
                InstanceCounter.Delete(this);

                _generator = null;
                _viewer = null;
                _document = null;
            }
            base.Dispose(disposing); 
        }

        private void LoadLocalization()
        {
            try
            {
                // Builds the path of Polish.xml in the executable's folder, e.g. C:\App\app.exe
                // gives C:\App\Polish.xml.
                string path = Application.ExecutablePath;                
                int i = path.LastIndexOf("\\");
                path = path.Substring(0, i);
                path = path + "\\Polish.xml";

                LocalizationFile localizationFile = new LocalizationFile();
                localizationFile.Read(path);

                Language language = new Language();
                language.AddLocalizationFile(localizationFile);
                // Language.CurrentLanguage is static, so this setting applies to every report in
                // the process.
                Language.CurrentLanguage = language;
                Language.LocalizeProperties = true;
            }
            catch(Exception eX)
            {
                // A missing or unreadable file is only logged; construction continues.
                ErrorHelper.AddExceptionData(eX, "AboutReport", AboutReport());
                ErrorHelper.Save(eX, true);
            }
        }
        #endregion
#region IInstance interface impl.

        protected override bool ImplementReportInstance
        {
            get => true;
        }
       
#endregion

        #region IReportParent interface impl.

        public override void SetView(Object data)
        {
            try
            {
                // Must be a byte array holding the serialized template.
                _viewData = (byte[])data;

                // Deserializes the template and configures the viewer before it is added to the
                // control.
                regenerate();

                Controls.Add(_viewer);
                _viewer.BringToFront();

                // Hooks the viewer's Find action so that using it runs
                // UiSharpShutterReport2_Execute.
                _viewer.Actions["Find"].Execute +=
                    new EventHandler(UiSharpShutterReport2_Execute);
            }
            catch(Exception eX)
            {
                // Errors are logged and not rethrown.
                ErrorHelper.AddExceptionData(eX, "AboutReport", AboutReport());
                ErrorHelper.Save(eX, true);
            }
        }

        #endregion

        #region Członki interfejsu IFundationReport

        protected override Byte[] GenerateReportToByteArray()
        {
            Byte[] resultArray = null;

            // Uses the document currently held by the viewer, so the report must have been
            // rendered by Bind.
            Document doc = getReport(this);

            PdfExportFilter pef = new PdfExportFilter();

            // Exports to PDF in memory and returns the whole stream as a byte array.
            using (MemoryStream ms = new MemoryStream())
            {
                pef.Export(doc, ms);

                resultArray = ms.ToArray();

            }
            return resultArray;
        }
         
        /// <summary>
        /// Returns the Document of a ReportViewer reached by descending through the control's
        /// children, or null if none is reached.
        /// </summary>
        private Document getReport(Control control)
        {
            if(control is PerpetuumSoft.Reporting.View.ReportViewer)
            {
               return ((PerpetuumSoft.Reporting.View.ReportViewer)control).Document;             
            }

            foreach(Control child in control.Controls)
            {
               return getReport(child);
            }

            return null;
        }

        private void regenerate()
        {
            // set template
            MemoryStream ms = new MemoryStream(_viewData);
            // The template bytes are XML read by the library's serializer; a stream that is not a
            // serialized Document fails the read or the cast.
            XSerializationManager manager = new XSerializationManager();
            XmlReader reader = XmlReader.Create(ms);

            _document = (Document)manager.Deserialize(reader);

            // ThrowAndStop makes rendering errors surface as exceptions, which Bind catches and
            // reports.
            _generator.ExceptionMode = ExceptionMode.ThrowAndStop;

            _viewer.Dock = DockStyle.Fill;
            _viewer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _viewer.ShowDesigner = false;
            _viewer.ShowOpen = false;
            _viewer.ShowSave = false;
            _viewer.ShowStatusBarGrip = false;
            // The status bar follows the ParametryProgramuRT.Report2_NumeracjaStronActive setting.
            _viewer.ShowStatusBar = ParametryProgramuRT.Report2_NumeracjaStronActive;

        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UiSharpShutterReport2
            // 
            this.Name = "UiSharpShutterReport2";
            this.Size = new System.Drawing.Size( 1274, 999 );
            this.ResumeLayout( false );

        }

        /// <summary>
        /// The whole DataSet is exposed to the template under the name 'Dane'.
        /// </summary>
        public override void Bind( DataSet data , string dataMember )
        {
            try
            {
                // The source is added on the first call; afterwards the existing entry is
                // replaced.
                if (!_daneAdded)
                {
                    _generator.DataSources.Add("Dane", data);
                    _daneAdded = true;
                }
                else
                {
                    _generator.DataSources["Dane"] = data;
                }
                // Uses the template set by SetView, so SetView has to run first.
                _generator.Template = _document;

                _generator.OwnerForm = this.ParentForm;
                _generator.RenderDocument();

                // Source is set only after rendering succeeds.
                _viewer.Source = _generator;

                HandleIfNecessaryReturnValuesAfterRenderDocument(GetInformationAboutReportInstanceFromDataSet(data));
                
            }
            catch(Exception eX)
            {
                string sPomoc = "";
                string msgAdditional = "";
                // For script errors, each compiler message from the report's scripts is appended
                // on its own line, formatted by ExtractCompilerError.
                if (eX is ScriptException)
                {
                    ScriptException ex = (ScriptException)eX;                   
                    if (ex.CompilerResults != null && ex.CompilerResults.Errors != null && ex.CompilerResults.Errors.Count > 0)
                    {
                        foreach (System.CodeDom.Compiler.CompilerError ce in ex.CompilerResults.Errors)
                        {
                            msgAdditional += Environment.NewLine + ExtractCompilerError(ce);
                        }
                    }
                }
                sPomoc = "";
                sPomoc += (string.Format("Nie można wygenerować dokumentu\n{0}{1}",
                    eX.Message, msgAdditional));

                // Only the first inner exception's message is added.
                if (eX.InnerException != null)
                {
                    sPomoc += (string.Format("\nInner: \n{0}",
                        eX.InnerException.Message));
                }

                ErrorHelper.AddExceptionData(eX, "AboutReport", AboutReport());
                if (msgAdditional != string.Empty)
                {
                    ErrorHelper.AddExceptionData(eX, "msgAdditional", msgAdditional);
                }

                ErrorHelper.Save(eX, true);

                // The message box appears only in an interactive session, so a non-interactive
                // process logs without blocking.
                if(Environment.UserInteractive == true) System.Windows.Forms.MessageBox.Show(AddToExceptionInfoAboutReport(sPomoc));
            }
            finally
            {
                // Runs whether rendering succeeded or not; a failure to delete the entry is only
                // logged.
                try
                {
                    // Kasowanie informacji o kontrolce potrzebnej do komunikacji danych
                    Synchronizer.Instance.DeleteValue(GetInformationAboutReportInstanceFromDataSet(data).Value);
                }
                catch (Exception eX)
                {
                    ErrorHelper.AddExceptionData(eX, "AboutReport", AboutReport());
                    ErrorHelper.Save(eX, true);
                }
            }
        }

        #endregion

        #region Event handlers for the class control

        private void UiSharpShutterReportVisibleChanged(Object sender, EventArgs e)
        {
            // Flips once, on the first time the control is shown.
            if(_mustChangeVisible && Visible)
            {
                _mustChangeVisible = false;
            }
        }

        private void UiSharpShutterReport2_Execute(Object sender, EventArgs e)
        {
            // Disables the Find action that raised the event, then refreshes the viewer.
            if(sender is Action)
            {
                ((Action)sender).Enabled = false;
            }
            _viewer.Refresh();
        }

        #endregion

        #region Działania na dokumencie

        internal override void Print()
        {
            try
            {
                // Printing failures are logged and rethrown as an ApplicationException carrying
                // the original as inner exception.
                _viewer.PrintReport();
            }
            catch(Exception e)
            {
                ErrorHelper.AddExceptionData(e, "AboutReport", AboutReport());
                ErrorHelper.Save(e, true);
                throw new ApplicationException("Nie można wydrukować raportu w postaci dokumentu.", e);
            }
        }

        public override bool ExportToTxt(string location)
        {
            try
            {
                // Text export uses a filter from TxtExportFilterFactory; like the PDF export it
                // returns false after logging any failure and true otherwise.
                ExportFilter exportFilter = TxtExportFilterFactory.Factory.CreateFilter();
                exportFilter.Export(_viewer.Document, location, false);
            }
            catch(Exception e)
            {
                ErrorHelper.AddExceptionData(e, "AboutReport", AboutReport());
                ErrorHelper.Save(e, true);

                return false;
            }
            return true;
        }

        public override bool ExportToPdf(string location)
        {
            try
            {
                PdfExportFilter exportFilter = new PdfExportFilter();
                exportFilter.Export(_viewer.Document, location, false);
            }
            catch (Exception e)
            {
                ErrorHelper.AddExceptionData(e, "AboutReport", AboutReport());
                ErrorHelper.Save(e, true);

                return false;
            }
            return true;
        }
        
        private Form findForm = null;

        protected override void onClose()
        {
            // Closes the find window when one is held, before the base close logic runs.
            if (findForm != null)
                 findForm.Close();

            base.onClose();
        }

        #endregion
        public static string ExtractCompilerError(System.CodeDom.Compiler.CompilerError error)
        {
            // Formats one compiler message as '[file] Error in line L in column C : (number)
            // text', with ' Warning' in place of ' Error' for warnings.
            return new StringBuilder()
            .Append("[").Append(error.FileName).Append("]")
            .Append(error.IsWarning ? " Warning" : " Error")
            .Append(" in line ").Append(error.Line)
            .Append(" in column ").Append(error.Column)
            .Append(" : ")
            .Append("(").Append(error.ErrorNumber).Append(") ")
            .Append(error.ErrorText).ToString();
        }
    }
}
