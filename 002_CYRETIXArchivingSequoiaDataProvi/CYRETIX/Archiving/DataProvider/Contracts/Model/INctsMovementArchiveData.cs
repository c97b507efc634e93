using System;
using System.Collections.Generic;
using CYRETIX.Archiving.ServiceModel.Types;

namespace CYRETIX.Archiving.DataProvider.Contracts.Model
{
    // The archiving data provider contracts are not in the first commit: written from NctsMovementArchiveData and its callers.
    public interface INctsMovementArchiveData
    {
        Guid NctsMovementId { get; set; }

        string Mrn { get; set; }

        string Lrn { get; set; }

        string Consignee { get; set; }

        string Consignor { get; set; }

        IList<DocumentMetaData> Documents { get; set; }

        IList<Guid> AssociatedShipmentIds { get; set; }

        IList<Guid> AssociatedAgentInventoryIds { get; set; }

        DateTime CreatedOn { get; set; }
    }
}
