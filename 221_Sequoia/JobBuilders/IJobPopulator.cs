/*
 * Fills a job header from a business object of type T, without taking a persistence controller.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Data.Contracts;

namespace CYRETIX.Sequoia.Client.Job.JobBuilders
{
    public interface IJobPopulator<T>where T: CYRETIXBusinessObject
    {
        void BuildJob(JobHeader jobHeader, T objectsToCreateJobFrom);
    }
}
