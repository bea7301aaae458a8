/*
 * Holds one stored report version in memory and moves it to and from the database. Constructors
 * either start a new report with empty tables or load one version, with its report and
 * presentation rows, through wrappers from WrapperFactory. loadDataWrappers must run before any
 * row is read or written. SaveReport writes the three tables back in one Update call, either
 * editing the loaded version or adding a new version and presentation row. After a successful save
 * the object switches to edit mode and raises MustRefresh and SavedReport. Each instance registers
 * with InstanceCounter when constructed and unregisters in its finalizer.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Velletec.Library.DbWrapper;
using Velletec.Utils.ReportTool.DbWrapper;
using Velletec.Utils.ReportTool.Model;

namespace Velletec.Utils.ReportTool
{
	public class Report
	{
		private Guid _reportId;
        private string _reportName;
		private Guid _groupId;
        private Guid _versionId;
		private TypeProvider.PresentationType _presentationType = TypeProvider.PresentationType.Unknown;
		private TypeProvider.PresentationType _originalPresentationType = TypeProvider.PresentationType.Unknown;
		private string _filter;
		private string _version;
		private string _engineVer;
		private DateTime _createDate;
		private string _owner;
		private Guid _presentationId;
		private byte[] _presentationData;
		private bool _newReport;
		private Guid _ownerId;
        private ElementStates _state;
        private ElementServiceTypes _serviceType;

        /// <summary>
        /// Replaced in every constructor: freshly generated for new or copied reports, and read
        /// from rv_version_stamp when loading.
        /// </summary>
        private Guid _versionStamp = Guid.NewGuid();
		//wrappers
		private DataTable _rtReportRow;
		private DataTable _rtReportVersionRow;
        private DataTable _rtPresentationRow;
        private IDBWrapper _reportVersionWrapper;
		private IReportWrapper _reportWrapper;
        private IDBWrapper _presentationWrapper;

	    private bool _hidden;
        private bool _printOnly;


        public ElementStatuses Status;

		#region events
		public event EventHandler MustRefresh;
		/// <summary>
		/// SaveReport invokes this only when a new report's id already exists in the loaded report
		/// table. The handler answers through DialogResultEventArgs.DialogResult.
		/// </summary>
		public event DialogResultEventHandler CanOverrideReport;
        public event SavedReportEventHandler SavedReport;

        private void onSavedReport()
        {
            if (SavedReport != null)
            {
                SavedReport(this, new SavedReportEventArgs(this));
            }
        }

		private void onMustRefresh()
		{
			if (MustRefresh != null)
			{
				MustRefresh(this, new EventArgs());
			}
		}

		
		#endregion

		#region properties

		/// <summary>
		/// Set only by the loading constructor and the copy constructor. It keeps the stored type
		/// even after PresentationType is changed.
		/// </summary>
		public TypeProvider.PresentationType OriginalPresentationType
		{
			get { return _originalPresentationType; }
		}

		public Guid ReportId
		{
			get { return _reportId; }
			set { _reportId = value; }
		}
		public string ReportName
		{
			get
			{
				if (_reportName == null)
					return string.Empty;
				else
					return _reportName;
			}
			set { _reportName = value; }
		}

		public Guid GroupId
		{
			get { return _groupId; }
		}


		public Guid VersionId
		{
			get { return _versionId; }
			set { _versionId = value; }
		}

		public byte[] PresentationData
		{
			get { return _presentationData; }
			set 
			{
				_presentationData = value; 
			}
		}
	
		/// <summary>
		/// Reads and writes the same bytes as PresentationData, as UTF-8 text.
		/// </summary>
		public string PresentationDataAsString
		{
			get { return byteArrayToString(_presentationData); }
			set { _presentationData = stringToByteArray(value); }
		}
		
		public TypeProvider.PresentationType PresentationType
		{
			get { return _presentationType; }
			set { _presentationType = value; }
		}

		public Guid PresentationId
		{
			get { return _presentationId; }
			set { _presentationId = value; }
		}

		public string Filter
		{
			get { return _filter; }
			set { _filter = value; }
		}

		public string Version
		{
			get
			{
				if (_version == null)
					return string.Empty;
				else
					return _version;
			}
			set { _version = value; }
		}

		public string EngineVer
		{
			get { return _engineVer; }
		}

		public DateTime CreateDate
		{
			get { return _createDate; }
		}

		public string Owner
		{
			get
			{
				if (_owner == null)
					return string.Empty;
				else
					return _owner;
			}
			set { _owner = value; }
		}

		public bool IsNewReport
		{
			get { return _newReport; }
		}

		public Guid OwnerId
		{
			get { return _ownerId; }
		}

        public ElementStates State
        {
            get { return _state; }
            set { _state = value; }
        }

        public ElementServiceTypes ServiceType
        {
            get { return _serviceType; }
            set { _serviceType = value; }
        }

		public Guid VersionStamp
		{
			get { return _versionStamp; }
			set { _versionStamp = value; }
		}

	    public bool Hidden
	    {
            get { return _hidden; }
            set { _hidden = value; }
	    }

        public bool PrintOnly
        {
            get { return _printOnly; }
            set { _printOnly = value; }
        }

	    /// <summary>
	    /// True only for the Report, File and Report2 presentation types. Overriding classes may
	    /// widen this.
	    /// </summary>
	    public virtual bool Printable
	    {
            get { return _presentationType == TypeProvider.PresentationType.Report || _presentationType == TypeProvider.PresentationType.File || _presentationType ==TypeProvider.PresentationType.Report2; }
	    }

	    #endregion

		/// <summary>
		/// If the connection reports FMTONLY ON, Stabilize is called and then an exception is
		/// thrown anyway. The constructor fails even though the connection state has been
		/// corrected.
		/// </summary>
		private void loadDataWrappers()
		{
            
			if (Model.Utils.VersionStabilizer.StaticCheckConnectionFmtonlyOn())
			{
				Model.Utils.VersionStabilizer.Stabilize();
				throw new InvalidOperationException("Połączenie z bazą jest w stanie FMTONLY ON i zostanie poprawione na OFF");
			}


            
            _reportWrapper = (IReportWrapper)WrapperFactory.Instance.GetWrapper("ReportWrapper");
            _reportVersionWrapper = (IReportVersionWrapper)WrapperFactory.Instance.GetWrapper("ReportVersionWrapper");
			_presentationWrapper = (IPresentationWrapper)WrapperFactory.Instance.GetWrapper("PresentationWrapper");
			
			
			// A new report gets empty tables with the right schema, so SaveReport can add rows. An
			// existing one loads the version row first, because the report and presentation ids
			// come from it.
			if (_newReport)
			{
				_rtReportVersionRow = _reportVersionWrapper.GetEmptyTable();
				_rtReportRow = _reportWrapper.GetEmptyTable();
				_rtPresentationRow = _presentationWrapper.GetEmptyTable();
			}
			else
			{
				_rtReportVersionRow = _reportVersionWrapper.GetItem(_versionId);

				// Assumes GetItem returned at least one row for _versionId. Otherwise Rows[0]
				// throws, which the loading constructor wraps.
				DataRow rv = _rtReportVersionRow.Rows[0];

				_reportId = db2NetGuid(rv["rv_report_rp_ID"]);
                _rtReportRow = _reportWrapper.GetItem(_reportId);

				_presentationId = db2NetGuid(rv["rv_presentation_prs_ID"]);

				// When the version has no presentation, an empty presentation table is loaded
				// instead.
				if (_presentationId != Guid.Empty)
				{
					_rtPresentationRow = _presentationWrapper.GetItem(_presentationId);
				}
				else
				{
					_rtPresentationRow = _presentationWrapper.GetEmptyTable();
				}
			}
		}

		#region conversion methods
		/// <summary>
		/// These helpers map DBNull to a default: "" for strings, Guid.Empty for ids and
		/// DateTime.Now for dates. Any non-null value is cast or parsed, so a column of another
		/// type throws.
		/// </summary>
		public static string db2NetString(object rowValue)
		{
			if (rowValue != DBNull.Value)
				return (string) rowValue;
			else
				return "";
		}

		public static Guid db2NetGuid(object rowValue)
		{
			// Parses through ToString, so it accepts either a Guid or its text form from the row.
			if (rowValue != DBNull.Value)
				return new Guid(rowValue.ToString());
			else
				return Guid.Empty;
		}

		public static DateTime db2NetDate(object rowValue)
		{
			if (rowValue != DBNull.Value)
				return (DateTime) rowValue;
			else
				return DateTime.Now;
		}

		private TypeProvider.PresentationType db2NetPresentationType(object rowValue)
		{
			if (rowValue != DBNull.Value)
				return (TypeProvider.PresentationType) rowValue;
			else
				return TypeProvider.PresentationType.Unknown;
		}

		/// <summary>
		/// Null becomes DBNull.Value, so the column is stored as NULL. An empty string is kept as
		/// it is.
		/// </summary>
		public static object Net2DbString(string objectValue)
		{
			if (objectValue == null)
				return DBNull.Value;
			else
				return objectValue;
		}
		#endregion

		#region byteArray-String conversion
        private byte[] stringToByteArray(string str)
		{
			System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
			return encoding.GetBytes(str);
		}

		/// <summary>
		/// If decoding throws, for example when dBytes is null, the exception is swallowed and an
		/// empty string is returned.
		/// </summary>
		private string byteArrayToString(byte[] dBytes)
		{
			String str = String.Empty;
			try
			{
				System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
				str = encoding.GetString(dBytes);
			}
			catch {}
			return str;
		}

		#endregion


		#region Save

		/// <summary>
		/// Always renews the version stamp, because it passes saveOriginalVersionStamp as false.
		/// </summary>
		public void SaveReport(bool newVersion)
		{
            SaveReport(newVersion, false );
		}

        public void SaveReport(bool newVersion, bool saveOriginalVersionStamp)
		{
			try
			{
                DataRow rRow;
                DataRow rvRow;
                DataRow pRow;
                bool mustRefresh = false;
                bool updateOwner = true;
                // For a new report, mustRefresh starts true. The report row is a new row unless
                // the id is already in the loaded report table. That only happens after the
                // Report(reportId, groupId, false) constructor has loaded it.
                if (_newReport)
                {

                    mustRefresh = true;
                    rRow = _rtReportRow.NewRow();
                    if (_reportId == Guid.Empty)
                    {
                        _reportId = Guid.NewGuid();
                    }
                    else
                    {
                        // DataRowCollection.Find needs a primary key on the table. This and the
                        // other Find calls rely on the wrappers' tables having one.
                        DataRow foundReport = _rtReportRow.Rows.Find(_reportId);
                        if (foundReport == null)
                        {
                            rRow["rp_ID"] = _reportId;
                        }
                        else
                        {
                            // Overwriting an existing report replaces the "0.0" version with the
                            // next version after the last stored one.
                            string lastVersion = (string)_reportWrapper.GetLastVersionInformation(_reportId)["rv_version"];

                            VersionProvider vProvider = new VersionProvider(lastVersion);
                            _version = vProvider.GetNextVersion();

                            DialogResultEventArgs drEvArg = new DialogResultEventArgs();
                            // When the stored group differs from this report's group, that group's
                            // rg_name is passed in Info so the handler can show where the report
                            // lives.
                            bool sameGroup = new Guid(foundReport["rp_grup_rg_ID"].ToString()) == _groupId;
                            if (!sameGroup)
                            {
                                object o = ((IDBWrapper)WrapperFactory.Instance.GetWrapper("ReportGroupWrapper")).GetItemValue(foundReport["rp_grup_rg_ID"], "rg_name");
                                string info = o.ToString();
                                drEvArg.Info = info;
                            }
                            CanOverrideReport(this, drEvArg);
                            // No keeps the stored group, because the later rp_grup_rg_ID write is
                            // skipped. Cancel leaves without saving or raising events. Any other
                            // answer overwrites the row with this report's group.
                            if (drEvArg.DialogResult == DialogResult.No)
                            {
                                updateOwner = false;
                            }
                            else if (drEvArg.DialogResult == DialogResult.Cancel)
                            {
                                return;
                            }
                            rRow = foundReport;
                        }
                    }

                }
                else
                {
                    rRow = _rtReportRow.Rows.Find(_reportId);
                }

                // A new version always gets new version and presentation rows with fresh ids and
                // the current time. Otherwise the loaded version row is edited and keeps its
                // original create date.
                if (newVersion || _newReport)
                {
                    rvRow = _rtReportVersionRow.NewRow();
                    rvRow["rv_ID"] = Guid.NewGuid();

                    pRow = _rtPresentationRow.NewRow();
                    pRow["prs_ID"] = Guid.NewGuid();


                    rvRow["rv_create_date"] = DateTime.Now;

                    mustRefresh = true;
                }
                else
                {
                    rvRow = _rtReportVersionRow.Rows.Find(_versionId);
                    // A version loaded without a presentation gets a new presentation row, which
                    // is linked below through rv_presentation_prs_ID.
                    if (_presentationId != Guid.Empty)
                    {
                        pRow = _rtPresentationRow.Rows.Find(_presentationId);
                    }
                    else
                    {
                        pRow = _rtPresentationRow.NewRow();
                        pRow["prs_ID"] = Guid.NewGuid();
                    }

                    rvRow["rv_create_date"] = _createDate;
                }

                rRow["rp_ID"] = _reportId;

                // For an edit of an existing version, a refresh is needed only when the stored
                // name differs from _reportName, including when the stored name is NULL.
                if (!mustRefresh)
                {
                    if (rRow["rp_name"] == null || rRow["rp_name"] == DBNull.Value || rRow["rp_name"].ToString() != _reportName)
                    {
                        mustRefresh = true;
                    }
                }

                rRow["rp_name"] = _reportName;
                if (updateOwner)
                    rRow["rp_grup_rg_ID"] = _groupId;
                rRow["rp_state"] = _state;
                // Owner columns come from ReportEngine.Config at save time, not from the _owner
                // and _ownerId fields.
                rRow["rp_owner_ID"] = ReportEngine.Config.OwnerId;
                rRow["rp_servicetype"] = _serviceType;
                rRow["rp_hidden"] = _hidden;

                rvRow["rv_presentation_type"] = _presentationType;
                rvRow["rv_filter"] = Net2DbString(_filter);
                rvRow["rv_version"] = Net2DbString(_version);
                rvRow["rv_owner"] = ReportEngine.Config.Owner;
                rvRow["rv_engine_ver"] = Net2DbString(_engineVer);
                // Passing true keeps the stamp loaded from the database, so the version is saved
                // without looking changed.
                if (!saveOriginalVersionStamp)
                    _versionStamp = Guid.NewGuid();
                rvRow["rv_version_stamp"] = _versionStamp;

                pRow["prs_data"] = _presentationData;
                rvRow["rv_report_rp_ID"] = rRow["rp_ID"];
                rvRow["rv_presentation_prs_ID"] = pRow["prs_ID"];

                // Only rows created with NewRow are still Detached. Found rows are already in
                // their tables, and adding them again would throw.
                if (rRow.RowState == DataRowState.Detached)
                {
                    _rtReportRow.Rows.Add(rRow);
                }
                if (pRow.RowState == DataRowState.Detached)
                {
                    _rtPresentationRow.Rows.Add(pRow);
                }
                if (rvRow.RowState == DataRowState.Detached)
                {
                    _rtReportVersionRow.Rows.Add(rvRow);
                }

                // All three tables go to the report wrapper in a single call. The version row
                // references both the report and the presentation ids set just above.
                _reportWrapper.Update(_rtReportRow, _rtPresentationRow, _rtReportVersionRow);

                // Copies the saved ids back into the fields and clears _newReport. A second
                // SaveReport(false) therefore edits the row just written instead of inserting
                // again.
                _versionId = db2NetGuid(rvRow["rv_ID"]);
                _presentationId = db2NetGuid(pRow["prs_ID"]);
                _createDate = db2NetDate(rvRow["rv_create_date"]);
                _newReport = false;

                RightsManager.SetReportRights(this, Status);

                // MustRefresh is raised before SavedReport, and only when a row was created or the
                // name changed.
                if (mustRefresh)
                {
                    onMustRefresh();
                }
                onSavedReport();
			}
			catch (Exception exc)
			{
                // On any failure, all pending changes in the three tables are rolled back so the
                // in-memory tables match the database again. The error is then saved and rethrown
                // wrapped in an ApplicationException that carries the original message.
                if (_rtReportRow != null)
                {
                    _rtReportRow.RejectChanges();
                }
				if (_rtPresentationRow != null)
				{
					_rtPresentationRow.RejectChanges();
				}
				if (_rtReportVersionRow != null)
				{
					_rtReportVersionRow.RejectChanges();
				}
                Exception ex = new ApplicationException("Raport nie został zapisany!\n" + exc.Message, exc);
                ErrorHelper.AddExceptionData(exc, "ReportName", ReportName);
                ErrorHelper.Save(ex, false);
                throw ex;
			}
		}

        #endregion

		/// <summary>
		/// Chains to the new-report constructor with createNew true, so the wrappers and empty
		/// tables always load first. When createNew is false, the report table is replaced with the
		/// stored report. SaveReport then finds that id and asks CanOverrideReport before
		/// overwriting it.
		/// </summary>
		public Report(Guid reportId, Guid groupId, bool createNew) : this(groupId, true)
		{
			if (createNew)
			{
				_reportId = Guid.Empty;
			}
			else
			{
				_reportId = reportId;
				_rtReportRow = _reportWrapper.GetItem(_reportId);
			}
		}

		/// <summary>
		/// The createNew parameter is not read; this constructor always sets up a new report with
		/// version "0.0" and service type W. loadDataWrappers runs before _groupId is set; it does
		/// not read the group.
		/// </summary>
		public Report(Guid groupId, bool createNew)
		{
            InstanceCounter.Add(this);
            _reportId = Guid.Empty;
			_newReport = true;
			_version = "0.0";
            
            loadDataWrappers();
			_groupId = groupId;
			_owner = ReportEngine.Config.Owner;
			_engineVer = ReportEngine.Config.EngineVersion;
			_createDate = DateTime.Now;
            
			_versionStamp = Guid.NewGuid();
			_serviceType = ElementServiceTypes.W;
		}
		/// <summary>
		/// Loads an existing version. _reportId and _presentationId are filled by loadDataWrappers
		/// from the version row, and the following Find calls depend on them.
		/// </summary>
		public Report(Guid versionId)
		{

            InstanceCounter.Add(this);
            try
			{
				_newReport = false;
			    _versionId = versionId;
				loadDataWrappers();

				DataRow r = _rtReportRow.Rows.Find(_reportId);

				_reportName = db2NetString(r["rp_name"]);
				_groupId = db2NetGuid(r["rp_grup_rg_ID"]);
				// rp_hidden, rp_state and rp_servicetype are cast directly, so a NULL in any of
				// them throws and is wrapped below.
				_hidden = (bool) r["rp_hidden"];

                DataRow rv = _rtReportVersionRow.Rows[0];
				
				_presentationType = db2NetPresentationType(rv["rv_presentation_type"]);
				_originalPresentationType = _presentationType;
				_filter = db2NetString(rv["rv_filter"]);
				_version = db2NetString(rv["rv_version"]);
				
				// A version saved without a stamp gets a new one in memory. It is written only on
				// the next save.
				if (rv["rv_version_stamp"] == DBNull.Value)
				{
                    _versionStamp = Guid.NewGuid();
				}
				else
				{
					_versionStamp = new Guid(rv["rv_version_stamp"].ToString());
				}

				_owner = db2NetString(rv["rv_owner"]);
				_engineVer = db2NetString(rv["rv_engine_ver"]);
				_createDate = db2NetDate(rv["rv_create_date"]);
			    _state = (ElementStates)r["rp_state"];
                _serviceType = (ElementServiceTypes)r["rp_servicetype"];

			    // Presentation data stays null when the version has no presentation. If prs_data
			    // is not a byte array, the as cast also leaves it null.
			    if (rv["rv_presentation_prs_ID"] != DBNull.Value)
				{
					DataRow presentationRow = _rtPresentationRow.Rows.Find(_presentationId);
					_presentationData = presentationRow["prs_data"] as byte[];
				}
			}
			catch (Exception exc)
			{
				Exception ex = new ApplicationException("Błąd podczas ładowania danych! (szczegóły w inner exception)", exc);
                ErrorHelper.AddExceptionData(exc, "ReportName", ReportName);
                ErrorHelper.Save(ex, false);
                throw ex;
			}
		}

        /// <summary>
        /// Creates an unsaved copy: content fields are taken from r, but the report id stays empty,
        /// the version restarts at "0.0" and the stamp and create date are new. The first save
        /// therefore inserts a separate report.
        /// </summary>
        public Report(Report r)
        {
            InstanceCounter.Add(this);
            _reportName = r._reportName;
            _groupId = r._groupId;
            _presentationType = r._presentationType;
            _originalPresentationType = r._originalPresentationType;
            _filter = r._filter;
            _engineVer = r._engineVer;
            _createDate = DateTime.Now;
            _owner = r._owner;
            
            PresentationData = r._presentationData;
            
            _newReport = true;
            _version = "0.0";
            _versionStamp = Guid.NewGuid();
            _hidden = r.Hidden;
            _serviceType = ElementServiceTypes.W;

            loadDataWrappers();
        }

		/// <summary>
		/// Balances the InstanceCounter.Add call made in each constructor; it runs only when the
		/// garbage collector finalizes the object.
		/// </summary>
		~Report()
		{
            InstanceCounter.Delete(this);
		}
    }
}
