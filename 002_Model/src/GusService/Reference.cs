using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Model.GusService
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = "http://ws.transgus.stat.gov.pl/", ConfigurationName = "GusService.TransGus")]
    public interface TransGus
    {
        [OperationContract(Action = "", ReplyAction = "*")]
        [FaultContract(typeof(TransGusException), Action = "", Name = "TransGusException")]
        [XmlSerializerFormat(SupportFaults = true)]
        setFileResponse setFile(setFile request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<setFileResponse> setFileAsync(setFile request);

        [OperationContract(Action = "", ReplyAction = "*")]
        [FaultContract(typeof(TransGusException), Action = "", Name = "TransGusException")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        getFilesResponse getFiles(getFiles request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<getFilesResponse> getFilesAsync(getFiles request);

        [OperationContract(Action = "", ReplyAction = "*")]
        [FaultContract(typeof(TransGusException), Action = "", Name = "TransGusException")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        getEditionsResponse getEditions(getEditions request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<getEditionsResponse> getEditionsAsync(getEditions request);

        [OperationContract(Action = "", ReplyAction = "*")]
        [FaultContract(typeof(TransGusException), Action = "", Name = "TransGusException")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        getFileResponse getFile(getFile request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<getFileResponse> getFileAsync(getFile request);

        [OperationContract(Action = "", ReplyAction = "*")]
        [FaultContract(typeof(TransGusException), Action = "", Name = "TransGusException")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        getFileInfosResponse getFileInfos(getFileInfos request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<getFileInfosResponse> getFileInfosAsync(getFileInfos request);
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(Namespace = "http://ws.transgus.stat.gov.pl/")]
    public enum gusEditionType
    {
        UPLOAD,
        DOWNLOAD
    }
}
