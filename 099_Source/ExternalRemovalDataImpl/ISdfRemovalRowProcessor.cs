/*
 * Contract for processing previously imported removal rows, picked out by their Guid identifiers,
 * under a credential of the same type IExternalRemovalRequest carries.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using Microsoft.Practices.Unity;


namespace CYRETIX.Sequoia.CustomsWarehousingService.ExternalRemovalDataImpl
{
    public interface ISdfRemovalRowProcessor
    {
        void ProcessImportedRemovalRows(IList<Guid> externalRemovalRowIds, ICredential credential);
    }
}
