/*
 * Request carrying one VAT code to add, under DataContract name VatCode and protobuf tag 10. The
 * using aliases fix each attribute name to one namespace, so no other imported namespace can make
 * the attribute references ambiguous.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts.Events;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using ProtoBuf;
using DataContractAttribute = System.Runtime.Serialization.DataContractAttribute;
using DataMemberAttribute = System.Runtime.Serialization.DataMemberAttribute;
using ProtoContractAttribute = ProtoBuf.ProtoContractAttribute;
using ProtoMemberAttribute = ProtoBuf.ProtoMemberAttribute;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class AddVatCodeRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public VatCodeDto VatCode { get; set; }
    }
}
