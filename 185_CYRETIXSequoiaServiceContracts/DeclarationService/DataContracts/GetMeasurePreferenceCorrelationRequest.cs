/*
 * Request message selecting measure and preference correlations by a preference code string, under
 * protobuf field 10.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetMeasurePreferenceCorrelationRequest
    {
        [DataMember, ProtoMember(10)]
        public string PreferenceCode { get; set; }
    }
}
