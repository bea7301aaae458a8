/*
 * A panel that hosts a report's filter form and, for Normal forms, an OK and cancel button bar
 * docked at the bottom. On OK, unless Accepted is already set, it raises BeforeAccept and, for
 * DataSet binding, runs every ReportDataSource through a DynamicWrapper into one DataSet and adds
 * the configured relations. It then saves ISaveableControl state, raises BeforeClose and finally
 * raises Accept with the results. Filter controls are found one level inside the explorer bar
 * containers of the form panel's first child. They are used to read current values, read the
 * values stored in the filter wrapper, or restore values from a parameter collection.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Velletec.Library.DbWrapper;
using Velletec.Utils.ReportTool.Model;
using Velletec.Utils.ReportTool.View;

namespace Velletec.Utils.ReportTool
{
	public class UiReportForm : System.Windows.Forms.Panel
	{
		public delegate void ApplyFormEventHandler(object sender, ApplyFormEventArgs args);
		private System.Collections.ArrayList _dataRelations = new System.Collections.ArrayList();
		private System.Collections.ArrayList _list = new System.Collections.ArrayList();
		/// <summary>
		/// Inner panel, exposed as FormPanel, that holds the generated filter controls. The filter
		/// lookups below search its first child.
		/// </summary>
		private System.Windows.Forms.Panel panel = new System.Windows.Forms.Panel();
		private bool _accepted = false;
		private string _reportName;
		private bool _hasGroups;

        private bool _createFilters = true;

		private UiAbstractReport.BindingTypes _bindingType = UiAbstractReport.BindingTypes.DataSet;

        /// <summary>
        /// Optional callback. getSimpleParameterCollection appends its parameters after the filter
        /// values.
        /// </summary>
        public Func<SimpleParameterCollection> PodajParametryStartowe;

		#region Constructors

		/// <summary>
		/// Chains to a Normal form with an empty report name, so this form also gets the button
		/// bar.
		/// </summary>
		public UiReportForm() :this(ReportEngine.FormType.Normal, "")
		{
			panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Controls.Add(panel);
		}

		public UiReportForm(ReportEngine.FormType formType, string reportName) : this(formType, reportName, true)
		{			
		}

        public UiReportForm(ReportEngine.FormType formType, string reportName, bool createButton)
        {
			// The button bar is created only for Normal forms, and only when createButton is true.
			if(createButton && formType == ReportEngine.FormType.Normal)
			createButtonControl(this, System.Drawing.Color.FromArgb(225, 232, 236));
			_reportName = reportName;
			panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Controls.Add(panel);
		}
		#endregion

		#region Dispose
		public void Dispose()
		{
			Dispose(true);
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// Releases the reference to the data source list before the base disposal runs.
				DataSources = null;
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Properites
		internal UiAbstractReport.BindingTypes BindingType
		{
			get
			{
				return _bindingType;
			}
			set
			{
				_bindingType = value;
			}
		}
		public bool HasGroups
		{
			get
			{
				return _hasGroups;
			}
			set
			{
				_hasGroups = value;
			}
		}
		
		public string DataSourceSql
		{
			get
			{
				// Returns the SQL of the first data source. Throws when DataSources is empty.
				return ((ReportDataSource)_list[0]).Sql;
			}
		}
		
		public DataSet DataSource
		{
			get
			{
				// Every read runs all queries again and builds a new DataSet.
				return prepareDataSet();
			}
		}
		public System.Windows.Forms.Panel FormPanel
		{
			get
			{
				return panel;
			}
		}
		public ArrayList DataSources
		{
			get
			{
				return _list;
			}
			set
			{
				_list = value;
			}
		}
		public string ReportName
		{
			get
			{
				return _reportName;
			}
		}
		public ArrayList DataRelations
		{
			get
			{
				return _dataRelations;
			}
			set
			{
				_dataRelations = value;
			}
		}
		public bool Accepted
		{
			get
			{
				return _accepted;
			}
			set
			{
				_accepted = value;
			}
		}
		#endregion

		#region Custom methods
		
		private DataSet prepareDataSet()
		{
            // Name used in the error message. It keeps its initial value if the failure happens
            // before the first source is reached.
            string currentSourceName = "Tabela";
			try
			{
				DataSet dataSet = new DataSet();
				int totalCount = _list.Count;
				int index = 0;
                // SQL Server's SET FMTONLY ON returns only metadata, so tables loaded in that
                // state would have no rows. The state is checked before loading and again after
                // each source.
                if (Utils.ReportTool.Model.Utils.VersionStabilizer.StaticCheckConnectionFmtonlyOn())
                    throw new InvalidOperationException("Wejście w pobieranie danych nastąpiło w stanie FMTONLY ON");

                // The static commands are reset first, so they never keep a previous report's
                // commands when this report has no source of that name.
                Model.XmlExportDatSet.lastReportSqlCommand = null;
                Model.XmlExportDatSet.ShipmentMappingSqlCommand = null;

                foreach (ReportDataSource item in _list)
				{
					ReportEngine.OnStartDataSourceBinding(this, new DataSourceBindingEvent(item.Name, index, totalCount));
                    currentSourceName = item.Name;
					
					// The global flag is turned off only while the wrapper is created. The finally
					// block restores it even if creation throws.
					bool tmp = Velletec.Library.DbWrapper.WrapperConfig.GenerateSimpleUpdateDeleteCommandsGlobal;
					IDBWrapper _wrapper = null;
					try
					{
						Velletec.Library.DbWrapper.WrapperConfig.GenerateSimpleUpdateDeleteCommandsGlobal = false;
						_wrapper = DbWrapper.WrapperFactory.Instance.GetWrapper("DynamicWrapper", new object[] { item.Sql });
					}
					finally
					{
						Velletec.Library.DbWrapper.WrapperConfig.GenerateSimpleUpdateDeleteCommandsGlobal = tmp;
					}
					System.Data.DataTable _dataTable = ((DbWrapper.IDynamicWrapper)_wrapper).GetTable();
                    if (Utils.ReportTool.Model.Utils.VersionStabilizer.StaticCheckConnectionFmtonlyOn())
                        throw new InvalidOperationException("Wyjście w stanie FMTONLY ON po załadowaniu źródła "+ currentSourceName);

					// Tables take their source names, which addRelations and the name checks below
					// rely on.
					_dataTable.TableName = item.Name;
                    // Sources named "Tabela" and "Mapowanie" also publish their SQL command to
                    // XmlExportDatSet.
                    if (item.Name == "Tabela")
                        Model.XmlExportDatSet.lastReportSqlCommand = ((DbWrapper.IDynamicWrapper)_wrapper).GetSqlCommand();
                    if (item.Name == "Mapowanie")
                        Model.XmlExportDatSet.ShipmentMappingSqlCommand = ((DbWrapper.IDynamicWrapper)_wrapper).GetSqlCommand();
                    
                    // Two sources with the same Name make Tables.Add throw a
                    // DuplicateNameException, which the catch below reports.
                    dataSet.Tables.Add(_dataTable);
					ReportEngine.OnEndDataSourceBinding(this, new DataSourceBindingEvent(item.Name, index, totalCount));
					index++;
				}
				addRelations(dataSet);
				return dataSet;
			}
			catch(Exception e)
			{
				// Any failure is wrapped with the current source name, tagged with the report
				// name, saved and rethrown. The original exception is kept as the inner exception.
				string msg = string.Format("Niepoprawnie zdefiniowane źródło danych {0}.\n{1}", currentSourceName, e.Message);
				Exception newException = new Exception(msg, e);
				ErrorHelper.AddExceptionData(newException, "ReportName", ReportName);
				ErrorHelper.Save(newException,true);
				throw newException;
			}
		}
		public void addRelations(DataSet dataSet)
		{
			// A relation is added only when all five names are set, and incomplete ones are
			// skipped silently. A table or column name that does not exist throws and is rethrown
			// wrapped with the relation name.
			if(_dataRelations.Count > 0)
			{
				foreach (ReportDataRelation dataRelation in _dataRelations)
				{
					try
					{
						if(!string.IsNullOrEmpty(dataRelation.Name) && !string.IsNullOrEmpty(dataRelation.Table1) && !string.IsNullOrEmpty(dataRelation.Table2) && !string.IsNullOrEmpty(dataRelation.Column1) && !string.IsNullOrEmpty(dataRelation.Column2))
							dataSet.Relations.Add(dataRelation.Name, dataSet.Tables[dataRelation.Table1].Columns[dataRelation.Column1], dataSet.Tables[dataRelation.Table2].Columns[dataRelation.Column2]);
					}
					catch(Exception e)
					{
						Exception newException = new ApplicationException(string.Format("Niepoprawnie zdefiniowane połączenie danych '{0}'.", dataRelation.Name), e);
						ErrorHelper.AddExceptionData(newException, "ReportName", ReportName);
						ErrorHelper.Save(newException,true);
						throw newException;
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Builds a 30-pixel bar docked at the bottom, with buttons 4 pixels from its top at left
		/// positions 42 and 122. When AutoReleaseFilters is off, the cancel button gets a different
		/// caption.
		/// </summary>
		private void createButtonControl(System.Windows.Forms.Control parent, Color color)
		{
			System.Windows.Forms.Control buttonPanel = new System.Windows.Forms.Control();
			buttonPanel.Height = 30;
			buttonPanel.Width = 200;
			buttonPanel.BackColor = color;
			buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			
			Janus.Windows.EditControls.UIButton uiOk = createButton("OK", 0x04, 42);
			Janus.Windows.EditControls.UIButton uiCancel = createButton("Anuluj", 0x04, 122);
			if(ReportEngine.Config.AutoReleaseFilters == false)
				uiCancel.Text = "Zamknij";

			uiOk.Click += new EventHandler(this.uiOk_Click);
			uiCancel.Click += new EventHandler(this.uiCancel_Click);
			buttonPanel.Controls.Add(uiOk);
            buttonPanel.Controls.Add(uiCancel);
			parent.Controls.Add(buttonPanel);
		}
		private Janus.Windows.EditControls.UIButton createButton(string text, int top, int left)
		{
			Janus.Windows.EditControls.UIButton newButton = new Janus.Windows.EditControls.UIButton();
			newButton.Top = top;
			newButton.Left = left;
			newButton.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			newButton.Text = text;
			// Anchoring to the bottom-right keeps the buttons in place when the bar is resized.
			newButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            newButton.ShowFocusRectangle = false;
			return newButton;
		}

		#region Event handling methods
		public event ApplyFormEventHandler Accept;
		/// <summary>
		/// When Accept has no handlers, no data is loaded and only BeforeClose is raised.
		/// </summary>
		private void onAccept()
		{
			if (Accept != null)
			{
				try
				{
                    if (BeforeAccept != null)
                        BeforeAccept(this, System.EventArgs.Empty);
					System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
					DataSet dataSet = null;
					// With any other BindingType no query runs, and Accept receives a null
					// DataSet.
					if(BindingType == UiAbstractReport.BindingTypes.DataSet)
						dataSet = this.DataSource;
					ApplyFormEventArgs args = new ApplyFormEventArgs(dataSet, this.DataSources);
                    // Control state is saved and BeforeClose raised only after the data has
                    // loaded, so a query failure leaves the form open and the state unsaved.
                    this.controlsSaveState(this);
                    this.onBeforeClose();
					Accept(this, args);
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    return;
				}
				catch(Exception e)
				{
					System.Windows.Forms.Cursor.Current = Cursors.Default;
					string msg = string.Format("Nie można wyświetlić raportu '{3}'!\n{0}\n{1}\n{2}", e.Message, e.Source, e.StackTrace, this.ReportName);
					MessageBox.Show(msg, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					if(e.InnerException != null)
					{
						string msg2 = string.Format("'{3}'. Inner exception!\n{0}\n{1}\n{2}", e.InnerException.Message, e.InnerException.Source, e.InnerException.StackTrace, this.ReportName);
						MessageBox.Show(msg2, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					ErrorHelper.Save(e, true);
					return;
				}
				finally
				{
					// The progress window is hidden on every path, including errors.
					UiProgress.Instance.Hide();
				}
			}
            this.onBeforeClose();
		}
        /// <summary>
        /// Raises Accept with ready-made arguments, skipping data loading, state saving and
        /// BeforeClose. It throws a NullReferenceException when Accept has no handlers.
        /// </summary>
        public void AcceptInvoke(ApplyFormEventArgs args)
        {
            this.Accept(this, args);
        }
		public event System.EventHandler Cancel;
		private void onCancel()
		{
            // BeforeClose is raised before Cancel, even when Cancel has no handlers.
            this.onBeforeClose();
			if (Cancel != null)
			{
                Cancel(this, new EventArgs());
			}
		}
		public event System.EventHandler Ok;
		private void onOk()
		{
			if (Ok != null)
			{
				Ok(this, new EventArgs());
			}
		}
        public event System.EventHandler BeforeClose;
        public event System.EventHandler BeforeAccept;
        public void onBeforeClose()
        {
            if (BeforeClose != null)
            {
                this.BeforeClose(this, null);
            }
        }
        /// <summary>
        /// Recurses through the whole control tree and calls OnCloseControl(true) on every
        /// ISaveableControl, handling a parent before its children.
        /// </summary>
        public void controlsSaveState(System.Windows.Forms.Control control)
        {
            foreach (System.Windows.Forms.Control ctrl in control.Controls)
            {
                if (ctrl is ISaveableControl)
                {
                    ((ISaveableControl)ctrl).OnCloseControl(true);
                }
                controlsSaveState(ctrl);
            }
        }
		/// <summary>
		/// Ok is raised first. An Ok handler that sets Accepted to true skips data loading for this
		/// click, and the flag is reset afterwards either way.
		/// </summary>
		private void uiOk_Click(object sender, EventArgs e)
		{
			onOk();

            if (!_accepted)
            {
                onAccept();

            }
            _accepted = false;
        }
		private void uiCancel_Click(object sender, EventArgs e)
		{
			onCancel();
		}
		#endregion

        public bool CreateFilters
        {
            get { return _createFilters; }
            set { _createFilters = value; }
        }
        public System.Collections.ArrayList GetSqlCommands()
        {
            return _list;
        }
        /// <summary>
        /// Collects, in control order, the values each control currently reports through
        /// getActiveFilters.
        /// </summary>
        public Filter[] getFiltersControls()
        {
            System.Collections.Generic.List<System.Windows.Forms.Control> filterControlList = new System.Collections.Generic.List<System.Windows.Forms.Control>();
            System.Collections.Generic.List<Filter> filterList = new System.Collections.Generic.List<Filter>();
            // Filter controls are searched only one level inside the explorer bar containers of
            // the panel's first child. A panel with no children yields no filters.
            if (this.FormPanel.Controls.Count > 0 && this.FormPanel.Controls[0] != null)
            {
                foreach (System.Windows.Forms.Control con in this.FormPanel.Controls[0].Controls)
                {
                    if (con is Janus.Windows.ExplorerBar.ExplorerBarContainerControl)
                    {

                        foreach (System.Windows.Forms.Control contrl in con.Controls)
                        {
                            if (contrl is IFilterControl)
                            {
                                filterControlList.Add(contrl);
                                Filter[] filters = (contrl as IFilterControl).getActiveFilters();
                                foreach (Filter fltr in filters)
                                    filterList.Add(fltr);
                            }
                        }
                    }
                }
            }
            return filterList.ToArray();
        }
        /// <summary>
        /// Uses the same search as getFiltersControls, but returns the values stored in the filter
        /// wrapper rather than those the controls show.
        /// </summary>
        internal Filter[] getFilterValues()
        {
            System.Collections.Generic.List<System.Windows.Forms.Control> filterControlList = new System.Collections.Generic.List<System.Windows.Forms.Control>();
            System.Collections.Generic.List<Filter> filterList = new System.Collections.Generic.List<Filter>();
            if (this.FormPanel.Controls.Count > 0 && this.FormPanel.Controls[0] != null)
            {
                foreach (System.Windows.Forms.Control con in this.FormPanel.Controls[0].Controls)
                {
                    if (con is Janus.Windows.ExplorerBar.ExplorerBarContainerControl)
                    {

                        foreach (System.Windows.Forms.Control contrl in con.Controls)
                        {
                            if (contrl is IFilterControl)
                            {
                                filterControlList.Add(contrl);
                                Filter[] filters = (contrl as IFilterControl).getActiveFiltersFromSql();
                                foreach (Filter fltr in filters)
                                    filterList.Add(fltr);
                            }
                        }
                    }
                }
            }
            return filterList.ToArray();
        }

        /// <summary>
        /// Gives each filter control the parameters whose Name equals its FilterName, which may be
        /// an empty list. A null or empty collection changes nothing.
        /// </summary>
        internal void setFiltersControls(SimpleParameterCollection parameters)
        {
            if (parameters != null && parameters.Count > 0)
            {
                if (this.FormPanel.Controls.Count > 0 && this.FormPanel.Controls[0] != null)
                {
                    foreach (System.Windows.Forms.Control con in this.FormPanel.Controls[0].Controls)
                    {
                        if (con is Janus.Windows.ExplorerBar.ExplorerBarContainerControl)
                        {
                            foreach (System.Windows.Forms.Control contrl in con.Controls)
                            {
                                if (contrl is IFilterControl)
                                {
                                    System.Collections.Generic.List<Filter> listFilter = new System.Collections.Generic.List<Filter>();
                                    foreach (SimpleParameter item in parameters)
                                    {
                                        if (item.Name == (contrl as IFilterControl).FilterName)
                                            listFilter.Add(new Filter(item.Name, item.Value));
                                    }
                                    (contrl as IFilterControl).setActiveFilters(listFilter);
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Adds filter values first, then any start parameters returned by PodajParametryStartowe.
        /// </summary>
        public SimpleParameterCollection getSimpleParameterCollection()
        {
            Filter[] parameters = getFiltersControls();
            SimpleParameterCollection spCol = new SimpleParameterCollection();
            foreach (Filter fl in parameters)
                spCol.Add(fl.Name, fl.Value);
            if (this.PodajParametryStartowe != null)
            {
                foreach (SimpleParameter param in this.PodajParametryStartowe())
                {
                    spCol.Add(param.Name, param.Value);
                }
            }
            return spCol;
        }
	}
}
