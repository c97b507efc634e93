/*
 * Maps one row of the job reference view for PetaPoco; no property has a Column attribute, so each
 * property name must match its column name.
 */
namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain
{
    using System;

    using global::PetaPoco;

    [TableName("[Job].[JobReferenceView]")]
    [PrimaryKey("JobReferenceID", autoIncrement = false)]
    public class JobReferencePoco
    {
        public Guid JobReferenceID { get; set; }

        public Guid JobReferenceTypeID { get; set; }

        public Guid JobHeaderID { get; set; }

        public string Code { get; set; }

        public string ReferenceNumber { get; set; }

        public int RowVersion { get; set; }
    }
}
