/*
 * Flat summary of a consolidation for CTC movement use, serializable through data contracts and
 * protobuf-net, with every field except the id held as plain text.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Dto
{
    using ProtoBuf;
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    [ProtoContract]
    public class ConsolidationForCtcMovementDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid ConsolidationId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string ConsolidationReference { get; set; }

        /// <summary>
        /// Tag 25 sits between 20 and 30 because the tags are spaced by ten, which lets a field be
        /// added between existing ones without renumbering; changing an existing tag would break
        /// reading data written with the old one.
        /// </summary>
        [DataMember]
        [ProtoMember(25)]
        public string ConsolidationType { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Master { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string House { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string InternalRef { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string VehicleVessel { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string Origin { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string Destination { get; set; }
    }
}
