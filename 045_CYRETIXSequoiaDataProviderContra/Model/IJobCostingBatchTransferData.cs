/*
 * Carries one job costing record for batch transfer. It pairs sale and actual cost data with the
 * account, charge code, invoice and job references.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IJobCostingBatchTransferData
    {
        ISaleData SalesData { get; set; }
        IActualCostData ActualCost { get; set; }
        string AccountCode { get; set; }
        Guid ChargeCodeId { get; set; }
        DateTime InvoiceDate { get; set; }
        string InvoiceNumber { get; set; }
        string JobReference { get; set; }
        string AccountReference { get; set; }
    }
}
