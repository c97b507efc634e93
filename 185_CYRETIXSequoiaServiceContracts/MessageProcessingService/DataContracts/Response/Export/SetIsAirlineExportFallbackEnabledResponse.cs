using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Common;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Export
{
    /// <summary>
    /// The set is airline export fallback enabled response /> type
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SetIsAirlineExportFallbackEnabledResponse : BaseResponse
    {
    }
}
