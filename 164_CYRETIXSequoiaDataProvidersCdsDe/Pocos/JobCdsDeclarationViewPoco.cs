/*
 * Maps rows of the [Job].[JobCdsDeclarationView] view through PetaPoco. Each row pairs a job
 * header key with its job reference and movement reference number.
 */
namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    using System;
    using global::PetaPoco;

    [TableName("[Job].[JobCdsDeclarationView]")]
    [PrimaryKey("JobHeaderID", autoIncrement = false)]
    public class JobCdsDeclarationViewPoco
    {
        #region [ ===================[ Properties ]=================== ]
        /// <summary>
        /// Declared as the primary key, so PetaPoco identifies a row of this view by its job header
        /// alone.
        /// </summary>
        [Column("JobHeaderID")]
        public Guid JobHeaderId { get; set; }

        [Column("JobReference")]
        public string JobReference { get; set; }

        [Column("MovementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }
        #endregion [___________________Properties___________________]
    }
}
