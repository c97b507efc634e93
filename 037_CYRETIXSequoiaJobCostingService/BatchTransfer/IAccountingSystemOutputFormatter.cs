using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.JobCostingService.BatchTransfer
{
    public interface IAccountingSystemOutputFormatter
    {
        /// <summary>
        /// Get the appropriate file extension for the output files for this accounting system
        /// </summary>
        string FileExtension { get; }

        /// <summary>
        /// Formats the transfer to the appropriate structure for the accounting system
        /// </summary>
        /// <param name="transferData">Dataset containing the job information which needs to be formatted</param>
        /// <returns>The formatted contents as a string</returns>
        string GetFormattedOutput(ITransferBatch transferBatch, IList<IBatchTransferData> transferData, string transferReference);
    }

    public interface IBatchTransferData
    {
        ISale SalesData { get; set; }

        IActualCost ActualCost { get; set; }

        string AccountCode { get; set; }

        IJobCostingChargeCodeLookup ChargeCode { get; set; }

        DateTime InvoiceDate { get; set; }

        string InvoiceNumber { get; set; }

        string JobReference { get; set; }

        string AccountReference { get; set; }
    }
}
