/*
 * Reply listing purchase invoice DTOs under protobuf tag 10. The constructor creates the list
 * empty, so a result with no invoices still carries a list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetPurchaseInvoicesResponse
    {
        public GetPurchaseInvoicesResponse()
        {
            PurchaseInvoices = new List<PurchaseInvoiceDto>();
        }

        [DataMember]
        [ProtoMember(10)]
        public IList<PurchaseInvoiceDto> PurchaseInvoices { get; set; }
    }
}
