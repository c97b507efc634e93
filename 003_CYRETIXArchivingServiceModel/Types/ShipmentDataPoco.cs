/*
 * Describes one shipment in an archive record, with master, house and split references, documents,
 * jobs, job costing and at most one NCTS movement.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Archiving.ServiceModel.Types
{
    public class ShipmentDataPoco
    {
        /// <summary>
        /// Presets Type so that a new instance reads "Shipment"; a later assignment, such as a
        /// deserialized Type value, replaces it.
        /// </summary>
        public ShipmentDataPoco()
        {
            Type = "Shipment";
        }

        public Guid? ShipmentId { get; set; }
        public string Type { get; set; }
        public string Master { get; set; }
        public string House { get; set; }
        public string Split { get; set; }
        public IList<DocumentMetaData> Documents { get; set; }
        public IList<JobDataPoco> Jobs { get; set; }
        public JobCostingDataPoco JobCosting { get; set; }
        public NctsMovementPoco NctsMovement { get; set; }
        public DateTime CreatedOn { get; set; }
    }
}
