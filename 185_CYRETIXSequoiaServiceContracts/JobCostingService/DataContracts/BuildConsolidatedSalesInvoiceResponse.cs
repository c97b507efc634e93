/*
 * Response contract carrying the single consolidated sales invoice built for a
 * BuildConsolidatedSalesInvoiceRequest, tagged for both the DataContract serializer and
 * protobuf-net.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class BuildConsolidatedSalesInvoiceResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public SalesInvoiceDto ConsolidatedSalesInvoice { get; set; }
    }
}
