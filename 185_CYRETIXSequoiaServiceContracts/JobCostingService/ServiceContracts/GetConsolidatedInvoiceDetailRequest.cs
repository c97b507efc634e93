/*
 * Request holding only the sales invoice identifier, under protobuf tag 10; changing that tag
 * would break decoding against peers that still use the old one.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts
{
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetConsolidatedInvoiceDetailRequest
    {
        [DataMember, ProtoMember(10)]
        public EntityIdentifierDto SalesInvoiceIdentifier { get; set; }
    }
}
