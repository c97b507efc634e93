/*
 * Response message returning the updated CfspSupplementarySummaryDto under protobuf field 10, the
 * same DTO type the request sends.
 */
using ProtoBuf;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class UpdateCfspSupplementarySummaryResponse
    {
        [DataMember, ProtoMember(10)]
        public CfspSupplementarySummaryDto UpdatedCfspSupplementarySummary { get; set; }
    }
}
