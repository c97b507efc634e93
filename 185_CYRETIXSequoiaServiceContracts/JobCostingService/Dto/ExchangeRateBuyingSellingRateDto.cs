/*
 * One buying and selling rate pair for an exchange rate, valid from a start date; both rates are
 * nullable, so either can be absent.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    [DataContract]
    [ProtoContract]
    public class ExchangeRateBuyingSellingRateDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid ExchangeRateBuyingSellingRateId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public decimal? BuyingRate { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public decimal? SellingRate { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// Null leaves no end date recorded; nothing in this class checks that ValidTo comes after
        /// ValidFrom.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public DateTime? ValidTo { get; set; }
    }
}
