using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Job.JobCreation.AutoPopulation
{
    /// <summary>
    /// Used to interact with the Job auto population in both the Job Creation
    /// page and the Job Edit page.
    /// </summary>
    public interface IJobViewAutoPopulation
    {
        Account Customer { get; }

        Account Consignor { get; }

        Account Consignee { get; }

        string JobReference { get; }

        void ExposeDetails( object detailProvider, IPersistenceController persistenceController );
    }
}
