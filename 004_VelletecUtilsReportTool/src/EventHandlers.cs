/*
 * Declares the delegate types for the report tool's events, all in the (sender, args) shape with
 * one args class each. The first group lives in the ReportTool namespace and the rest in
 * ReportTool.Model. They are distinct types, not EventHandler<T>, so a handler must be created as
 * the exact delegate an event declares, even when two delegates have the same shape.
 */
using System;
using Velletec.Utils.ReportTool.Model;

namespace Velletec.Utils.ReportTool
{
	public delegate void CreateReportEventHandler(object sender, CreateReportEventArgs args);

	public delegate void ReportEventHandler(object sender, ReportEventArgs args);

	public delegate void DialogResultEventHandler(object sender, DialogResultEventArgs args);

	public delegate void ReportSubscribedEventHandler(object sender, ReportSubscribedEventArgs args);

	public delegate void AbstractTreeElementNameEventHandler(object sender, AbstractTreeElementNameEventArgs args);

	public delegate void GroupNameEventHandler(object sender, GroupNameEventArgs args);

	public delegate void UiReportFormHandler(object sender, UiReportFormEventArgs args);

	public delegate void UiSubscribeRequestHandler(object sender, UiSubscribeEventArgs args);
}

namespace Velletec.Utils.ReportTool.Model
{
	public delegate void ShareReportRequestEventHandler(object sender, ShareReportRequestEventArgs args);

	public delegate void SavedReportEventHandler(object sender, SavedReportEventArgs args);

	public delegate void SavedClipboardSQLEventHandler(object sender, SavedClipboardSQLEventArgs args);

	public delegate void RightsChangeRequestEventHandler(object sender, RightsChangeRequestEventArgs args);

	public delegate void LinksMenuClickedEventHandler(object sender, LinksMenuEventArgs args);

	public delegate void ElementChangedEventHandler(object sender, ElementChangedEventArgs args);

	public delegate void CopyReportEventHandler(object sender, CopyReportEventArgs args);

	/// <summary>
	/// The only one here whose args type is generic, closed over Guid.
	/// </summary>
	public delegate void ChangingEventHandler(object sender, ObjectCancelEventArgs<Guid> args);

	public delegate void BeforeDataRetriveEventHandler(object sender, BeforeDataRetriveEventArgs args);

	public delegate void BeforeDataBindEventHandler(object sender, BeforeDataBindEventArgs args);

	/// <summary>
	/// Its args class is DataSourceBindingEvent, without the EventArgs suffix the others use.
	/// </summary>
	public delegate void DataSourceBindingHandler(object sender, DataSourceBindingEvent args);
}
