/*
 * Represents the job costing record for one piece of work, linking it to a job header, two kinds
 * of inventory, a shipment or a consolidation, plus a status lookup, chargeable weight, audit
 * fields, a finalised flag and its list of charge lines. Only the constructor does any work: it
 * creates an empty ChargeLines list so callers can add lines straight away. The related-entity
 * references are independent properties, so nothing here requires exactly one of them to be set.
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
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.JobCosting
{
    public class JobCostingHeader : IJobCostingHeader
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
        #region Implementation of IJobCostingHeader
        /// <summary>
        /// Gets or Sets JobHeader
        /// </summary>
        public IJobHeader JobHeader
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets AgentInventory
        /// </summary>
        public IAgentInventory AgentInventory
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets QuanebexInventory
        /// </summary>
        public IQuanebexInventory QuanebexInventory
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets Shipment
        /// </summary>
        public IShipment Shipment
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets Consolidation
        /// </summary>
        public IConsolidation Consolidation
        {
            get;
            set;
        }

        /// <summary>
        /// A status lookup held apart from IsFinalised, so this class does not keep the status and
        /// the finalised flag in step.
        /// </summary>
        public IJobCostingStatusLookup JobCostingStatus
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets Job Costing Chargeable Weight
        /// </summary>
        public Nullable<decimal> ChargeableWeight
        {
            get;
            set;
        }

        /// <summary>
        /// Created By 
        /// </summary>
        public Guid CreatedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Created On
        /// </summary>
        public DateTime CreatedOn
        {
            get;
            set;
        }

        /// <summary>
        /// Modified By
        /// </summary>
        public Nullable<Guid> ModifiedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Modified On
        /// </summary>
        public Nullable<DateTime> ModifiedOn
        {
            get;
            set;
        }

        /// <summary>
        /// The constructor fills this with an empty List, so a new header never starts with a null
        /// list; assigning through the setter replaces that list and accepts null.
        /// </summary>
        public IList<IChargeLine> ChargeLines
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to false on a new header.
        /// </summary>
        public bool IsFinalised
        {
            get;
            set;
        }
        #endregion
        #region Default Constructor

        /// <summary>
        /// Runs for every new instance; without the assignment ChargeLines would stay null until a
        /// caller set it.
        /// </summary>
        public JobCostingHeader()
        {
            ChargeLines = new List<IChargeLine>();
        }
        #endregion
    }
}
