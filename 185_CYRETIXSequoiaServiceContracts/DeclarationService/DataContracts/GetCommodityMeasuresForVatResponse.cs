/*
 * Response listing commodity measure and preference correlations; the constructor seeds an empty
 * list, though DataContractSerializer creates instances without running constructors.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetCommodityMeasuresForVatResponse
    {
        [DataMember, ProtoMember(10)]
        public IList<CommodityMeasurePreferenceCorrelationDto> CommodityMeasurePreferenceCorrelations { get; set; }

        public GetCommodityMeasuresForVatResponse()
        {
            CommodityMeasurePreferenceCorrelations = new List<CommodityMeasurePreferenceCorrelationDto>();
        }
    }
}
