/*
 * Request for commodity measures tied to VAT, keyed by a commodity code string plus customs
 * procedure and preference lookup DTOs, sent as protobuf fields 10, 20 and 30.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetCommodityMeasuresForVatRequest
    {
        [DataMember, ProtoMember(10)]
        public string CommodityCode { get; set; }

        [DataMember, ProtoMember(20)]
        public CpcCodeLookupDto CustomsProcedureCode { get; set; }

        [DataMember, ProtoMember(30)]
        public PreferenceCodeLookupDto PreferenceCode { get; set; }
    }
}
