using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domains.Request;
using CYRETIX.Sequoia.Common.QueryHandling.Filters;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Queries.CustomsWarehouse;


namespace CYRETIX.Sequoia.CustomsWarehousingService.ExternalRemovalDataImpl
{
    public interface ISdfRemovalRowProcessor
    {
        void ProcessImportedRemovalRows(IList<Guid> externalRemovalRowIds, ICredential credential);
    }
}
