using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    /// <summary>
    /// Represents Get Trading Conditions response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetTradingConditionsResponse
    {
        /// <summary>
        /// Gets or sets Trading Conditions
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string TradingConditions { get; set; }
    }
}
