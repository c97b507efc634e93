/*
 * Declares a facade that takes an ISequoiaQuery and a lastRetrievedKey string and returns a list
 * of IQuanebexInventorySummary.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.Client.Erts.ServiceFacades
{
    public interface IQuanebexInventoryServiceFacade
    {
        IList<IQuanebexInventorySummary> GetQuanebexInventories(ISequoiaQuery query, string lastRetrievedKey);
    }
}
