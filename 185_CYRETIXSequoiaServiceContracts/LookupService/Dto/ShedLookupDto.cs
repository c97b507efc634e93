/*
 * Shed lookup row with id, code, name and location id. It then holds a postal address of three
 * street lines with city, state and post code, followed by a shed location and an IATA port code.
 * Protobuf tags run from 10 to 120 in steps of 10.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [ProtoContract]
    public class ShedLookupDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Name { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public Guid UnLocationId { get; set; }

        /// <summary>
        /// The three street lines are separate fields, each with its own tag, rather than one block
        /// of text.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public string Street1 { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string Street2 { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string Street3 { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string City { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public string State { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string PostCode { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public string ShedLocation { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public string IataPortCode { get; set; }
    }
}
