/*
 * Describes a batch transfer to an accounting system. It holds the status, reference, file
 * location and name, flags for including costs and sales, a date range, and a history list.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface ITransferBatch : ISequoiaEntity, IUniqueIdentifier
    {
        ITransferBatchStatusLookup TransferBatchStatus { get; set; }
        string BatchReference { get; set; }
        IAccountingSystemLookup AccountingSystem { get; set; }
        string TransferFileLocation { get; set; }
        bool TransferCosts { get; set; }
        bool TransferSales { get; set; }
        /// <summary>
        /// DateFrom is nullable while DateTo is required, so a batch can have an open start.
        /// </summary>
        DateTime? DateFrom { get; set; }
        DateTime DateTo { get; set; }
        IList<ITransferBatchHistory> TransferBatchHistory { get; set; }

        string Filename { get; set; }
        /// <summary>
        /// These roll-up flags repeat the ones on IJobCostingEnterpriseConfiguration, so each batch
        /// carries its own copy of the setting.
        /// </summary>
        bool RollUpCostsByNominalCode { get; set; }
        bool RollUpSalesByNominalCode { get; set; }

    }
}
