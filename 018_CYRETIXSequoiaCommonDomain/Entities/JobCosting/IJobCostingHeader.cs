/*
 * Describes the job costing record that ties charge lines to the work they cost. It can hold a job
 * header, an agent inventory, an inventory record, a shipment or a consolidation, plus a status,
 * chargeable weight, finalised flag and audit fields.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface IJobCostingHeader : ISequoiaEntity, IUniqueIdentifier
    {
        IJobHeader JobHeader { get; set; }
        IAgentInventory AgentInventory { get; set; }
        IQuanebexInventory QuanebexInventory { get; set; }
        IShipment Shipment { get; set; }
        IConsolidation Consolidation { get; set; }
        IJobCostingStatusLookup JobCostingStatus { get; set; }

        decimal? ChargeableWeight { get; set; }
        
        Guid CreatedBy { get; set; }

        DateTime CreatedOn { get; set; }

        Guid? ModifiedBy { get; set; }

        DateTime? ModifiedOn { get; set; }
        /// <summary>
        /// ChargeLines is a mutable IList of IChargeLine. ISalesInvoice exposes the same list type,
        /// so one charge line type serves both.
        /// </summary>
        IList<IChargeLine> ChargeLines { get; set; }
        bool IsFinalised { get; set; }
    }
}
