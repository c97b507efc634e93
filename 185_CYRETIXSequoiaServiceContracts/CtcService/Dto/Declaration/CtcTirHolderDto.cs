/*
 * TIR holder of a declaration, pairing its identification number with CtcPartyDto party details
 * and an optional linked account Guid under protobuf tag 10.
 */
using System;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration
{
    [DataContract()]
    [ProtoContract()]
    public class CtcTirHolderDto
    {
        [DataMember()]
        [ProtoMember(10)]
        public Guid? AssociatedAccountId { get; set; }

        [DataMember()]
        [ProtoMember(100)]
        public string TirHolderIdentificationNumber { get; set; }

        [DataMember()]
        [ProtoMember(200)]
        public CtcPartyDto PartyInformation { get; set; }

    }
}
