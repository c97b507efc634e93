/*
 * Declares chainable setters for a job task status row, each returning
 * IJobTaskStatusDirectDataRow. The row ties a task, given as a Guid or a JobTaskEnum, to a job
 * header.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
    using System;

    public interface IJobTaskStatusDirectDataRow : IDirectDataRow
    {
        IJobTaskStatusDirectDataRow JobTaskStatusID(Guid value);
        IJobTaskStatusDirectDataRow JobHeaderID(Guid value);
        /// <summary>
        /// Takes the parent job header as a row instead of its Guid.
        /// </summary>
        IJobTaskStatusDirectDataRow JobHeaderID(IJobHeaderDirectDataRow value);
        IJobTaskStatusDirectDataRow JobTaskID(Guid value);
        IJobTaskStatusDirectDataRow JobTaskID(JobTaskEnum value);
        IJobTaskStatusDirectDataRow DisplayOrder(Int32 value);
        /// <summary>
        /// IsCompleted, CompletedOn and CompletedBy are three separate setters, and the last two
        /// accept null.
        /// </summary>
        IJobTaskStatusDirectDataRow IsCompleted(Boolean value);
        IJobTaskStatusDirectDataRow CompletedOn(DateTime? value);
        IJobTaskStatusDirectDataRow CompletedBy(Guid? value);
        IJobTaskStatusDirectDataRow IsDeleted(Boolean value);
        IJobTaskStatusDirectDataRow CreatedOn(DateTime value);
        IJobTaskStatusDirectDataRow CreatedBy(Guid value);
        IJobTaskStatusDirectDataRow ModifiedOn(DateTime value);
        IJobTaskStatusDirectDataRow ModifiedBy(Guid value);
    }
}
