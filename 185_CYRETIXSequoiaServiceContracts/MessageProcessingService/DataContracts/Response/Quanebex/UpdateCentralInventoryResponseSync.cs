using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Quanebex
{
    /// <summary>
    /// The update central inventory response /> type
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UpdateCentralInventoryResponseSync
    {
    }
}
