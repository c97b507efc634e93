/*
 * Maps rows of the Job.AssociatedFrontierDeclarationTypesView view, each pairing a job header with
 * a declaration and two boolean flags read from the IsCHIEF and IsCDS columns.
 */
namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain
{
    using System;

    using global::PetaPoco;

	[TableName("[Job].[AssociatedFrontierDeclarationTypesView]")]
    [PrimaryKey("PrimaryKey", AutoIncrement = false)]
    public class AssociatedFrontierDeclarationTypesViewPoco
    {
        [Column("JobHeaderID")]
        public Guid JobHeaderId { get; set; }

        [Column("DeclarationID")]
        public Guid DeclarationId { get; set; }

        [Column("IsCHIEF")]
        public bool IsChief { get; set; }

        [Column("IsCDS")]
        public bool IsCds { get; set; }
    }
}
