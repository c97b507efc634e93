/*
 * Reply that holds a List of TransitGuaranteeSummaryDto entries, a lighter type than the full
 * TransitGuaranteeDto.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
    using ProtoBuf;

    [DataContract]    
    [ProtoContract]
    public class GetTransitGuaranteesResponse
    {
        public GetTransitGuaranteesResponse()
        {
            // New instances start with an empty list. DataContractSerializer does not run this
            // constructor when it deserializes.
            TransitGuarantees = new List<TransitGuaranteeSummaryDto>();
        }

        [DataMember]    
        [ProtoMember(10)]
        public List<TransitGuaranteeSummaryDto> TransitGuarantees { get; set; }
    }
}
