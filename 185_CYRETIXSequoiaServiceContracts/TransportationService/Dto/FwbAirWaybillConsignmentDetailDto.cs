using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    /// <summary>
    /// Represents the FWB Air Waybill Consignment Details DTO.
    /// </summary>
    [DataContract]
    [ProtoContract] 
    public class FwbAirWaybillConsignmentDetailsDto
    {
        /// <summary>
        /// Gets or sets the FwbAirWaybillConsignmentDetailsId.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid FwbAirWaybillConsignmentDetailsId { get; set; }

        /// <summary>
        /// Gets or sets the Density Group.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public int? DensityGroup { get; set; }

        /// <summary>
        /// Gets or sets the volume code.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string VolumeCode { get; set; }

        /// <summary>
        /// Gets or sets the volume amount.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public double? VolumeAmount { get; set; }
    }
}
