/*
 * Describes an accounting system option as a code and a description.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface IJobCostingAccountingSystem : ISequoiaEntity, IUniqueIdentifier
    {
        string Code { get; set; }
        string Description { get; set; }
    }
}
