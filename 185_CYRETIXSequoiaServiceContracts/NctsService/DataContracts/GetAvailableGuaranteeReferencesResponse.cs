/*
 * Reply that holds a list of ProfileGuaranteeReferenceDto entries, marked for both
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
    public class GetAvailableGuaranteeReferencesResponse
    {
        public GetAvailableGuaranteeReferencesResponse()
        {
            // This makes new instances start with an empty list. DataContractSerializer does not
            // run constructors when it deserializes, so received instances can still hold null.
            GuaranteeReferenceNumbers = new List<ProfileGuaranteeReferenceDto>();
        }

        [DataMember]    
        [ProtoMember(10)]
        public List<ProfileGuaranteeReferenceDto> GuaranteeReferenceNumbers { get; set; }
    }
}
