/*
 * Subscribes the local database to reports published through the ReportTool web service for the
 * configured application. GetRemoteReports fetches the remote list and adds each report's locally
 * stored current version and version stamp. Subscribe downloads one report as XML, rebuilds it
 * through ReportSerializer.LoadReportFromString, marks it subscribed, saves it, then raises
 * ReportSubscribed. While the report is saving, its CanOverrideReport question is forwarded
 * through this object's own CanOverrideReport event, so the owner can answer it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velletec.Utils.ReportTool.Model
{
  public class ReportSubscriber
  {
    #region Fields

    private Guid _groupId;

    #endregion Fields

    #region Constructor

    public ReportSubscriber(Guid groupId)
    {
      // Construction fails when no application id is configured, because GetRemoteReports asks the
      // service for the list of that application.
      if (ReportEngine.Config.ApplicationId == Guid.Empty)
				throw new Exception("Nie można subskrybować raportów, ponieważ nie\nokreślono identyfikatora aplikacji w narzędziu raportowania.");
      _groupId = groupId;
    }

    #endregion Contructor

    public Guid GroupId
    {
      get { return _groupId; }
      set { _groupId = value; }
    }

    #region Events

    public event System.EventHandler Closed;
		public event ReportSubscribedEventHandler ReportSubscribed;
		private void onReportSubscribed(Report report)
    {
      if (ReportSubscribed != null)
        ReportSubscribed(this, new ReportSubscribedEventArgs(report));
    }

    public void Close()
    {
      if (Closed != null)
        Closed(this, null);
    }

    #endregion Events

    /// <summary>
    /// The groupId argument, not the GroupId property, decides which group the report is loaded
    /// into. LoadReportFromString checks the engine version and hash and throws on failure, before
    /// anything is saved.
    /// </summary>
    public void Subscribe(Guid reportId, Guid groupId)
    {
      Velletec.Utils.ReportTool.ReportToolWebService.ReportToolSubscriber webService = new Velletec.Utils.ReportTool.ReportToolWebService.ReportToolSubscriber();
      webService.Url = ReportEngine.Config.WebServiceUrl;
      string serialized = webService.Subsribe(reportId);

      Report report = ReportSerializer.LoadReportFromString(groupId, serialized, false);
			try
			{
				// The handler is attached only around SaveReport and removed in finally, so the
				// report keeps no reference to this subscriber once saving ends, even if it
				// throws.
				report.CanOverrideReport += new DialogResultEventHandler(report_CanOverrideReport);
				report.Status = ElementStatuses.Subscibed;
				report.SaveReport(false, true);
			}
			finally
			{
				if (report != null)
					report.CanOverrideReport -= new DialogResultEventHandler(report_CanOverrideReport);
			}
      // Raised only after a successful save; an exception from SaveReport skips it.
      onReportSubscribed(report);
    }

    /// <summary>
    /// Returns null when the service gives no DataSet or no tables. Rows whose report has no local
    /// version keep DBNull in the two added columns, and the local lookup runs one query per row.
    /// </summary>
    public DataTable GetRemoteReports()
    {
      Velletec.Utils.ReportTool.ReportToolWebService.ReportToolSubscriber webService = new Velletec.Utils.ReportTool.ReportToolWebService.ReportToolSubscriber();
      webService.Url = ReportEngine.Config.WebServiceUrl;
      DataSet ds = webService.ShowReportList(ReportEngine.Config.ApplicationId);
      if (ds != null && ds.Tables.Count > 0)
      {
        DataTable dtReports = ds.Tables[0];

        // dodaj dodatkowe kolumny: aktualna wersja, gtid
        dtReports.Columns.Add("current_ver", typeof(string));
        // These columns are added to the table received from the service, so the result holds the
        // remote columns plus these two.
        dtReports.Columns.Add("current_ver_stamp", typeof(Guid));

        // wyciaga aktualna wersje kazdego raportu z lokalnej bazy         
        Velletec.Utils.ReportTool.DbWrapper.IReportWrapper reportWrapper = (Velletec.Utils.ReportTool.DbWrapper.IReportWrapper)Velletec.Utils.ReportTool.DbWrapper.WrapperFactory.Instance.GetWrapper("ReportWrapper");
        foreach (DataRow row in dtReports.Rows)
        {                  
          DataTable dtCurrentVersion = reportWrapper.GetExtendedItem("GetReportCurrentVersion", new Guid(row["rs_reportID"].ToString()));
          if (dtCurrentVersion.Rows.Count > 0)
          {
            row["current_ver"] = (string)dtCurrentVersion.Rows[0]["rv_version"];
            row["current_ver_stamp"] = new Guid(dtCurrentVersion.Rows[0]["rv_version_stamp"].ToString());
          }            
        }

	      return dtReports;
      }
      return null;
    }

		public event DialogResultEventHandler CanOverrideReport;

		/// <summary>
		/// Re-raises with this subscriber as sender but passes the same args object, so an answer
		/// set by a handler reaches the report.
		/// </summary>
		private void report_CanOverrideReport(object sender, DialogResultEventArgs e)
		{
			if (CanOverrideReport != null) CanOverrideReport(this, e);
		}

  }
}
