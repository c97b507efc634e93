/*
 * Contract for deciding whether the current user may create the job a given builder produces.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;

namespace CYRETIX.Sequoia.Client.Job.AuthorisationProviders
{
    public interface IJobBuilderAuthorisationProvider
    {
        bool IsJobBuilderAuthorised(IJobBuilder jobBuilder);
    }
}
