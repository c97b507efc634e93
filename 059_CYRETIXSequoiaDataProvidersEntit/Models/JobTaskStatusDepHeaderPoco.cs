/*
 * PetaPoco row for [Job].[JobTaskStatusDepHeader] that links a job task status id to a Dep header
 * id.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[Job].[JobTaskStatusDepHeader]")]
    [PrimaryKey("JobTaskStatusDepHeaderID", autoIncrement = false)]
    public class JobTaskStatusDepHeaderPoco
    {
        /// <summary>
        /// The caller supplies this key before insert.
        /// </summary>
        [Column("JobTaskStatusDepHeaderID")]
        public Guid JobTaskStatusDepHeaderId { get; set; }

        [Column("JobTaskStatusID")]
        public Guid JobTaskStatusId { get; set; }

        [Column("DepHeaderID")]
        public Guid DepHeaderId { get; set; }
    }
}
