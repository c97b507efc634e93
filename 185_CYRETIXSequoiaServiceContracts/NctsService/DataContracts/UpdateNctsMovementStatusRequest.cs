/*
 * Request message that pairs a movement identifier with an NctsStatusLookupDto from the lookup
 * service contracts, under tags 10 and 20.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
    using ProtoBuf;

    [DataContract]    
    [ProtoContract]
    public class UpdateNctsMovementStatusRequest
    {
        [DataMember]    
        [ProtoMember(10)]
        public EntityIdentifierDto NctsMovementIdentifier { get; set; }

        /// <summary>
        /// A null status is simply left out of the protobuf-net encoding.
        /// </summary>
        [DataMember]    
        [ProtoMember(20)]
        public NctsStatusLookupDto NctsStatus { get; set; }
    }
}
