using CYRETIX.Sequoia.Common.Domain.Enum;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    /// <summary>
    /// Represents Save Trading Conditions request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SaveTradingConditionsRequest
    {
        /// <summary>
        /// Gets or sets Content
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string Content { get; set; }

        /// <summary>
        /// Gets or sets Trading Conditions Type
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public TradingConditionsType TradingConditionsType { get; set; }
    }
}
