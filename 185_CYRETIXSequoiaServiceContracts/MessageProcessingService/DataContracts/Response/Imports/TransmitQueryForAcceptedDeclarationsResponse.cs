using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Common;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Imports
{
    /// <summary>
    /// The Transmit Query For Accepted Declarations response /> type
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class TransmitQueryForAcceptedDeclarationsResponse : BaseResponse
    {
    }
}
