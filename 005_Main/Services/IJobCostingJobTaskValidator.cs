/*
 * Answers, with no arguments, whether a job costing task can be added.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface IJobCostingJobTaskValidator
    {
        bool CanJobCostingTaskBeAdded();
    }
}
