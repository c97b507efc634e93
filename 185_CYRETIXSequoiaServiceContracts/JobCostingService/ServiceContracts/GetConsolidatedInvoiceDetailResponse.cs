/*
 * Response wrapping a single consolidated sales invoice detail DTO at protobuf tag 10; no
 * constructor sets it, so it is null unless assigned.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts
{
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetConsolidatedInvoiceDetailResponse
    {
        [DataMember, ProtoMember(10)]
        public ConsolidatedSalesInvoiceDetailDto ConsolidatedSalesInvoiceDetail { get; set; }
    }
}
