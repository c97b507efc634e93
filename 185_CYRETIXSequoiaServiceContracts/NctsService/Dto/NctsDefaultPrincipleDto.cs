/*
 * Pairs an account, held as a nested AccountLookupDto, with a declaration trader identity string
 * in a data contract serialized by WCF and protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto 
{
    [DataContract]
    [ProtoContract]
    public class NctsDefaultPrincipleDto {

        [DataMember]
        [ProtoMember(10)]
        public System.Guid NctsDefaultProfileId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public AccountLookupDto Account { get; set; }


        [DataMember]
        [ProtoMember(30)]
        public string NctsDeclarationTraderIdentity { get; set; }


	

	}
}
