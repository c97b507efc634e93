using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Export
{
    /// <summary>
    /// Parameterless GetIsAirlineExportFallbackEnabled request .
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetIsAirlineExportFallbackEnabledRequest
    {
    }
}
