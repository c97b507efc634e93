/*
 * Defines one archived consolidation record: its identifiers, attached documents, shipments and
 * job costing, a hash, two timestamps and a list of queryable strings.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Archiving.ServiceModel.Types
{
    public class ArchiveDataPoco
    {
        public Guid? ConsolidationId { get; set; }
        public string ConsolMaster { get; set; }
        public string ConsolHouse { get; set; }

        public IList<DocumentMetaData> Documents { get; set; }
        public IList<ShipmentDataPoco> Shipments { get; set; }
        public JobCostingDataPoco JobCosting { get; set; }

        public string ArchiveDataHash { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue, unlike the nullable
        /// ConsolidationId.
        /// </summary>
        public DateTime DecisionDate { get; set; }
        public DateTime CreatedOn { get; set; }

        public IList<string> QueryableValues { get; set; }
    }
}
