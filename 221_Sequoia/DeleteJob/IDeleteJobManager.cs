/*
 * Deletes a job header through a persistence controller that callers set beforehand, and is
 * disposable.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Job.DeleteJob
{
    public interface IDeleteJobManager : System.IDisposable
    {
        IPersistenceController PersistenceController { get; set; }

        void DeleteJob(JobHeader jobHeader);
    }
}
