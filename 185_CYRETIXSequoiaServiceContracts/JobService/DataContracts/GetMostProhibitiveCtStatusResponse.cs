/*
 * Response returning a single community transit lookup DTO at protobuf tag 10, one value for the
 * whole request rather than one per job.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetMostProhibitiveCtStatusResponse
    {
        [DataMember, ProtoMember(10)]
        public CommunityTransitLookupDto CommunityTransitLookup { get; set; }
    }
}
