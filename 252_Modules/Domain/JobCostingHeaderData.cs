#region Imports

using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// This class stores a JobCosting Header.
    /// </summary>
    internal class JobCostingHeaderData : IJobCostingHeaderData
    {
        /// <summary>
        /// Gets or Sets the Id of the JobCostingHeader.
        /// </summary>
        public Guid JobCostingHeaderId { get; set; }

        /// <summary>
        /// Gets and Sets the Status of the JobCosting.
        /// </summary>
        public Guid JobCostingStatusId { get; set; }

        /// <summary>
        /// Gets and Sets the ChargeableWeight.
        /// </summary>
        public decimal? ChargeableWeight { get; set; }

        /// <summary>
        /// Gets or Sets the User who Created the item.
        /// </summary>
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// Gets or Sets Created On.
        /// </summary>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or Sets the User who last modified the item.
        /// </summary>
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// Gets or Sets last Modified On.
        /// </summary>
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets and Sets the flag indicating whether the finalise is complete.
        /// </summary>
        public bool IsFinalised { get; set; }

        /// <summary>
        /// Gets and Sets the Charge line associated with the job costing.
        /// </summary>
        public IList<IChargeLineData> ChargeLines { get; set; }  
    }
}
