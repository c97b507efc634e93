/*
 * Reply that holds full TransitGuaranteeDto entries, unlike the summary list returned for all
 * transit guarantees.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
    using ProtoBuf;

    [DataContract]    
    [ProtoContract]
    public class GetValidTransitGuaranteesResponse
    {
        public GetValidTransitGuaranteesResponse()
        {
            // New instances start with an empty list. DataContractSerializer does not run this
            // constructor when it deserializes.
            TransitGuarantees = new List<TransitGuaranteeDto>();
        }

        [DataMember]    
        [ProtoMember(10)]
        public List<TransitGuaranteeDto> TransitGuarantees { get; set; }
    }
}
