/*
 * Response listing unreported CFSP declaration summaries; the constructor seeds an empty list so
 * callers building it can add items directly, though DataContractSerializer skips constructors on
 * deserialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetDeclarationsForFsdResponse
    {
        public GetDeclarationsForFsdResponse()
        {
            UnreportedCfspDeclarationSummaryList = new List<UnreportedCfspDeclarationSummaryDto>();
        }

        [DataMember, ProtoMember(10)]
        public IList<UnreportedCfspDeclarationSummaryDto> UnreportedCfspDeclarationSummaryList { get; set; }
    }
}
