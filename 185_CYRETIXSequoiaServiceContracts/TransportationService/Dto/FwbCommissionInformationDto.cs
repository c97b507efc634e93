using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    /// <summary>
    /// Represents an FWB Commission Information DTO.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class FwbCommissionInformationDto
    {
        /// <summary>
        /// Gets or sets the FwbCommissionInformationId.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid FwbCommissionInformationId { get; set; }

        /// <summary>
        /// Gets or sets the Cass Indicator.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string CassIndicator { get; set; }

        /// <summary>
        /// Gets or sets the CassSettlementFactor.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public decimal? CassSettlementFactor { get; set; }

        /// <summary>
        /// Gets or sets the CommissionPercentage.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public decimal? CommissionPercentage { get; set; }
    }
}
