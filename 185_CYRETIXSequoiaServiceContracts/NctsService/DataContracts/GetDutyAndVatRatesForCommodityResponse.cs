/*
 * Response contract that returns optional duty and VAT percentages plus a list of warning strings.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetDutyAndVatRatesForCommodityResponse
    {
        /// <summary>
        /// Nullable, so a missing rate can be told apart from a zero rate.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public decimal? DutyRatePercentage { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public decimal? VatRatePercentage { get; set; }

        /// <summary>
        /// Nothing initialises this list, and protobuf-net writes nothing for an empty list. A
        /// receiver may therefore get null and must check for it.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public IList<string> Warnings { get; set; }
    }
}
