using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    /// <summary>
    /// Represents a BarcodeLabelStatus DTO.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class BarcodeLabelStatusDto
    {
        /// <summary>
        /// Gets or sets the Barcode Label Status ID.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid BarcodeLabelStatusId { get; set; }

        /// <summary>
        /// Gets or sets the Barcode Label Status.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Status { get; set; }
    }
}
