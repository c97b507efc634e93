using System;
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    /// <summary>
    /// Represents an FWB Destination Currency Collection Charges DTO.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class FwbDestinationCurrencyCollectionChargesDto
    {
        /// <summary>
        /// Gets or sets the FwbDestinationCurrencyCollectionChargesId.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid FwbDestinationCurrencyCollectionChargesId { get; set; }

        /// <summary>
        /// Gets or sets the Destination Currency.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public CurrencyLookupDto DestinationCurrency { get; set; }

        /// <summary>
        /// Gets or sets the Rate of Exchange.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public decimal RateOfExchange { get; set; }

        /// <summary>
        /// Gets or sets the Charges In Destination Currency.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public decimal ChargesInDestinationCurrency { get; set; }

        /// <summary>
        /// Gets or sets the Charges At Destination.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public decimal ChargesAtDestination { get; set; }

        /// <summary>
        /// Gets or sets the Total Collect Charges.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public decimal TotalCollectCharges { get; set; }
    }
}
