/*
 * PetaPoco mapping of a [Job].[JobTask] row that holds a task's name, key, default display
 * location and an optional modification time.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[Job].[JobTask]")]
    [PrimaryKey("JobTaskID", autoIncrement = false)]
    public class JobTaskPoco
    {
        [Column("JobTaskID")]
        public Guid JobTaskId { get; set; }

        /// <summary>
        /// The properties without a Column attribute map to columns of the same name.
        /// </summary>
        public string TaskName { get; set; }

        public string TaskKey { get; set; }

        public int DefaultDisplayLocation { get; set; }

        public DateTime? ModifiedOn { get; set; }
    }
}
