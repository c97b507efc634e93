/*
 * UnLocation lookup row with id, code, chief code, IATA and ocean port codes, name, country id and
 * RoRo port, under protobuf tags 10 to 70.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [ProtoContract]
    public class UnLocationLookupDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// Tag 15 uses the gap between 10 and 20, so the later tags stay unchanged.
        /// </summary>
        [DataMember]
        [ProtoMember(15)]
        public string Code { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string ChiefCode { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string IataPortCode { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string OceanPortCode { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string Name { get; set; }

        /// <summary>
        /// Non-nullable, so every location is sent with a country id.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public Guid CountryId { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string RoRoPort { get; set; }
    }
}
