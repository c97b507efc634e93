/*
 * Request carrying a CfspOrphanedSupplementarySummaryDto to update under protobuf field 10, held
 * in a property named CfspSupplementarySummaryToUpdate.
 */
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract, ProtoContract]
    public class UpdateCfspOrphanedSupplementarySummaryRequest
    {
        [DataMember, ProtoMember(10)]
        public CfspOrphanedSupplementarySummaryDto CfspSupplementarySummaryToUpdate { get; set; }
    }
}
