/*
 * Response contract that returns purchase invoices as one list, serialized as protobuf field 10.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain;
using ProtoBuf;


namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    [DataContract, ProtoContract]
    public class GetPurchaseInvoicesAvailableForTransferResponse
    {
        [DataMember, ProtoMember(10)]
        public IList<PurchaseInvoiceDto> PurchaseInvoices { get; set; }

        /// <summary>
        /// The constructor starts the list empty, so a response built in code reports zero invoices
        /// rather than a null list.
        /// </summary>
        public GetPurchaseInvoicesAvailableForTransferResponse()
        {
            PurchaseInvoices = new List<PurchaseInvoiceDto>();
        }
    }
}
