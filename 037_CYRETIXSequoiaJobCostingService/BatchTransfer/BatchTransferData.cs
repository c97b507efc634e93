/*
 * Mutable property bag for one batch transfer record. It holds the sale, actual cost, charge code,
 * invoice details and account and job references that the batch data conversion fills in.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.JobCostingService.BatchTransfer
{
    public class BatchTransferData : IBatchTransferData
    {
        public ISale SalesData { get; set; }
        public IActualCost ActualCost { get; set; }
        public string AccountCode { get; set; }
        public IJobCostingChargeCodeLookup ChargeCode { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string InvoiceNumber { get; set; }
        public string JobReference { get; set; }
        public string AccountReference { get; set; }
    }
}
