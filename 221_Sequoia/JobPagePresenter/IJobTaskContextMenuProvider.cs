/*
 * Defines a provider of job task context menu options for the current user, with each descriptor
 * keyed by a string.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;

namespace CYRETIX.Sequoia.Client.Job.JobPagePresenter
{
    public interface IJobTaskContextMenuProvider
    {
        Dictionary<string, JobTaskContextMenuDescriptor> GetContextMenuOptions(User currentUser);
    }
}
