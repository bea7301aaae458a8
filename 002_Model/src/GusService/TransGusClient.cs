/*
 * Defines the WCF proxy and the message shapes for the TransGUS service. TransGusClient passes
 * each synchronous and asynchronous operation straight to the channel that ClientBase builds from
 * the binding and address it is given. The request and response classes are wrapped message
 * contracts: the wrapper element uses the namespace held in TransGusNs, and body members are
 * serialized unqualified in the empty namespace. TransGusException and fileInfo are XmlSerializer
 * types for fault details and file listings.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Model.GusService
{
    /// <summary>
    /// Klient usługi TransGUS (WCF, komunikaty XmlSerializer w opakowaniu operacji).
    /// </summary>
    public class TransGusClient : ClientBase<TransGus>, TransGus
    {
        /// <summary>
        /// Binding and address come only from the caller; this constructor reads no endpoint from
        /// configuration.
        /// </summary>
        public TransGusClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Each sync/async pair maps one service operation and adds no logic of its own, so
        /// exceptions and faults reach the caller unchanged.
        /// </summary>
        public setFileResponse setFile(setFile request) { return Channel.setFile(request); }
        public Task<setFileResponse> setFileAsync(setFile request) { return Channel.setFileAsync(request); }
        public getFilesResponse getFiles(getFiles request) { return Channel.getFiles(request); }
        public Task<getFilesResponse> getFilesAsync(getFiles request) { return Channel.getFilesAsync(request); }
        public getEditionsResponse getEditions(getEditions request) { return Channel.getEditions(request); }
        public Task<getEditionsResponse> getEditionsAsync(getEditions request) { return Channel.getEditionsAsync(request); }
        public getFileResponse getFile(getFile request) { return Channel.getFile(request); }
        public Task<getFileResponse> getFileAsync(getFile request) { return Channel.getFileAsync(request); }
        public getFileInfosResponse getFileInfos(getFileInfos request) { return Channel.getFileInfos(request); }
        public Task<getFileInfosResponse> getFileInfosAsync(getFileInfos request) { return Channel.getFileInfosAsync(request); }
    }

    /// <summary>
    /// Błąd zgłaszany przez usługę (treść SOAP Fault).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = TransGusNs.Ns)]
    public class TransGusException
    {
        /// <summary>
        /// The fault detail text that ApiGusKlient turns into its exception message.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string message { get; set; }
    }

    /// <summary>
    /// Plik po stronie usługi.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = TransGusNs.Ns)]
    public class fileInfo
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string id { get; set; }
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fileName { get; set; }
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string status { get; set; }
    }

    internal static class TransGusNs
    {
        /// <summary>
        /// Every XmlType and wrapper here uses this value, so it must match the namespace the
        /// service uses for its wrappers and types.
        /// </summary>
        public const string Ns = "http://ws.transgus.stat.gov.pl/";
    }

    /// <summary>
    /// Przesłanie pliku sprawozdania.
    /// </summary>
    [MessageContract(WrapperName = "setFile", WrapperNamespace = TransGusNs.Ns, IsWrapped = true)]
    public class setFile
    {
        /// <summary>
        /// Order fixes the element sequence inside the wrapper: fileName comes before content.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fileName;

        /// <summary>
        /// The bytes travel as base64 text inside the SOAP body.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 1)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "base64Binary")]
        public byte[] content;
    }

    [MessageContract(WrapperName = "setFileResponse", WrapperNamespace = TransGusNs.Ns, IsWrapped = true)]
    public class setFileResponse
    {
        /// <summary>
        /// The identifier the service gives the uploaded file, which ApiGusKlient.Wyslij returns.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [MessageContract(WrapperName = "getFiles", WrapperNamespace = TransGusNs.Ns, IsWrapped = true)]
    public class getFiles
    {
        /// <summary>
        /// Selects which kind of edition is listed; ApiGusKlient.Test passes UPLOAD.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gusEditionType type;
    }

    [MessageContract(WrapperName = "getFilesResponse", WrapperNamespace = TransGusNs.Ns, IsWrapped = true)]
    public class getFilesResponse
    {
        /// <summary>
        /// The element name "return" makes each array item a repeated return element directly under
        /// the wrapper, with no enclosing array element.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] @return;
    }

    [MessageContract(WrapperName = "getEditions", WrapperNamespace = TransGusNs.Ns, IsWrapped = true)]
    public class getEditions
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gusEditionType type;
    }

    [MessageContract(WrapperName = "getEditionsResponse", WrapperNamespace = TransGusNs.Ns, IsWrapped = true)]
    public class getEditionsResponse
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] @return;
    }

    [MessageContract(WrapperName = "getFile", WrapperNamespace = TransGusNs.Ns, IsWrapped = true)]
    public class getFile
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string id;
    }

    [MessageContract(WrapperName = "getFileResponse", WrapperNamespace = TransGusNs.Ns, IsWrapped = true)]
    public class getFileResponse
    {
        /// <summary>
        /// The file content comes back as base64 text and is decoded into bytes.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "base64Binary")]
        public byte[] @return;
    }

    [MessageContract(WrapperName = "getFileInfos", WrapperNamespace = TransGusNs.Ns, IsWrapped = true)]
    public class getFileInfos
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gusEditionType type;
    }

    [MessageContract(WrapperName = "getFileInfosResponse", WrapperNamespace = TransGusNs.Ns, IsWrapped = true)]
    public class getFileInfosResponse
    {
        /// <summary>
        /// Same repeated-element layout as getFilesResponse, with each item a fileInfo holding id,
        /// name and status.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public fileInfo[] @return;
    }
}
