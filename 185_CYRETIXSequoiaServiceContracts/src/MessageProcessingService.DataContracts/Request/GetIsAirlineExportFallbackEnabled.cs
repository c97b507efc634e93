using System.Runtime.Serialization;
using CYRETIX.Common.Services.ProtoBuf;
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
