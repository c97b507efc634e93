using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    /// <summary>
    /// Represents Set Is Airline Export Fallback Enabled response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SetIsAirlineExportFallbackEnabledResponse
    {
    }
}
