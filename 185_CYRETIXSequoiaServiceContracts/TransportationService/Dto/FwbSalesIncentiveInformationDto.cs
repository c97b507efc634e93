using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    /// <summary>
    /// Represents an FWB Sales Incentive Information DTO.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class FwbSalesIncentiveInformationDto
    {
        /// <summary>
        ///  Gets or sets the FwbSalesIncentiveInformationId.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid FwbSalesIncentiveInformationId { get; set; }

        /// <summary>
        /// Gets or sets the SalesIncentiveDetail.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public decimal SalesIncentiveDetail { get; set; }

        /// <summary>
        /// Gets or sets the SalesIncentiveIndication.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string SalesIncentiveIndication { get; set; }
    }
}
