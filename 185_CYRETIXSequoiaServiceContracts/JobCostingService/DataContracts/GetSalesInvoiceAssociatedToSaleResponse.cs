/*
 * Reply returning only the identifier of the linked sales invoice, under protobuf tag 10, and not
 * the invoice itself; a null identifier reaches the receiver as null. The aliases tie each
 * attribute name to one namespace.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;
using DataContractAttribute = System.Runtime.Serialization.DataContractAttribute;
using DataMemberAttribute = System.Runtime.Serialization.DataMemberAttribute;
using ProtoContractAttribute = ProtoBuf.ProtoContractAttribute;
using ProtoMemberAttribute = ProtoBuf.ProtoMemberAttribute;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetSalesInvoiceAssociatedToSaleResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto SalesInvoiceIdentifier { get; set; }
    }
}
