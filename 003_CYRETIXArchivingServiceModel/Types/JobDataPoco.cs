/*
 * Describes one job under a shipment: its optional id, type, reference, parties, origin and
 * destination, external references, documents, declarations and job costing.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Archiving.ServiceModel.Types
{
    public class JobDataPoco
    {
        public Guid? JobHeaderId { get; set; }
        public string JobType { get; set; }
        public string JobReference { get; set; }
        public string Customer { get; set; }
        public string Consignee { get; set; }
        public string Consignor { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public IList<string> ExternalReferences { get; set; }
        /// <summary>
        /// Nullable here, unlike CreatedOn on the shipment, declaration and movement types.
        /// </summary>
        public DateTime? CreatedOn { get; set; }

        public IList<DocumentMetaData> Documents { get; set; }
        public IList<DeclarationDataPoco> Declarations { get; set; }
        public JobCostingDataPoco JobCosting { get; set; }
    }
}
