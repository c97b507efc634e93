/*
 * Data holder for one NCTS movement being archived, carrying its references, parties, documents
 * and linked shipment and agent inventory ids.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Archiving.DataProvider.Contracts.Model;
using CYRETIX.Archiving.ServiceModel.Types;

namespace CYRETIX.Archiving.SequoiaDataProvider.Models
{
    public class NctsMovementArchiveData : INctsMovementArchiveData
    {
        public Guid NctsMovementId { get; set; }
        public string Mrn { get; set; }
        public string Lrn { get; set; }
        public string Consignee { get; set; }
        public string Consignor { get; set; }
        public IList<DocumentMetaData> Documents { get; set; }
        public IList<Guid> AssociatedShipmentIds { get; set; }
        public IList<Guid> AssociatedAgentInventoryIds { get; set; }
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// All three lists start empty, so callers can add to them without null checks unless a
        /// setter replaces one.
        /// </summary>
        public NctsMovementArchiveData()
        {
            Documents = new List<DocumentMetaData>();
            AssociatedShipmentIds = new List<Guid>();
            AssociatedAgentInventoryIds = new List<Guid>();
        }
    }
}
