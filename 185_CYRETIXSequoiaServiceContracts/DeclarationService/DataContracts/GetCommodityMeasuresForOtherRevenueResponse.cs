/*
 * Response listing commodity measure and preference correlations; the constructor seeds an empty
 * list for responses built in code, but DataContractSerializer does not run constructors when it
 * deserializes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetCommodityMeasuresForOtherRevenueResponse
    {
        [DataMember, ProtoMember(10)]
        public IList<CommodityMeasurePreferenceCorrelationDto> CommodityMeasurePreferenceCorrelations { get; set; }

        public GetCommodityMeasuresForOtherRevenueResponse()
        {
            CommodityMeasurePreferenceCorrelations = new List<CommodityMeasurePreferenceCorrelationDto>();
        }
    }
}
