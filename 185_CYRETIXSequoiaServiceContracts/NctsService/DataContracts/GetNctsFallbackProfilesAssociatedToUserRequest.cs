/*
 * Request message that names one user by an entity identifier, under protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using ProtoBuf;

    [DataContract]    
    [ProtoContract]
    public class GetNctsFallbackProfilesAssociatedToUserRequest
    {
        [DataMember]    
        [ProtoMember(10)]
        public EntityIdentifierDto UserIdentifier { get; set; }
    }
}
