/*
 * Carries a sale record and its actual cost together with the account, charge code, invoice and
 * job identifiers, all held in settable auto-properties with no validation.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.JobCostingService.RollUpByNominalCodeImplementation
{
    /// <summary>
    /// Has no access modifier, so it is internal and visible only inside its own assembly.
    /// </summary>
    class JobCostingTransferData : IJobCostingBatchTransferData
    {
        public ISaleData SalesData
        {
            get;
            set;
        }

        public IActualCostData ActualCost
        {
            get;
            set;
        }

        public string AccountCode
        {
            get;
            set;
        }

        public Guid ChargeCodeId
        {
            get;
            set;
        }

        /// <summary>
        /// Holds DateTime.MinValue until it is assigned.
        /// </summary>
        public DateTime InvoiceDate
        {
            get;
            set;
        }

        public string InvoiceNumber
        {
            get;
            set;
        }

        public string JobReference
        {
            get;
            set;
        }

        public string AccountReference
        {
            get;
            set;
        }
    }
}
