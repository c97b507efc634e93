using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    /// <summary>
    /// Represents Save Trading Conditions response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SaveTradingConditionsResponse
    {
    }
}
