using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    /// <summary>
    /// Represents an FWB Nominated Handling Party DTO.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class FwbNominatedHandlingPartyDto
    {
        /// <summary>
        /// Gets or sets the FwbNominatedHandlingPartyId.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid FwbNominatedHandlingPartyId { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the place.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Place { get; set; }
    }
}
