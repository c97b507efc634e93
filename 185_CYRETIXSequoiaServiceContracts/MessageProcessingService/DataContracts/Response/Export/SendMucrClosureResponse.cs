using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Common;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Export
{
    /// <summary>
    /// The send mucr closure message response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendMucrClosureResponse : BaseResponse
    {
    }
}
