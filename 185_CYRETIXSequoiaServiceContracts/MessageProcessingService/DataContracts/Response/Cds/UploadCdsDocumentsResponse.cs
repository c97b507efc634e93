using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Common;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds
{
    /// <summary>
    /// The upload cds documents response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UploadCdsDocumentsResponse : BaseResponse
    {
    }
}
