using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Common;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Ncts
{
    /// <summary>
    /// The send ctc arrival response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendCtcArrivalResponse : BaseResponse
    {
    }
}
