/*
 * Links a code to a customer account as a default warehouse branch reference, serialisable by WCF
 * and protobuf-net, with the customer carried as a nested lookup DTO under tag 30.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract(SkipConstructor = true)]
    public class CdsCrmCfspWarehouseDefaultBranchReferenceDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid CdsCrmCfspWarehouseDefaultBranchReferenceId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public AccountLookupDto Customer { get; set; }
    }
}
