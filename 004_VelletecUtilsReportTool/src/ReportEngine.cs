/*
 * Loads a stored report by id and builds its filter form from the filter XML saved with that
 * report. The report's latest version is found through the "ReportWrapper" wrapper, and
 * TypeProvider creates a typed presentation object for it. When the form has filter groups, the
 * engine returns the form and keeps the presentation object in _createdForms until the form raises
 * Accept or Cancel. When no input is needed, the engine fetches and binds the data at once, then
 * prints or shows the report and returns null. Static events let host code act before data
 * retrieval and before binding, and the nested Config class holds process-wide static settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Velletec.Library.DbWrapper;
using Velletec.Utils.ReportTool.DbWrapper;
using Velletec.Utils.ReportTool.Model;
using Velletec.Utils.ReportTool.Model.Layout;
using Velletec.Utils.ReportTool.Model.Utils;
using Velletec.PriorityUtils;

namespace Velletec.Utils.ReportTool
{
    /// <summary>
    /// Główna klasa odpowiedzialna za pracę z raportami.
    /// </summary>
    [NineRays.Reporting.RegisterKeyAttribute("REGISTER_KEY_PLACEHOLDER")]
    public class ReportEngine
    {
        /// <summary>
        /// Armed by SavePDFToFileOnClose and read only in ReportUi_BeforeClose, so it takes effect
        /// only for forms loaded through LoadReportAndSaveAsPDFOnClose.
        /// </summary>
        private bool _saveToFileWhenShowed = false;
        /// <summary>
        /// Destination path handed to GenerateReportToPdf when such a form closes.
        /// </summary>
        private string _saveExportToFile;
        /// <summary>
        /// Id remembered by LoadReportAndSaveAsPDFOnClose; the close handler exports only when it
        /// differs from Guid.Empty. It holds one value for the whole engine, so it is the most
        /// recent id loaded that way.
        /// </summary>
        private Guid _reportId;

        #region Atrybuty konfiguracyjne tej instancji programu
        /// <summary>
        /// Zawiera różne wartości konfiguracyjne skonfigurowane globalnie
        /// </summary>
        public class Config
        {
            /// <summary>
            /// These static owner and application fields are assigned by the host and are not read
            /// in this file.
            /// </summary>
            public static string OwnerStreet;
            public static string OwnerNumber;
            public static string OwnerCity;
            public static string OwnerZip;
            public static string OwnerNip;
            public static string AgreementNumber;
            public static string OwnerShortName;
            public static Guid ApplicationId;
            public static Guid ApplicationInstanceId;
            public static string ApplicationInstanceName;

            /// <summary>
            /// Always "1.0", the only string IsVersionCompatibile accepts.
            /// </summary>
            public static string EngineVersion
            {
                get
                {
                    return "1.0";
                }
            }

            public static string Owner
            {
                get { return _owner; }
                set { _owner = value; }
            }
            /// <summary>
            /// Owner returns "test" until the host assigns another value.
            /// </summary>
            private static string _owner = "test";

            public static Guid OwnerId = Guid.Empty;

            /// <summary>
            /// Read once, when Config's static fields are first initialized; it is null if the
            /// appSettings key is absent.
            /// </summary>
            public static string WebServiceUrl = System.Configuration.ConfigurationManager.AppSettings["ReportToolWebServiceUrl"];

            public static bool SimplySqlEditor
            {
                get { return _simplySqlEditor; }
                set { _simplySqlEditor = value; }
            }
            private static bool _simplySqlEditor = false;

            /// <summary>
            /// Static default view mode for the template editor, shared by every engine.
            /// </summary>
            public static VelletecTemplateEditor2.VelletecTemplateEditor.ViewModes TXViewMode = VelletecTemplateEditor2.VelletecTemplateEditor.ViewModes.ModeAdaptive;

            /// <summary>
            /// Przypisywana szerokość grafiki
            /// </summary>
            public static int? OverrideWidth
            {
                get { return _overrideWidth; }
                set { _overrideWidth = value; }
            }
            /// <summary>
            /// Null means no width override is applied.
            /// </summary>
            private static int? _overrideWidth = null;

            /// <summary>
            /// Objekt generujący skrypty przed zapytaniem SQL z Rozpoznawal
            /// </summary>
            public static PreScriptGenerator PreScriptGenerator
            {
                get { return _preScriptGenerator; }
                set { _preScriptGenerator = value; }
            }
            /// <summary>
            /// One instance is created when Config is first used, and it is shared process-wide;
            /// assigning a new generator affects every engine.
            /// </summary>
            private static PreScriptGenerator _preScriptGenerator = new PreScriptGenerator();

            /// <summary>
            /// Gdy true parametry filtrów zostaną automatycznie zwolnione po wykonaniu raportu.
            /// Ale będzie to widoczne dopiero przy drugim użyciu raportu.
            /// Gdy false parametry muszą być zwolnione ręcznie i w
            /// tym wypadku można wywoływać to samo okno wielokrotnie bez
            /// utraty wcześniejszych uzupełnionych wartości.
            /// </summary>
            public static bool AutoReleaseFilters = true;

            /// <summary>
            /// Gdy true może tylko użytkownik zarejestrowany w tabeli RaportEditors może
            /// skorzystać z komendy szybkiej listy raportów (szybszej)
            /// </summary>
            public static bool ReportListBoost = false;

            /// <summary>
            /// Jak sortować versje raportów
            /// </summary>
            public static VersionOrderType VersionOrderType = ReportEngine.VersionOrderType.OrderByCreateDateColumn;

            /// <summary>
            /// Yyes - raport z poziomu edytora umożliwia kopiowanie do wszystkich wersji z poprzednich
            /// No - tradycyjnie kopiowanie do aktualnej edytowanej wersji
            /// </summary>
            public static bool EnableCopyAllSqlVersions = false;
            /// <summary>
            /// Used for test purposes - only!!! Bez zanignorowania nie pozwala uruchomieć raportów tylko do wydruku.
            /// </summary>
            public static bool DisableServiceType = false;
        }
        #endregion

        #region Metody na obiekcie engine wykorzystywane przy aktualizacji wersji raportów
        /// <summary>
        /// Maps each pending UiReportForm (keyed by reference) to the UiAbstractReport built for
        /// it. Entries are added when a form is returned to the caller, looked up in form_Accept
        /// and removed in releaseForm.
        /// </summary>
        private  Hashtable _createdForms = new Hashtable();

        /// <summary>
        /// Overwritten by every id-based load and by GenerateReport with the caller's collection,
        /// which may be null. Since the engine has one field, the latest load's parameters are the
        /// ones form_Accept re-applies and merges for any form still pending.
        /// </summary>
        private SimpleParameterCollection _parametryStartowe = new SimpleParameterCollection();
        public SimpleParameterCollection ParametryStartowe
        {
            get { return _parametryStartowe; }
        }

        /// <summary>
        /// Copied onto each presentation object built by the form and id-based LoadReport paths and
        /// by LoadReportOnlyParameters, but not by GenerateReport or the DataSet overload.
        /// </summary>
        public bool ReturnPdfAfterRenderDocument
        {
            get { return _returnPdfAfterRenderDocument; }
            set { _returnPdfAfterRenderDocument = value; }
        }

        /// <summary>
        /// Works like ReturnPdfAfterRenderDocument; setting either flag makes the engine subscribe
        /// to the presentation object's return event.
        /// </summary>
        public bool ReturnValuesAfterRenderDocument { get; set; }
        private bool _returnPdfAfterRenderDocument = false;

        #endregion

        /// <summary>
        /// Raised by Report_ReturnValuesAfterRenderDocumentEvent with the engine, not the
        /// presentation object, as sender.
        /// </summary>
        public event EventHandler<ReturnValuesAfterRenderDocumentEventArgs> ReturnValuesAfterRenderDocumentEvent;

        public ReportEngine()
        {
            // Every engine is registered here, and the finalizer removes it.
            InstanceCounter.Add(this);
        }

        ~ReportEngine()
        {
            // Runs only when the garbage collector finalizes the engine, so the counter can still
            // include engines that are no longer used.
            InstanceCounter.Delete(this);
        }

        /// <summary>
        /// Only stores the path; the export happens when a form loaded with
        /// LoadReportAndSaveAsPDFOnClose raises BeforeClose, so call this before that form closes.
        /// </summary>
        public void SavePDFToFileOnClose(string filePath)
        {
            _saveToFileWhenShowed = true;
            _saveExportToFile = filePath;
        }

        /// <summary>
        /// Uses the latest stored version; failures from GetLastVersion reach the caller unwrapped,
        /// because the lookup runs outside the inner try. Returns null when the report needed no
        /// filter input.
        /// </summary>
        public UiReportForm LoadReport(Guid reportId)
        {
            Report report = getReportFromReportId(reportId);

            return LoadReport(report);
        }

        public UiReportForm LoadReportAndSaveAsPDFOnClose(Guid reportId)
        {
            Report report = getReportFromReportId(reportId);

            UiReportForm ret = LoadReport(report);
            // A null result means the report was already printed or shown, so no close handler is
            // attached and nothing is exported.
            if (ret != null)
                ret.BeforeClose += new EventHandler(ReportUi_BeforeClose);
            _reportId = reportId;

            return ret;
        }

        void ReportUi_BeforeClose(object sender, EventArgs e)
        {
            // The handler detaches itself first so that a repeated BeforeClose does not export
            // twice.
            UiReportForm ui = (UiReportForm)sender;
            ui.BeforeClose -= ReportUi_BeforeClose;

            if (_saveToFileWhenShowed)
            {
                // Each filter control's Name and Value becomes a parameter of the export run.
                Filter[] controls = ui.getFiltersControls();

                SimpleParameterCollection dictionary = new SimpleParameterCollection();
                
                foreach (Filter ctrl in controls)
                {
                    dictionary.Add(ctrl.Name, ctrl.Value);
                }

                if (_reportId != Guid.Empty)
                {
                    // The export regenerates the report from the database through GenerateReport
                    // rather than reusing the displayed object, and this overwrites
                    // _parametryStartowe with the control values.
                    GenerateReportToPdf(_reportId, dictionary, _saveExportToFile);
                }
            }
        }

        public UiReportForm LoadReport(Report report)
        {
            // Builds filters and never prints, whatever report.PrintOnly holds; PrintReport uses
            // the two-argument overload for printing.
            return LoadReport(report, true, false);
        }

        internal UiReportForm LoadReport(Report report, Boolean printOnly)
        {
            return LoadReport(report, true, printOnly);
        }

        internal UiReportForm LoadReport(Report report, Boolean createFilters, Boolean printOnly)
        {
            // Unpacks the stored report into the XML-based overload.
            return LoadReport(report.Filter, report.PresentationData, report.PresentationType, createFilters, report.ReportId, report.ReportName, printOnly);
        }

        public UiReportForm LoadReport(string reportFormXml, object presentationData, TypeProvider.PresentationType type, string reportName)
        {
            // For filter XML and presentation data not loaded from storage; the report id is
            // Guid.Empty.
            return LoadReport(reportFormXml, presentationData, type, true, Guid.Empty, reportName, false);
        }

        /// <summary>
        /// Returns the filter form when it has groups that need input. Otherwise it binds, then
        /// prints or shows the report and returns null. Any exception is wrapped with the report
        /// name, saved through ErrorHelper and rethrown after VersionStabilizer.Stabilize.
        /// </summary>
        internal UiReportForm LoadReport(string reportFormXml, object presentationData, TypeProvider.PresentationType type, bool createFilters, Guid reportId, string reportName, bool printOnly)
        {
            try
            {
                // tworzenie form ui raportu
                FormGenerator formGenerator = new FormGenerator();

                formGenerator.SetDocument(reportFormXml);
                // The third argument is what LoadReportOnlyParameters passes as showButtom; here
                // it is always true.
                UiReportForm form = formGenerator.CreateForm(reportName, reportId, true);

                #region tworzenie i inicjalizacja widoku
                UiAbstractReport report = TypeProvider.GetTypedReport(type);

                form.BindingType = report.GetBindingType();
                
                report.setReportName(reportName);
                report.ReportId = reportId;
                report.SetView(presentationData);

                report.PrintOnly = printOnly;
                // The presentation object learns whether a filter window exists from the same
                // HasGroups test that selects the path below.
                report.HasFilterWindow = form.HasGroups;

                form.CreateFilters = createFilters;

                // Both flags are copied even when only one is set, and the subscription is made
                // only when at least one is on.
                if(ReturnPdfAfterRenderDocument || ReturnValuesAfterRenderDocument)
                {
                    report.ReturnPdfAfterRenderDocument = ReturnPdfAfterRenderDocument;
                    report.ReturnValuesAfterRenderDocument = ReturnValuesAfterRenderDocument;
                    report.ReturnValuesAfterRenderDocumentEvent += new EventHandler<ReturnValuesAfterRenderDocumentEventArgs>(Report_ReturnValuesAfterRenderDocumentEvent);
                }
                #endregion

                #region Wypełnianie raportu danymi

                // pobranie danych do raportu (jeżeli bez wyświetlania formularza wypełnienia parametrów)
                if (!form.HasGroups)
                {
                    // For DataSet binding, reports other than UiFastReportX64 raise
                    // BeforeDataRetrive, read form.DataSource, raise BeforeDataBind with that
                    // DataSet and bind it. UiFastReportX64 gets only the filter values through
                    // RunExternal and raises neither event. Other binding types bind
                    // form.DataSources with no events.
                    if (report.GetBindingType() == UiAbstractReport.BindingTypes.DataSet)
                    {
                        // tworzenie dataSource na przekazanych parametrach
                        if (!(report is UiFastReportX64))
                        {
                            onBeforeDataRetrive(this, new BeforeDataRetriveEventArgs(reportId, reportName, form));
                            // The DataSource getter is read only after BeforeDataRetrive handlers
                            // have run.
                            DataSet ds = form.DataSource;

                            onBeforeDataBind(this, new BeforeDataBindEventArgs(reportId, reportName, ds));

                            report.Bind(ds);
                        }
                        else
                            ((UiFastReportX64) report).RunExternal(form.getFilterValues());
                    }
                    else
                    {
                        report.Bind(form.DataSources);
                    }

                    // A print-only report is printed and disposed at once; otherwise
                    // onCreateReport either raises CreateReport or runs it.
                    if (report.PrintOnly)
                    {
                        report.Print();
                        report.Dispose();
                    }
                    else
                        onCreateReport(form, report, CreateReportSource.Direct, null);

                    // Null tells the caller there is no form to show.
                    return null;
                }
                else
                {
                    // Registered so that form_Accept and releaseForm can find the presentation
                    // object from the form.
                    _createdForms.Add(form, report);
                    // Data retrieval is announced just before the form accepts, under the same
                    // rule as the direct path: DataSet-bound reports other than UiFastReportX64.
                    // UiFastReportX64 gets its filter values through RunExternal instead.
                    form.BeforeAccept += delegate
                                             {
                                                 if (report.GetBindingType() == UiAbstractReport.BindingTypes.DataSet)
                                                     if (!(report is UiFastReportX64))
                                                         onBeforeDataRetrive(this, new BeforeDataRetriveEventArgs(reportId, reportName, form));
                                             };
                                                 
                    // Both handlers are detached in releaseForm. Unlike LoadReportOnlyParameters,
                    // this path does not set PodajParametryStartowe.
                    form.Accept += form_Accept;
                    form.Cancel += form_Cancel;
                    return form;
                }

                
                #endregion
            }
            catch (Exception ex)
            {
                // Every load path calls Stabilize in its catch before wrapping the error.
                VersionStabilizer.Stabilize();

                // zgłoszenie błędu
                Exception ex1 = new Exception(string.Format("Nie można utworzyć raportu '{1}'. {0}", ex.Message, reportName), ex);

                // The error is saved and still rethrown. The format puts the name first although
                // it is argument 1: report "Sales" failing with "Timeout" gives "Nie można
                // utworzyć raportu 'Sales'. Timeout".
                ErrorHelper.Save(ex1, false);

                throw ex1;
            }
        }

        /// <summary>
        /// Forwards the presentation object's event args unchanged; with no subscribers nothing
        /// happens.
        /// </summary>
        private void Report_ReturnValuesAfterRenderDocumentEvent(object sender, ReturnValuesAfterRenderDocumentEventArgs e)
        {
            if(ReturnValuesAfterRenderDocumentEvent != null)
                this.ReturnValuesAfterRenderDocumentEvent(this, e);
        }

        public void LoadReport(Guid reportId, DataSet ds)
        {
            // Passes null parameters, so _parametryStartowe becomes null and FillFilters receives
            // null.
            LoadReport(reportId, null, ds);
        }

        /// <summary>
        /// The caller supplies the DataSet, so only BeforeDataBind is raised, never
        /// BeforeDataRetrive. The method never prints and never returns a form. reportName stays
        /// empty until the stored report is read, so earlier errors show ''.
        /// </summary>
        public void LoadReport(Guid reportId, SimpleParameterCollection parameters, DataSet ds)
        {
            string reportName = string.Empty;

            try
            {
                _parametryStartowe = parameters;

                #region Wczytywanie parametrów formularzy z bazy do slownika
                Guid reportVer = Guid.Empty;

                try
                {
                    // Any failure of the version lookup becomes a "does not exist" message, and
                    // the outer catch then wraps that message again.
                    reportVer = ((IReportWrapper)WrapperFactory.Instance.GetWrapper("ReportWrapper")).GetLastVersion(reportId);
                }
                catch (Exception)
                {
                    throw new Exception(string.Format("Raport o ID = {0} nie istnieje.", reportId));
                }


                // The Report is built from the version id returned above, not from the report id.
                Report report = new Report(reportVer);

                ReportForm originalFormData = ReportForm.ReadXml(report.Filter);
                FilterCollection originalFilters = new FilterCollection(originalFormData);
                // Filter objects are created from the parsed definition before FillFilters writes
                // the parameters into them.
                originalFilters.CreateAllReportFilters();

                originalFilters.FillFilters(parameters);
                #endregion

                UiAbstractReport uiReport = TypeProvider.GetTypedReport(report.PresentationType);

                    // Only SqlQuery binding is rejected; every other binding type accepts the
                    // DataSet.
                    if (uiReport.GetBindingType() == UiAbstractReport.BindingTypes.SqlQuery)
                        throw new Exception("Ten typ raportu nie wspiera danych w formie obiektu DataSet.");

                    uiReport.ReportId = reportId;
                    uiReport.setReportName(report.ReportName);
                    reportName = report.ReportName;
                    uiReport.SetView(report.PresentationData);

                    onBeforeDataBind(this, new BeforeDataBindEventArgs(reportId, report.ReportName, ds));
                    uiReport.Bind(ds);

                    // Here the CreateReport sender is the parsed ReportForm, not a UiReportForm.
                    onCreateReport(originalFormData, uiReport, CreateReportSource.Direct, parameters);
            }
            catch (Exception ex)
            {
                VersionStabilizer.Stabilize();

                // zgłoszenie błędu
                Exception ex1 = new Exception(string.Format("Nie można utworzyć raportu '{1}'. {0}", ex.Message, reportName), ex);
                ErrorHelper.Save(ex1, false);
                throw ex1;
            }

        }

        public UiReportForm LoadReport(Guid reportId, SimpleParameterCollection parameters)
        {
            // Not print-only, and empty filters are not allowed.
            return LoadReport(reportId, parameters, false);
        }

        /// <summary>
        /// Builds and binds a report with no UI and returns it undisposed, so the caller owns it.
        /// It checks neither FMTONLY nor empty filters, attaches no return-flag events, has no
        /// UiFastReportX64 case, and lets errors propagate unwrapped and unsaved.
        /// </summary>
        public UiAbstractReport GenerateReport(Guid reportId, SimpleParameterCollection parameters)
        {
            _parametryStartowe = parameters;

            Guid reportVer = Guid.Empty;
            
            try
            {
                reportVer = ((IReportWrapper)WrapperFactory.Instance.GetWrapper("ReportWrapper")).GetLastVersion(reportId);
            }
            catch (Exception)
            {
                throw new Exception(string.Format("Raport o ID = {0} nie istnieje.", reportId));
            }

            Report report = new Report(reportVer);
            // Only the stored Report's flag is cleared; the presentation object's PrintOnly is
            // left unset.
            report.PrintOnly = false;

            ReportForm originalFormData = ReportForm.ReadXml(report.Filter);
            FilterCollection originalFilters = new FilterCollection(originalFormData);
            originalFilters.CreateAllReportFilters();

            originalFilters.FillFilters(parameters);

            UiAbstractReport uiReport = TypeProvider.GetTypedReport(report.PresentationType);
            uiReport.SetView(report.PresentationData);
            uiReport.setReportName(report.ReportName);
            uiReport.ReportId = reportId;

            if (uiReport.GetBindingType() == UiAbstractReport.BindingTypes.DataSet)
            {
                onBeforeDataRetrive(this, new BeforeDataRetriveEventArgs(reportId, report.ReportName, originalFormData));
                // Data are drawn from the filled form definition after BeforeDataRetrive handlers
                // have run.
                DataSet ds = originalFormData.GetDataSource(true);

                onBeforeDataBind(this, new BeforeDataBindEventArgs(reportId, report.ReportName, ds));
                uiReport.Bind(ds);
            }
            else
                uiReport.Bind(originalFormData.DataSources);

            return uiReport;
        }

        public bool GenerateReportToPdf(Guid reportId, SimpleParameterCollection parameters, string location)
        {
            // The using block disposes the report after export, even if ExportToPdf throws, and
            // the method returns whatever ExportToPdf reports.
            using(UiAbstractReport uiReport = GenerateReport(reportId, parameters))
            {
                return uiReport.ExportToPdf(location);
            }
        }

        public bool GenerateReportToTxt(Guid reportId, SimpleParameterCollection parameters, string location)
        {
            // Same pattern as the PDF export, writing text instead.
            using(UiAbstractReport uiReport = GenerateReport(reportId, parameters))
            {
                return uiReport.ExportToTxt(location);
            }
        }

        internal UiReportForm LoadReport(Guid reportId, SimpleParameterCollection parameters, Boolean printOnly)
        {
            // Empty filters are not allowed.
            return LoadReport(reportId, parameters, printOnly, false);
        }
        /// <summary>
        /// If allowEmptyFilters is set, or the parameters leave no filter empty, this builds, binds
        /// and prints or shows the report and returns null. Otherwise it falls back to the
        /// interactive form. The progress window is hidden on every exit.
        /// </summary>
        public UiReportForm LoadReport(Guid reportId, SimpleParameterCollection parameters, Boolean printOnly, bool allowEmptyFilters)
        {
            string reportName = string.Empty;

            try
            {
                _parametryStartowe = parameters;
                #region Wczytywanie parametrów formularzy z bazy do slownika
                Guid reportVer = Guid.Empty;

                // When the connection is in FMTONLY ON state, this throws, and the catch below
                // calls VersionStabilizer.Stabilize before wrapping and rethrowing, so the caller
                // sees a failure.
                if (VersionStabilizer.StaticCheckConnectionFmtonlyOn())
                { throw new InvalidOperationException("Połączenie z bazą jest w stanie FMTONLY ON i zostanie poprawione na OFF"); }

                try
                {
                    reportVer = ((IReportWrapper)WrapperFactory.Instance.GetWrapper("ReportWrapper")).GetLastVersion(reportId);
                }
                catch (Exception)
                {
                    throw new Exception(string.Format("Raport o ID = {0} nie istnieje.", reportId));
                }

                Report report = new Report(reportVer);
                report.PrintOnly = printOnly;

                ReportForm originalFormData = ReportForm.ReadXml(report.Filter);
                FilterCollection originalFilters = new FilterCollection(originalFormData);
                originalFilters.CreateAllReportFilters();

                if (allowEmptyFilters)
                    originalFilters.FillFilters(parameters,false);
                else
                    originalFilters.FillFilters(parameters);
                #endregion

                // Parameters that cover every filter make CountEmptyFilters return 0 and allow a
                // direct run. If it returns 1, the condition fails unless allowEmptyFilters is
                // set, and the form path runs.
                if (allowEmptyFilters || (originalFilters.CountEmptyFilters(parameters) == 0))
                {
                    UiAbstractReport uiReport = TypeProvider.GetTypedReport(report.PresentationType);
                    uiReport.SetView(report.PresentationData);
                    uiReport.setReportName(report.ReportName);
                    reportName = report.ReportName;
                    uiReport.ReportId = reportId;

                    if (ReturnPdfAfterRenderDocument || ReturnValuesAfterRenderDocument)
                    {
                        uiReport.ReturnPdfAfterRenderDocument = ReturnPdfAfterRenderDocument;
                        uiReport.ReturnValuesAfterRenderDocument = ReturnValuesAfterRenderDocument;
                        uiReport.ReturnValuesAfterRenderDocumentEvent += new EventHandler<ReturnValuesAfterRenderDocumentEventArgs>(Report_ReturnValuesAfterRenderDocumentEvent);
                    }

                    // DataSet binding raises BeforeDataRetrive, builds the DataSet from the filled
                    // definition, raises BeforeDataBind and binds; other types bind DataSources
                    // without events.
                    if (uiReport.GetBindingType() == UiAbstractReport.BindingTypes.DataSet)
                    {
                        onBeforeDataRetrive(this, new BeforeDataRetriveEventArgs(reportId, report.ReportName, originalFormData));
                        DataSet ds = originalFormData.GetDataSource(true);

                        onBeforeDataBind(this, new BeforeDataBindEventArgs(reportId, report.ReportName, ds));

                        uiReport.Bind(ds);
                    }
                    else
                        uiReport.Bind(originalFormData.DataSources);

                    // Printing needs both the stored Printable flag and the caller's printOnly;
                    // when Printable is false, a print request falls through to onCreateReport and
                    // the report is shown instead.
                    if (report.Printable && report.PrintOnly)
                    {
                        uiReport.PrintOnly = true;
                        uiReport.Print();
                        uiReport.Dispose();
                    }
                    else
                    {
                        // CreateReport handlers get a ReportForm sender here, but a UiReportForm
                        // sender from form_Accept.
                        onCreateReport(originalFormData, uiReport, CreateReportSource.Direct, parameters);
                    }

                    return null;
                }
                else
                {
                    // If the rebuilt form also has no groups, this inner call handles the report
                    // directly and returns null.
                    UiReportForm ret = LoadReport(report, printOnly);

                    return ret;
                }
            }
            catch (Exception ex)
            {
                VersionStabilizer.Stabilize();

                // zgłoszenie błędu
                Exception ex1 = new Exception(string.Format("Nie można utworzyć raportu '{1}'. {0}", ex.Message, reportName), ex);
                ErrorHelper.Save(ex1, false);
                throw ex1;
            }
            finally
            {
                // Runs after both a returned form and a thrown error.
                UiProgress.Instance.Hide();
            }
        }

        /// <summary>
        /// Always returns a form and never binds directly, even without filter groups. Its controls
        /// are preset from parameters, and showButtom goes to CreateForm. Errors are not saved with
        /// ErrorHelper; an inner failure is wrapped twice, so "X" for report "R" reads "Nie można
        /// utworzyć raportu 'R'. Nie można utworzyć raportu 'R'. X".
        /// </summary>
        public UiReportForm LoadReportOnlyParameters(Guid reportId, SimpleParameterCollection parameters, bool allowEmptyFilters,bool showButtom)
        {
            string reportName = string.Empty;
            try
            {
                _parametryStartowe = parameters;
                #region Wczytywanie parametrów formularzy z bazy do slownika
                Guid reportVer = Guid.Empty;

                if (VersionStabilizer.StaticCheckConnectionFmtonlyOn())
                { throw new InvalidOperationException("Połączenie z bazą jest w stanie FMTONLY ON i zostanie poprawione na OFF"); }

                try
                {
                    reportVer = ((IReportWrapper)WrapperFactory.Instance.GetWrapper("ReportWrapper")).GetLastVersion(reportId);
                }
                catch (Exception)
                {
                    throw new Exception(string.Format("Raport o ID = {0} nie istnieje.", reportId));
                }

                Report report = new Report(reportVer);
                report.PrintOnly = false;
                // The name is known before the filter XML is parsed, so later errors include it.
                reportName = report.ReportName;

                ReportForm originalFormData = ReportForm.ReadXml(report.Filter);
                FilterCollection originalFilters = new FilterCollection(originalFormData);
                originalFilters.CreateAllReportFilters();


                if (allowEmptyFilters)
                    originalFilters.FillFilters(parameters, false);
                else
                    originalFilters.FillFilters(parameters);
                #endregion
                try
                {
                    #region creating filters
                    // tworzenie form ui raportu
                    FormGenerator formGenerator = new FormGenerator();

                    formGenerator.SetDocument(report.Filter);
                    UiReportForm form = formGenerator.CreateForm(reportName, reportId, showButtom);
                    // Copies the caller's parameter values into the new filter controls.
                    form.setFiltersControls(parameters);
                    #endregion

                    #region creating an instanceUi
                    UiAbstractReport uiReport = TypeProvider.GetTypedReport(report.PresentationType);

                    form.BindingType = uiReport.GetBindingType();

                    uiReport.setReportName(reportName);
                    uiReport.ReportId = reportId;
                    uiReport.SetView(report.PresentationData);

                    // This path never prints directly; printing is decided in form_Accept from
                    // this false value.
                    uiReport.PrintOnly = false;
                    uiReport.HasFilterWindow = form.HasGroups;

                    form.CreateFilters = true;

                    if (ReturnPdfAfterRenderDocument || ReturnValuesAfterRenderDocument)
                    {
                        uiReport.ReturnPdfAfterRenderDocument = ReturnPdfAfterRenderDocument;
                        uiReport.ReturnValuesAfterRenderDocument = ReturnValuesAfterRenderDocument;
                        uiReport.ReturnValuesAfterRenderDocumentEvent += new EventHandler<ReturnValuesAfterRenderDocumentEventArgs>(Report_ReturnValuesAfterRenderDocumentEvent);
                    }

                    _createdForms.Add(form, uiReport);
                  
                    // A delegate, not a snapshot: the form reads whatever _parametryStartowe holds
                    // when it asks, which a later load on this engine may have replaced.
                    form.PodajParametryStartowe = this.getParametryStartowe;
                    form.Accept += new UiReportForm.ApplyFormEventHandler(form_Accept);
                    form.Cancel += new EventHandler(form_Cancel);

                    return form;
                    #endregion

                }
                catch (Exception ex)
                {
                    // Stabilize runs here and again in the outer catch for inner failures.
                    VersionStabilizer.Stabilize();
                    throw new Exception(string.Format("Nie można utworzyć raportu '{1}'. {0}", ex.Message, reportName), ex);
                }
            }
            catch (Exception ex)
            {
                VersionStabilizer.Stabilize();
                throw new Exception(string.Format("Nie można utworzyć raportu '{1}'. {0}", ex.Message, reportName), ex);
            }
            finally
            {
                UiProgress.Instance.Hide();
            }
        }


        #region events
        /// <summary>
        /// Raised from form_Cancel with the cancelled form as sender.
        /// </summary>
        public event EventHandler Cancel;
        /// <summary>
        /// Raised only for visible reports; if nobody subscribes, a visible report is neither shown
        /// nor run.
        /// </summary>
        public event CreateReportEventHandler CreateReport;
        /// <summary>
        /// Static events are shared by every engine, and handlers stay attached across instances
        /// until removed.
        /// </summary>
        public static event BeforeDataBindEventHandler BeforeDataBind;
        public static event BeforeDataRetriveEventHandler BeforeDataRetrive;
        /// <summary>
        /// Raised only through the public static OnStartDataSourceBinding and
        /// OnEndDataSourceBinding, which this file does not call.
        /// </summary>
        public static event DataSourceBindingHandler StartDataSourceBinding;
        public static event DataSourceBindingHandler EndDataSourceBinding;
        #endregion

        /// <summary>
        /// Pobiera parametry startowe dla wszystkich okienek
        /// </summary>
        /// <returns></returns>
        public SimpleParameterCollection getParametryStartowe()
        {
            // Returns the field's value at call time, which may be null.
            return ParametryStartowe;
        }

        public static bool IsVersionCompatibile(string version)
        {
            // Exact string match only, so "1.00" or null returns false.
            if (version == "1.0")
                return true;

            return false;
        }

        private Report getReportFromReportId(Guid id)
        {
            // There is no try here, so lookup failures reach the caller as thrown.
            Guid reportVer = ((IReportWrapper)WrapperFactory.Instance.GetWrapper("ReportWrapper")).GetLastVersion(id);
            return new Report(reportVer);
        }

        public UiReportForm PrintReport(Guid reportId)
        {
            Report report = getReportFromReportId(reportId);
            // With print-only set, a report without filter groups is printed and disposed inside
            // LoadReport, and null is returned.
            report.PrintOnly = true;

            return LoadReport(report, true);
        }

        public UiReportForm PrintReport(Guid reportId, SimpleParameterCollection parameters)
        {
            // Goes through the id-based path, where printing also requires the stored Printable
            // flag.
            return LoadReport(reportId, parameters, true);
        }

        #region events
        private void form_Accept(object sender, ApplyFormEventArgs args)
        {
            // The sender must be a form registered in _createdForms; the lookup gives the
            // presentation object built for it.
            UiAbstractReport report = (UiAbstractReport)_createdForms[sender];
            UiReportForm form = (UiReportForm)sender;

            // When start parameters exist, the latest stored definition is re-read, and its
            // filters are cleared and refilled from them.
            if (_parametryStartowe != null && _parametryStartowe.Count > 0)
            {
                #region ponowne ustawianie parametrów startowych
                Guid reportVer = Guid.Empty;
                try
                {
                    reportVer = ((IReportWrapper)WrapperFactory.Instance.GetWrapper("ReportWrapper")).GetLastVersion(report.ReportId);
                }
                catch (Exception)
                {
                    throw new Exception(string.Format("Raport o ID = {0} nie istnieje.", report.ReportId));
                }

                Report xmlReport = new Report(reportVer);

                ReportForm originalFormData = ReportForm.ReadXml(xmlReport.Filter);
                FilterCollection originalFilters = new FilterCollection(originalFormData);

                originalFilters.ClearFilters(_parametryStartowe);
                originalFilters.FillFilters(_parametryStartowe);
                #endregion

            }

            Filter[] controls = form.getFiltersControls();

            SimpleParameterCollection dictionary = new SimpleParameterCollection();
            
            foreach (Filter ctrl in controls)
            {
                dictionary.Add(ctrl.Name, ctrl.Value);
            }

            // Start parameters are appended after the control values, so a name used by both
            // appears twice in the collection passed to Add.
            if (_parametryStartowe != null)
            foreach (SimpleParameter item in _parametryStartowe)
            {
                dictionary.Add(item.Name, item.Value);
            }
            

            // Data come from the accept arguments rather than the form. BeforeDataRetrive was
            // raised earlier by the BeforeAccept handler, which only the XML-based LoadReport
            // attaches, not LoadReportOnlyParameters.
            if (report.GetBindingType() == UiAbstractReport.BindingTypes.DataSet)
            {
                if (!(report is UiFastReportX64))
                {
                    DataSet ds = args.DataSource;

                    onBeforeDataBind(this, new BeforeDataBindEventArgs(report.ReportId, report.ReportName, ds));

                    report.Bind(ds);
                }
                else
                    (report as UiFastReportX64).RunExternal(form.getFilterValues());
            }
            else
                report.Bind(args.Sources);

            // The print-only flag was set when the form was created, so the report is printed and
            // disposed at once; otherwise CreateReport is raised with source AfterFormFill and the
            // merged parameters.
            if (report.PrintOnly)
            {
                report.Print();
                report.Dispose();
            }
            else
                onCreateReport(sender, report, CreateReportSource.AfterFormFill, dictionary);

            // With auto-release on, the form is detached and unregistered after one acceptance.
            // With it off, the form stays registered and can be accepted again until it is
            // cancelled.
            if (ReportEngine.Config.AutoReleaseFilters)
                releaseForm(sender);
        }

        private void form_Cancel(object sender, EventArgs e)
        {
            // Cancel always releases the form, whatever AutoReleaseFilters holds.
            onCancel(sender);

            releaseForm(sender);
        }

        /// <summary>
        /// Objects other than UiReportForm are ignored. With auto-release off, only form_Cancel
        /// reaches this method, so the kept presentation object is disposed here. With it on, the
        /// object was already handed to CreateReport or disposed after printing, so it is left
        /// alone.
        /// </summary>
        private void releaseForm(object obj)
        {
            if (obj is UiReportForm)
            {
                UiReportForm ui = (UiReportForm)obj;
                ui.Accept -= form_Accept;
                ui.Cancel -= form_Cancel;

                if (!ReportEngine.Config.AutoReleaseFilters)
                {
                    UiAbstractReport report = (UiAbstractReport)_createdForms[ui];
                    report.Dispose();
                }

                _createdForms.Remove(ui);
            }
        }

        private void onCancel(object sender)
        {
            if (Cancel != null)
                Cancel(sender, new EventArgs());
        }

        private void onCreateReport(object sender, UiAbstractReport report, CreateReportSource source, SimpleParameterCollection parameters)
        {
            // Visible reports go to CreateReport subscribers, which must show them; invisible ones
            // are run directly.
            if (report.IsVisible)
            {
                if (CreateReport != null) { CreateReport(sender, new CreateReportEventArgs(report, source, parameters)); }
            }
            else
                report.Run();
        }

        /// <summary>
        /// The event is static, so handlers from every engine run, synchronously and before Bind.
        /// </summary>
        private void onBeforeDataBind(object sender, BeforeDataBindEventArgs e)
        {
            if (BeforeDataBind != null)
                BeforeDataBind(sender, e);
        }

        /// <summary>
        /// Static and synchronous like BeforeDataBind; handlers run before the data source is read.
        /// </summary>
        private void onBeforeDataRetrive(object sender, BeforeDataRetriveEventArgs e)
        {
            if (BeforeDataRetrive != null)
                BeforeDataRetrive(sender, e);
        }

        /// <summary>
        /// Public and static so that other classes can raise the event; it does nothing without
        /// subscribers.
        /// </summary>
        public static void OnStartDataSourceBinding(object sender, DataSourceBindingEvent e)
        {
            if (StartDataSourceBinding != null)
                StartDataSourceBinding(sender, e);
        }

        public static void OnEndDataSourceBinding(object sender, DataSourceBindingEvent e)
        {
            if (EndDataSourceBinding != null)
                EndDataSourceBinding(sender, e);
        }
        #endregion

        #region types
        public enum FormType
        {
            Preview, Normal, Design, DesignTime, ErrorCheck, Report
        }

        public static string LocalizationFileName
        {
            // Stores any value without a check; the default names the Polish settings file.
            get { return _localizationFileName; }
            set
            {
                // Przykład //
                // np. Velletec.Utils.ReportTool.Language.English.csettings
                _localizationFileName = value;
            }
        }
        private static string _localizationFileName = "Velletec.ReportTool.Language.Polish.csettings";
        #endregion

        #region Styles
        /// <summary>
        /// getStyle maps the first three values to layout objects and Custom to CustomLayout.
        /// </summary>
        public enum LayoutStyles
        {
            Bestia,
            Proton,
            Bestyjka,
            Custom
        }

        /// <summary>
        /// Wersja raportu wskazująca na typ  porządku
        /// </summary>
        public enum VersionOrderType
        {
            OrderByCreateDateColumn,
            OrderByVersionColumn
        }

        static internal IReportLayout getStyle(LayoutStyles style)
        {
            // Each call creates a new layout object for a named style. Custom, and any other
            // value, returns the shared CustomLayout.
            if (style == LayoutStyles.Bestia)
                return new ReportBestiaLayout();
            else if (style == LayoutStyles.Proton)
                return new ReportProtonLayout();
            else if (style == LayoutStyles.Bestyjka)
                return new RaportBestyjkaLayout();
            else
                return CustomLayout;
        }

        /// <summary>
        /// Static and null until the host assigns it, so getStyle(Custom) returns null until then.
        /// </summary>
        public static IReportLayout CustomLayout;

        /// <summary>
        /// Tylko dla customizacji wyłącznie testowych.
        /// Usunąć na etapie release wszystkie odwołania do tej metody
        /// </summary>
        /// <param name="text"></param>
        [Obsolete("Tylko na potrzeby doraźnego testu. Przed wydaniem release sprawdzić czy są odwołania do metody")]
        public static void LocalTmpLog(string text)
        {
            // Appends one timestamped line to a fixed path; AppendAllText creates the file if it
            // is missing. DateTime.Now.ToString formats with the current culture.
            File.AppendAllText("d:\\ReportTool.tmp.log", DateTime.Now.ToString() + " " + text + Environment.NewLine);
        }
        #endregion
    }
}
