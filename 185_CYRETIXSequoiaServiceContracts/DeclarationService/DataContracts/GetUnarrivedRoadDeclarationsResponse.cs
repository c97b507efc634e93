/*
 * Returns the unarrived road declarations as a concrete list of dtos.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetUnarrivedRoadDeclarationsResponse
    {
        /// <summary>
        /// Initialising the list here lets a reply with no results carry an empty list; the
        /// data-contract serializer skips constructors, so null remains possible there.
        /// </summary>
        public GetUnarrivedRoadDeclarationsResponse()
        {
            UnarrivedRoadDeclarations = new List<UnarrivedRoadDeclarationDto>();
        }
        
        [DataMember]
        [ProtoMember(10)]
        public List<UnarrivedRoadDeclarationDto> UnarrivedRoadDeclarations { get; set; }
    }
}
