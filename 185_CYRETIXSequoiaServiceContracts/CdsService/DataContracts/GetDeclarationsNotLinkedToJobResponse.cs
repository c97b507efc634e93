/*
 * Response listing unassigned declaration summaries, created empty so a result with no matches is
 * an empty list rather than null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetDeclarationsNotLinkedToJobResponse
    {
        public GetDeclarationsNotLinkedToJobResponse()
        {
            // DataContractSerializer skips this constructor when deserializing, so received
            // instances may still hold null.
            Declarations = new List<UnassignedCdsDeclarationSummaryDto>();
        }

        /// <summary>
        /// Typed as the concrete List rather than IList, matching GetAllCdsDeclarationsResponse.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public List<UnassignedCdsDeclarationSummaryDto> Declarations { get; set; }
    }
}
