/*
 * One routing country entry with a nullable sequence number, stored under protobuf tags 100 and
 * 200.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration
{

    [DataContract()]
    [ProtoContract()]
    public class CtcRoutingCountryDto
    {

        [DataMember()]
        [ProtoMember(100)]
        public int? SequenceNumber { get; set; }

        [DataMember()]
        [ProtoMember(200)]
        public string Country { get; set; }

    }

}
