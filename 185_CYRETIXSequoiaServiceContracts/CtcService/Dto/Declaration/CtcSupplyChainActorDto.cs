/*
 * Additional supply chain actor of a house consignment item, giving a role and an identification
 * number with an optional sequence. The = null initializers equal the defaults.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration
{
    [DataContract()]
    [ProtoContract()]
    public class CtcSupplyChainActorDto
    {

        [DataMember()]
        [ProtoMember(100)]
        public int? SequenceNumber { get; set; } = null;

        [DataMember()]
        [ProtoMember(200)]
        public string Role { get; set; } = null;

        [DataMember()]
        [ProtoMember(300)]
        public string IdentificationNumber { get; set; } = null;

    }
}
