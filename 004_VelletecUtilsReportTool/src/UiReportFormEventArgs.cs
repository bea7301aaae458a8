/*
 * Event arguments that carry the UiReportForm the event concerns, set through the constructor.
 */
using System;

namespace Velletec.Utils.ReportTool
{
	public class UiReportFormEventArgs : System.EventArgs
	{
        private UiReportForm _form;
		public UiReportForm Form
		{
			get
			{
				return _form;
			}
			set
			{
				_form = value;
			}
		}
		public UiReportFormEventArgs(UiReportForm form) : base()
		{
			_form = form;
		}
	}
}
