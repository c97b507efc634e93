using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Common
{
    /// <summary>
    /// The base of the message processing service responses
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class BaseResponse
    {
    }
}
