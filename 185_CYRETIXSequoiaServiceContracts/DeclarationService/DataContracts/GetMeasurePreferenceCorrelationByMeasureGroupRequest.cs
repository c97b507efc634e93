/*
 * Request message selecting measure and preference correlations by a measure group code string,
 * under protobuf field 10.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetMeasurePreferenceCorrelationByMeasureGroupRequest
    {
        [DataMember, ProtoMember(10)]
        public string MeasureGroupCode { get; set; }
    }
}
