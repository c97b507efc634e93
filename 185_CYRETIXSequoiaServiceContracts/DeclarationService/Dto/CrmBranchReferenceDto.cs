/*
 * Identifies one branch reference by id and code, together with an account name;
 * DeclarationDefaultDataDto carries a list of these in BranchReferences.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CrmBranchReferenceDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid CrmBranchReferenceId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string BranchReferenceCode { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string AssociatedBranchReferenceAccountName { get; set; }
    }
}
