using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Common;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts
{
    /// <summary>
    /// The send message response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendFwbMessageResponse : BaseResponse
    {
    }
}
