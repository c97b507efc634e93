using ProtoBuf;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    /// <summary>
    /// Represents Get Trading Conditions request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetTradingConditionsRequest
    {
        /// <summary>
        /// Gets or sets Trading Conditions Type
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public TradingConditionsType TradingConditionsType { get; set; }
    }
}
