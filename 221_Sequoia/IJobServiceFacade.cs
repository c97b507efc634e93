/*
 * Reads the external references of a job header by its id and saves a list of them, reporting
 * success as a bool.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;

namespace CYRETIX.Sequoia.Client.Job
{
    public interface IJobServiceFacade
    {
        IList<IExternalJobReference> GetExternalJobReferences(Guid jobHeaderId);

        bool SaveExternalReferences(IList<IExternalJobReference>jobReferences);
    }
}
