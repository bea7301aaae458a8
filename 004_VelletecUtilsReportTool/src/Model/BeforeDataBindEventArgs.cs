/*
 * Read-only event payload that pairs a report's id and name with a DataSet. All three references
 * are set once, by the constructor.
 */
using System;
using System.Data;

namespace Velletec.Utils.ReportTool.Model
{
	public class BeforeDataBindEventArgs
	{
		private Guid _reportId;
		private string _reportName;
		private DataSet _data;

		public BeforeDataBindEventArgs( Guid reportId, string reportName, DataSet data )
		{
			_reportId = reportId;
			_reportName = reportName;
			_data = data;
		}

		public Guid ReportId
		{
			get { return _reportId; }
		}

		public string ReportName
		{
			get { return _reportName; }
		}

		public DataSet Data
		{
			get { return _data; }
		}
	}
}
