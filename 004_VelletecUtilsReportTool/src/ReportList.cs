/*
 * Keeps in-memory copies of the report, report-version and report-group tables, and builds the
 * report tree from them for the UI. The constructor loads every table through the wrapper factory.
 * GetElementChildren returns the visible child groups and reports of one group, either from cached
 * "GetAll" tables when ReportEngine.Config.ReportListBoost is set or by querying per call. Deletes
 * and group renames write through the wrappers' UpdateTable, refill the tables with
 * fillDataToList, then raise Refresh. Report and Group objects handed out by the Add, Modify,
 * Clone and Load methods are wired to handlers here, so their later changes come back as Refresh
 * events or group saves.
 */
using System;
using System.Data;
using System.Collections;
using Velletec.Utils.ReportTool.Model;
using Velletec.Utils.ReportTool.DbWrapper;
using Velletec.Library.DbWrapper;
using System.Linq;

namespace Velletec.Utils.ReportTool
{
    public class ReportList
    {

        /// <summary>
        /// Extended report table with rp_ID as its primary key; the List property returns it.
        /// </summary>
        private DataTable _rtVersionView;
        private DataTable _rtReport;
        private DataTable _rtGroup;
        private IDBWrapper _reportWrapper;
        private IReportGroupWrapper _groupWrapper;
        private bool _editAble;

        /// <summary>
        /// Holds the last report created by AddReport or ModfiyReport.
        /// </summary>
        private Report report;

        /// <summary>
        /// Cached full report and group tables, filled only by LoadAllForBoost when ReportListBoost
        /// is on. fillDataToList does not reload them, so a boosted GetElementChildren shows edits
        /// only after LoadAllForBoost runs again.
        /// </summary>
        private DataTable _rtAllReports;
        private DataTable _rtAllGroups;

        public ReportList(bool editAble)
        {
            _editAble = editAble;
            loadDataToList();

        }

        public DataView GroupView
        {
            get
            {
                return _rtGroup.DefaultView;
            }
        }

        public DataView ReportView
        {
            get
            {
                return _rtReport.DefaultView;
            }
        }

        /// <summary>
        /// The first read loads everything; every later read refetches all three tables through
        /// fillDataToList, so each access hits the database.
        /// </summary>
        public DataTable List
        {
            get
            {
                if (_rtVersionView == null)
                {
                    loadDataToList();
                }
                else
                {
                    fillDataToList();
                }
                return _rtVersionView;
            }
        }

        public event EventHandler EditAbleChanged;

        public bool EditAble
        {
            get { return _editAble; }
            // Raises EditAbleChanged on every set, even if the value is unchanged, and passes null
            // as the event args.
            set
            {
                _editAble = value;
                if (EditAbleChanged != null)
                {
                    EditAbleChanged(this, null);
                }
            }
        }

        public event EventHandler Refresh;

        private void onRefresh()
        {
            if (Refresh != null)
                Refresh(this, new EventArgs());
        }

        /// <summary>
        /// Builds the children of a tree node: groups first, then report versions, with each one
        /// filtered by the viewer's rights. Passing Guid.Empty returns only the root groups,
        /// because the report block below is skipped for the root.
        /// </summary>
        public AbstractTreeElementCollection GetElementChildren(Guid id)
        {
            AbstractTreeElementCollection elements = new AbstractTreeElementCollection();


            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add(new SimpleParameter("id", id));

            DataTable dt;
            if (id == Guid.Empty)
            {
                // The root level is always queried live, even when boost is on.
                dt = ((IReportGroupWrapper)WrapperFactory.Instance.GetWrapper("ReportGroupWrapper", new object[0])).GetExtendedTable("GetRoot");
            }

            else
            {
                dt = null;
                if (ReportEngine.Config.ReportListBoost)
                {

                    // Rows with a null parent never equal a real id, so root groups never show up
                    // here. CopyToDataTable throws on an empty sequence, so the Any check leaves
                    // dt null when no rows match.
                    var query = _rtAllGroups.AsEnumerable().Where(row => row.Field<Guid?>("rg_parent_rg_ID") == id);
                    if (query.Any()) dt = query.CopyToDataTable();
                }
                else
                    dt = ((IReportGroupWrapper)WrapperFactory.Instance.GetWrapper("ReportGroupWrapper", new object[0])).GetExtendedTable(parameters, "GetChildren");
            }

            if (dt != null)
            {
                Guid groupId;
                foreach (DataRow row in dt.Rows)
                {
                    groupId = new Guid(row["rg_ID"].ToString());
                    // A group the user may not view is left out. Its subtree then can't be opened
                    // from the tree, because no node exists to expand.
                    if (RightsManager.GetReportGroupRights(groupId).CanView)
                        elements.Add(new AbstractTreeElement(groupId, ElementType.Group)
                        { Name = (string)row["rg_name"] });
                }
            }

            if (id != Guid.Empty)
            {
                dt = null;
                if (ReportEngine.Config.ReportListBoost)
                {

                    // Reports are matched on their group column; the same parameters object,
                    // holding the group id, serves the unboosted query.
                    var query = _rtAllReports.AsEnumerable().Where(row => row.Field<Guid>("rp_grup_rg_ID") == id);
                    if (query.Any()) dt = query.CopyToDataTable();
                }
                else
                    dt = ((IReportWrapper)WrapperFactory.Instance.GetWrapper("ReportWrapper", new object[0])).GetExtendedTable(parameters, "GetChildren");

                if (dt != null)
                {
                    Guid reportId;
                    ArrayList versionlist = new ArrayList();
                    foreach (DataRow row in dt.Rows)
                    {
                        reportId = new Guid(row["rp_ID"].ToString());
                        if (RightsManager.GetReportRights(reportId).CanView)
                        {
                            // Hidden reports appear only if the global right CanShowHiddenReports
                            // is granted.
                            if ((!(bool)row["rp_hidden"]) || RightsManager.GlobalRights.CanShowHiddenReports)
                            {
                                // The element's Id is the version id (rv_ID) and the report id
                                // goes in ReportId. DeleteElement uses ReportId, and ModfiyReport
                                // expects the version id.
                                AbstractTreeElement element = new AbstractTreeElement(new Guid(row["rv_ID"].ToString()), ElementType.Report);
                                element.Name = (string)row["rp_name"];
                                element.ReportId = reportId;
                                versionlist.Add(Report.db2NetString(row["rv_version"]));
                                versionlist.Add(Report.db2NetDate(row["rv_create_date"]).ToShortDateString());
                                elements.Add(element);
                            }
                        }
                    }
                }
            }
            return elements;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public Guid GetParentGroup(Guid groupId)
        {
            return _groupWrapper.GetParentId(groupId);
        }

        /// <summary>
        /// Returns an empty list when the report has no versions, but null if the query or any row
        /// conversion throws.
        /// </summary>
        public ArrayList GetVersions(Guid reportId)
        {
            try
            {
                ArrayList ret = new ArrayList();
                SimpleParameterCollection parameters = new SimpleParameterCollection();
                parameters.Add(new SimpleParameter("id", reportId));
                DataTable dt = ((IReportWrapper)WrapperFactory.Instance.GetWrapper("ReportWrapper", new object[0])).GetExtendedTable(parameters, "GetVersions");
                foreach (DataRow row in dt.Rows)
                {
                    ReportVersion version; version.Id = new Guid(row["rv_ID"].ToString());
                    version.Version = Report.db2NetString(row["rv_version"]);
                    version.CreateDate = (DateTime)row["rv_create_date"];
                    ret.Add(version);
                }

                return ret;
            }
            catch (Exception)
            {

                return null;
            }


        }

        /// <summary>
        /// Returns the id of the deleted report or group. On failure it returns Guid.Empty.
        /// </summary>
        public Guid DeleteElement(AbstractTreeElement element)
        {
            // ret is set before the lookup, so the id is returned even when no row is found. Only
            // an exception yields Guid.Empty.
            Guid ret = Guid.Empty;
            try
            {
                if (element.Type == ElementType.Report)
                {
                    ret = element.ReportId;
                    DataTable dt = _reportWrapper.GetItem(element.ReportId);
                    DataRow row = null;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        row = dt.Rows[0];
                    }
                    if (row != null)
                    {
                        row.Delete();
                        _reportWrapper.UpdateTable(dt);
                        fillDataToList();
                    }
                }
                else
                {
                    ret = element.Id;
                    // DataRowCollection.Find needs a primary key on _rtGroup. Without one it
                    // throws, and the catch returns Guid.Empty.
                    DataRow row = _rtGroup.Rows.Find(element.Id);
                    if (row != null)
                    {
                        row.Delete();
                        _groupWrapper.UpdateTable(_rtGroup);
                        fillDataToList();
                    }
                }
                // Refresh is raised even when no row was deleted.
                onRefresh();
                return ret;
            }
            catch (Exception)
            {
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Deletes the database row of r's version (found by VersionId), reloads the tables and
        /// raises Refresh. It returns false only if an exception occurs; a missing row still counts
        /// as success.
        /// </summary>
        public bool RemoveReportVersion(Report r)
        {
            try
            {
                IReportVersionWrapper rvWrapper = (IReportVersionWrapper)WrapperFactory.Instance.GetWrapper("ReportVersionWrapper", new object[0]);
                DataTable dt = rvWrapper.GetItem(r.VersionId);
                DataRow row = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    row = dt.Rows[0];
                }
                // Hooks the report's MustRefresh so that its later refresh requests are re-raised
                // as this list's Refresh.
                r.MustRefresh += new EventHandler(report_MustRefresh);
                if (row != null)
                {
                    row.Delete();
                    rvWrapper.UpdateTable(dt);
                    fillDataToList();
                }
                onRefresh();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Creates a report in the given group and returns it. It is not saved here; the returned
        /// object's MustRefresh is hooked so that later changes raise Refresh. Returns null if
        /// construction throws.
        /// </summary>
        public Report AddReport(Guid groupId)
        {
            try
            {
                report = new Report(groupId, true);
                report.MustRefresh += new EventHandler(report_MustRefresh);

                return report;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public Group AddGroup(Guid parentGroupId)
        {
            try
            {
                // The group is not written here. It gets saved in group_GroupNameChanged once the
                // returned Group raises GroupNameChanged.
                Group group = new Group("Nowa grupa", parentGroupId);
                group.GroupNameChanged += new EventHandler(group_GroupNameChanged);
                return group;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public Report ModfiyReport(Guid versionId)
        {
            try
            {
                report = new Report(versionId);
                report.MustRefresh += new EventHandler(report_MustRefresh);
                return report;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public Group ModfiyGroup(Guid groupId, string name)
        {
            try
            {
                Group group = new Group(groupId, name);
                group.GroupNameChanged += new EventHandler(group_GroupNameChanged);
                return group;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public Report CloneReport(Report r)
        {
            try
            {
                // This local shadows the report field, so cloning leaves the field unchanged,
                // unlike AddReport and ModfiyReport.
                Report report = new Report(r);
                report.MustRefresh += new EventHandler(report_MustRefresh);
                return report;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="r"></param>
        /// <param name="fileName"></param>
        public void SaveReportToFile(Report r, string fileName)
        {
            ReportSerializer rs = new ReportSerializer();
            rs.SaveReport(r, fileName);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="fileName"></param>
        /// <param name="createNew"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public Report LoadReportFromFile(Guid groupId, string fileName, bool createNew, ElementStatuses status)
        {
            // Loads the report from the file, sets its status and saves it at once. Exceptions
            // from loading or saving are not caught and reach the caller.
            Report r = ReportSerializer.LoadReport(groupId, fileName, createNew);
            r.Status = status;
            try
            {
                r.CanOverrideReport += new DialogResultEventHandler(r_CanOverrideReport);
                r.MustRefresh += new EventHandler(report_MustRefresh);
                r.SaveReport(false);
            }
            finally
            {
                // Delegate equality compares target and method, so removing a new delegate
                // detaches the one added above. The override prompt is therefore forwarded only
                // during this save, while MustRefresh stays attached.
                if (r != null)
                    r.CanOverrideReport -= new DialogResultEventHandler(r_CanOverrideReport);
            }
            return r;
        }

        public event DialogResultEventHandler CanOverrideReport;
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void r_CanOverrideReport(object sender, DialogResultEventArgs e)
        {
            // Re-raises with this list as sender but the same args object, so whatever a
            // subscriber sets in e reaches the report that asked.
            if (CanOverrideReport != null)
                CanOverrideReport(this, e);
        }

        private void report_MustRefresh(object sender, EventArgs e)
        {
            onRefresh();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void group_GroupNameChanged(object sender, EventArgs e)
        {
            // Saves a group after its name changes: a new group gets a new row in _rtGroup, and an
            // existing one has its name updated in place. Then the whole table is pushed through
            // UpdateTable.
            try
            {
                Group group = (Group)sender;
                DataRow row;
                if (group.NewGroup)
                {
                    row = _rtGroup.NewRow();
                    row["rg_ID"] = group.Id;
                    row["rg_name"] = group.Name;

                    // Guid.Empty as parent marks a root group and is stored as DBNull.
                    if (group.ParentGroupId == Guid.Empty)
                    {
                        row["rg_parent_rg_ID"] = DBNull.Value;
                    }
                    else
                    {
                        row["rg_parent_rg_ID"] = group.ParentGroupId;
                    }
                    _rtGroup.Rows.Add(row);

                }
                else
                {
                    row = _rtGroup.Rows.Find(group.Id);
                    if (row != null)
                    {
                        row["rg_name"] = group.Name;
                    }
                }
                // row is null only when an existing group's id was not found; then nothing is
                // saved or refreshed.
                if (row != null)
                {

                    _groupWrapper.UpdateTable(_rtGroup);
                    fillDataToList();
                    onRefresh();
                }
            }
            catch (Exception)
            {
                // Undoes every pending change in _rtGroup, including the row just added or
                // renamed, so the table does not keep unsaved edits after a failed update.
                _rtGroup.RejectChanges();
            }

        }

        /// <summary>
        /// Creates the wrappers that fillDataToList and the delete and save paths reuse, so it must
        /// run before any of them. The constructor calls it.
        /// </summary>
        private void loadDataToList()
        {
            _reportWrapper = (IReportWrapper)WrapperFactory.Instance.GetWrapper("ReportWrapper", new object[0]);
            _rtVersionView = _reportWrapper.GetExtendedTable();
            // One row per report; Rows.Find and refills match on rp_ID.
            _rtVersionView.PrimaryKey = new DataColumn[] { _rtVersionView.Columns["rp_ID"] };
            _rtReport = _reportWrapper.GetTable();
            _groupWrapper = (IReportGroupWrapper)WrapperFactory.Instance.GetWrapper("ReportGroupWrapper", new object[0]);
            _rtGroup = ((IDBWrapper)_groupWrapper).GetTable();
            LoadAllForBoost();
        }
        public void LoadAllForBoost()
        {
            // With boost off, the cache fields stay unset and GetElementChildren queries per call
            // instead.
            if (ReportEngine.Config.ReportListBoost)
            {
                this._rtAllReports = ((IReportWrapper)WrapperFactory.Instance.GetWrapper("ReportWrapper", new object[0])).GetExtendedTable("GetAll");
                this._rtAllGroups = ((IReportGroupWrapper)WrapperFactory.Instance.GetWrapper("ReportGroupWrapper", new object[0])).GetExtendedTable("GetAll");
            }
        }

        private void fillDataToList()
        {
            // Refills the existing tables through the wrappers kept by loadDataToList, so views
            // bound to these tables keep the same objects.
            _reportWrapper.FillTable(_rtReport);
            _reportWrapper.FillExtendedTable(_rtVersionView);
            _groupWrapper.FillTable(_rtGroup);
        }

        public enum ElementType { Group, Report };

        /// <summary>
        /// One version of a report as read by GetVersions: the version id, the version text and the
        /// creation date.
        /// </summary>
        public struct ReportVersion
        {
            public Guid Id;
            public string Version;
            public DateTime CreateDate;
        }
    }
}
