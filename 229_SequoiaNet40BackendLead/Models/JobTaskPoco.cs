/*
 * PetaPoco mapping for one job-task definition in [Job].[JobTask]. Its TaskKey is matched against
 * the keys in Constants.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models
{
    [TableName("[Job].[JobTask]"), PrimaryKey("JobTaskId", AutoIncrement = false)]
    public class JobTaskPoco
    {
        public Guid JobTaskId { get; set; }

        public string TaskName { get; set; }

        /// <summary>
        /// GetAllJobTasks selects only JobTaskID and TaskKey, so TaskName and
        /// DefaultDisplayLocation keep their default values on the objects it returns.
        /// </summary>
        public string TaskKey { get; set; }

        public int DefaultDisplayLocation { set; get; }
    }
}
