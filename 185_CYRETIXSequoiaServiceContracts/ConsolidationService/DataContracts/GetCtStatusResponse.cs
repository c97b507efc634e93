/*
 * Response returning a community transit lookup DTO for the requested consolidation, under
 * protobuf tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetCtStatusResponse
    {
        [ProtoMember(10)]
        [DataMember]
        public CommunityTransitLookupDto CommunityTransitLookup { get; set; }
    }
}
