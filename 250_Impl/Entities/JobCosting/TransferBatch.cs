/*
 * Describes one batch of data moved to an accounting system: status and accounting system lookups,
 * a batch reference, file location and filename, flags for whether costs and sales are included
 * and whether each is rolled up by nominal code, a date range, and a list of history entries.
 * DateFrom is nullable while DateTo is not, so a batch can have an open start but always has an
 * end date, DateTime.MinValue if never set. The class creates no history list, so
 * TransferBatchHistory is null until a caller assigns one.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.JobCosting
{
    public class TransferBatch : ITransferBatch
    {
        #region Implementation of IUniqueIdentifier

        public Guid Id
        {
            get;
            set;
        }

        #endregion

        #region Implementation of ISequoiaEntity

        public ISequoiaEntity Parent
        {
            get;
            set;
        }
        #endregion

        #region Implementation of ITransferBatch
        public ITransferBatchStatusLookup TransferBatchStatus
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets BatchReference
        /// </summary>
        public string BatchReference
        {
            get;
            set;
        }

        public IAccountingSystemLookup AccountingSystem
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets TransferFileLocation
        /// </summary>
        public string TransferFileLocation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets TransferCosts
        /// </summary>
        public bool TransferCosts
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets TransferSales
        /// </summary>
        public bool TransferSales
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets DateFrom
        /// </summary>
        public Nullable<DateTime> DateFrom
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets DateTo
        /// </summary>
        public DateTime DateTo
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets TransferBatchHistory 
        /// </summary>
        public IList<ITransferBatchHistory> TransferBatchHistory
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as a separate string from TransferFileLocation; nothing here joins or checks the
        /// two.
        /// </summary>
        public string Filename
        {
            get;
            set;
        }

        /// <summary>
        /// Per-batch copies of the rollup flags that JobCostingEnterpriseConfiguration also has;
        /// the two are not linked here, so a batch keeps whatever values it was given.
        /// </summary>
        public bool RollUpCostsByNominalCode
        {
            get;
            set;
        }

        public bool RollUpSalesByNominalCode
        {
            get;
            set;
        }
        #endregion
    }
}
