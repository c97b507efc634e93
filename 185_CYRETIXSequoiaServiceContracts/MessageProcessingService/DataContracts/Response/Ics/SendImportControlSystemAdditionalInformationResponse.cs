using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Common;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Ics
{
    /// <summary>
    /// The send import control system additional information response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendImportControlSystemAdditionalInformationResponse : BaseResponse
    {
    }
}
