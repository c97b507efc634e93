/*
 * Response listing measure and preference correlations for a measure group; the constructor seeds
 * an empty list, though DataContractSerializer builds instances without running constructors.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetMeasurePreferenceCorrelationByMeasureGroupResponse
    {
        public GetMeasurePreferenceCorrelationByMeasureGroupResponse()
        {
            MeasurePreferenceCorrelations = new List<MeasurePreferenceCorrelationDto>();
        }

        [DataMember, ProtoMember(10)]
        public IList<MeasurePreferenceCorrelationDto> MeasurePreferenceCorrelations { get; set; }
    }
}
