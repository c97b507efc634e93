/*
 * Request selecting finalisable consolidations by a master string and a consolidation type lookup,
 * tagged 10 and 20 in both data member order and protobuf numbering.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetFinalisableConsolidationsRequest
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public string MasterToMatchOn { get; set; }

        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public ConsolidationTypeLookupDto ConsolidationTypeToMatchOn { get; set; }
    }
}
