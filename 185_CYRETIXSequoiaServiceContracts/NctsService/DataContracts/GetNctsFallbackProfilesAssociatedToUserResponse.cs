/*
 * Reply that holds a list of NctsProfileFallbackDto entries, marked for both
 * DataContractSerializer and protobuf-net.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
    using ProtoBuf;

    [DataContract]    
    [ProtoContract]
    public class GetNctsFallbackProfilesAssociatedToUserResponse
    {
        public GetNctsFallbackProfilesAssociatedToUserResponse()
        {
            // This gives new instances an empty list instead of null. DataContractSerializer does
            // not run this constructor when it deserializes.
            FallbackProfiles = new List<NctsProfileFallbackDto>();
        }

        [DataMember]    
        [ProtoMember(10)]
        public IList<NctsProfileFallbackDto> FallbackProfiles { get; set; }
    }
}
