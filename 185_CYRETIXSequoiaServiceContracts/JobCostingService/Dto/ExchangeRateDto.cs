/*
 * Describes an exchange rate code for one currency with a validity period, a default flag and its
 * dated buying and selling rate entries, nested as ExchangeRateBuyingSellingRateDto items.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    [DataContract]
    [ProtoContract]
    public class ExchangeRateDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid ExchangeRateId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string RateCode { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public CurrencyLookupDto Currency { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public DateTime ValidFrom { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public DateTime? ValidTo { get; set; }

        /// <summary>
        /// Tagged 65, between 60 and 70, which protobuf-net accepts because tags need only be
        /// unique.
        /// </summary>
        [DataMember]
        [ProtoMember(65)]
        public bool IsDefault { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public IList<ExchangeRateBuyingSellingRateDto> ExchangeRateBuyingSellingRates { get; set; }

        /// <summary>
        /// Builds the nested rate list empty so code filling a freshly constructed instance needs
        /// no null check.
        /// </summary>
        public ExchangeRateDto()
        {
            ExchangeRateBuyingSellingRates = new List<ExchangeRateBuyingSellingRateDto>();
        }
    }
}
