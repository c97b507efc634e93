/*
 * Holds a job row for CTC movement: the job key, type, reference, origin and destination, and the
 * customer's name and short code.
 */
namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain
{
    using System;

    using global::PetaPoco;

    /// <summary>
    /// It has no TableName or PrimaryKey attribute, so queries fill it by matching their result
    /// columns to its Column names.
    /// </summary>
    public class JobForCtcMovementPoco
    {
        [Column("JobHeaderID")]
        public Guid JobHeaderId { get; set; }

        [Column("JobType")]
        public string JobType { get; set; }

        [Column("JobReference")]
        public string JobReference { get; set; }

        [Column("Origin")]
        public string Origin { get; set; }

        [Column("Destination")]
        public string Destination { get; set; }

        [Column("CustomerName")]
        public string CustomerName { get; set; }

        [Column("CustomerShortCode")]
        public string CustomerShortCode { get; set; }
    }
}
