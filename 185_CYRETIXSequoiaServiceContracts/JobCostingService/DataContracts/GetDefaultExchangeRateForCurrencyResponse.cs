/*
 * Reply carrying one exchange rate DTO under protobuf tag 10, as the default rate for the currency
 * that was asked for.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetDefaultExchangeRateForCurrencyResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public ExchangeRateDto ExchangeRate { get; set; }
    }
}
