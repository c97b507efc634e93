/*
 * Request message holding the CfspSupplementarySummaryDto to update, carried as a DataContract
 * member and as protobuf field 10.
 */
using ProtoBuf;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class UpdateCfspSupplementarySummaryRequest
    {
        [DataMember, ProtoMember(10)]
        public CfspSupplementarySummaryDto CfspSupplementarySummaryToUpdate { get; set; }
    }
}
