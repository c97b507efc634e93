using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the ShipmentState generic lookup entity
    /// <summary>
    [ProtoContract]
    public class ShipmentStateLookupDto
    {
        /// <summary>
        /// The id of the ShipmentState lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// ShipmentState lookup item Description
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Description { get; set; }
    }
}
