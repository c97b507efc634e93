/*
 * Describes the NCTS movement linked to a shipment, with its optional id, its Mrn and Lrn strings,
 * its parties, its creation time and its documents.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Archiving.ServiceModel.Types
{
    public class NctsMovementPoco
    {
        public Guid? NctsMovementId { get; set; }
        public string Mrn { get; set; }
        public string Lrn { get; set; }
        public string Consignor { get; set; }
        public string Consignee { get; set; }

        public DateTime CreatedOn { get; set; }
        public IList<DocumentMetaData> Documents { get; set; }
    }
}
