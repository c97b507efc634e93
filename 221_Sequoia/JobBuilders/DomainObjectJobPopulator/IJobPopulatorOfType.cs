/*
 * Fills a job header from a Sequoia entity of type T, working through a supplied persistence
 * controller. It lives in a separate namespace from the other IJobPopulator.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Client.Job.JobBuilders.DomainObjectJobPopulator
{
    public interface IJobPopulator<T> where T : ISequoiaEntity
    {
         void BuildJob(JobHeader jobHeader, T objectsToCreateJobFrom, IPersistenceController persistenceController);
    }
}
