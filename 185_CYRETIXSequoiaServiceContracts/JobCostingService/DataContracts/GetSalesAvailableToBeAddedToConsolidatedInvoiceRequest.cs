/*
 * Request naming an invoicee account, as a lookup DTO, and a date range, under tags 10, 20 and 30,
 * so sales can be gathered for a consolidated invoice.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts.Events;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetSalesAvailableToBeAddedToConsolidatedInvoiceRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public AccountLookupDto Invoicee { get; set; }

        /// <summary>
        /// Unlike the other date filters, these dates are not nullable. A bound that the sender
        /// never sets reaches the receiver as DateTime.MinValue, not as a missing value.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public DateTime DateFrom { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public DateTime DateTo { get; set; }
    }
}
