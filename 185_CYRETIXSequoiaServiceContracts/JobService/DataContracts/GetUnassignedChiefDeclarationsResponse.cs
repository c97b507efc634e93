/*
 * Response holding unassigned chief declaration entries, which start as an empty list.
 */
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetUnassignedChiefDeclarationsResponse
    {
        /// <summary>
        /// This is typed as the concrete List rather than IList, unlike the sibling responses, so
        /// callers get List methods directly.
        /// </summary>
        [DataMember, ProtoMember(10)]
        public List<UnassignedChiefDeclarationDto> UnassignedChiefDeclarations { get; set; }

        public GetUnassignedChiefDeclarationsResponse()
        {
            UnassignedChiefDeclarations = new List<UnassignedChiefDeclarationDto>();
        }
    }
}
