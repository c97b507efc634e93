/*
 * Response contract that returns a list of movement identifiers rather than full movement
 * payloads.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Events.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetNctsMovementAssociatedEntitiesResponse
    {
        public GetNctsMovementAssociatedEntitiesResponse()
        {
            // Starts empty, so a result with no associated entries yields an empty list, not null.
            NctsMovementIdentifiers = new List<EntityIdentifierDto>();
        }

        [DataMember]
        [ProtoMember(10)]
        public IList<EntityIdentifierDto> NctsMovementIdentifiers { get; set; }
    }
}
