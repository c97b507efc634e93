using System;
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    /// <summary>
    /// Represents an Airway Bill Identifier DTO.
    /// </summary>
    [Serializable]
    [DataContract]
    [ProtoContract]
    public class AirWaybillIdentifierDto
    {
        /// <summary>
        /// Gets or sets the Entity Identifier of the Parent.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto Parent { get; set; }

        /// <summary>
        /// Gets or sets the AirWaybillType.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Common.Domain.Enum.AirWaybillType AirWaybillType { get; set; }

        /// <summary>
        /// Gets or sets the UserId.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public Guid UserId { get; set; }
    }
}
