/*
 * Maps the System.JobDeclaration link table, which pairs a job header with a declaration under its
 * own key and carries an IsDeleted flag.
 */
namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain
{
    using System;

    using global::PetaPoco;

	[TableName("[System].[JobDeclaration]")]
    [PrimaryKey("JobDeclarationID", AutoIncrement = false)]
    public class JobDeclarationPoco
    {
        #region Public Properties

        /// <summary>
        /// The database does not generate this key, because AutoIncrement is false.
        /// </summary>
        [Column("JobDeclarationID")]
        public Guid JobDeclarationId { get; set; }

        [Column("JobHeaderID")]
        public Guid JobHeaderId { get; set; }

        [Column("DeclarationID")]
        public Guid DeclarationId { get; set; }

        [Column("IsDeleted")]
        public bool IsDeleted { get; set; }

        #endregion
    }
}
