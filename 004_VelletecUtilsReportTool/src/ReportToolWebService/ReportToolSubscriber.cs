/*
 * Calls three remote SOAP operations: publishing a report schema with its application, owner and
 * version identifiers; subscribing to a report by its id; and listing an application's reports as
 * a DataSet. Each method hands its arguments to Invoke under the operation name and casts the
 * first element of the returned array to its result type.
 */
using System;
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Velletec.Utils.ReportTool.ReportToolWebService
{
	/// <summary>
	/// Klient usługi sieciowej publikacji i subskrypcji raportów (SOAP), pod adresem Url
	/// (ReportEngine.Config.WebServiceUrl).
	/// </summary>
	[WebServiceBinding(Name = "ReportToolSubscriberSoap", Namespace = "http://tempuri.org/")]
	public class ReportToolSubscriber : SoapHttpClientProtocol
	{
		public ReportToolSubscriber()
		{
			// The endpoint is read from the engine configuration once per instance, so a later
			// change to that setting reaches only clients created afterwards.
			Url = ReportEngine.Config.WebServiceUrl;
		}

		[SoapDocumentMethod("http://tempuri.org/Publish", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public bool Publish(Guid applicationId, Guid applicationInstanceId, string applicationInstanceName, string reportName, Guid ownerId, string owner, Guid reportId, string version, Guid versionStamp, string reportSchema)
		{
			// The arguments must stay in the order of the method's parameters, because Invoke
			// matches them to the request message by position.
			object[] results = Invoke("Publish", new object[] { applicationId, applicationInstanceId, applicationInstanceName, reportName, ownerId, owner, reportId, version, versionStamp, reportSchema });
			return (bool)results[0];
		}

		[SoapDocumentMethod("http://tempuri.org/Subsribe", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public string Subsribe(Guid reportId)
		{
			object[] results = Invoke("Subsribe", new object[] { reportId });
			return (string)results[0];
		}

		[SoapDocumentMethod("http://tempuri.org/ShowReportList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public DataSet ShowReportList(Guid applicationId)
		{
			object[] results = Invoke("ShowReportList", new object[] { applicationId });
			return (DataSet)results[0];
		}
	}
}
