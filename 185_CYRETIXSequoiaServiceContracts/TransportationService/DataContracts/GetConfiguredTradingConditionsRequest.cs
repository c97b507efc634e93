/*
 * Asks for the configured trading conditions of one TradingConditionsType, which protobuf-net
 * writes as the enum's integer value under tag 10.
 */
using CYRETIX.Sequoia.Common.Domain.Enum;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetConfiguredTradingConditionsRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public TradingConditionsType TradingConditionsType { get; set; }
    }
}
