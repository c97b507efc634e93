/*
 * Response holding a single CommunityTransitLookupDto, in protobuf field 10, for the Ct status
 * request.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCtStatusResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public CommunityTransitLookupDto CommunityTransitLookup { get; set; }
    }
}
