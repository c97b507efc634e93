namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    /// MovementGuaranteeData DataProvider contract class
    /// </summary>    
    public interface IMovementGuaranteeData
    {
        /// <summary>
        /// Gets or sets the MovementGuaranteeId
        /// </summary>
        Guid MovementGuaranteeId { get; set; }

        /// <summary>
        /// Gets or sets the NctsMovementId
        /// </summary>
        Guid NctsMovementId { get; set; }

        /// <summary>
        /// Gets or sets the TransitGuaranteeId
        /// </summary>
        Guid TransitGuaranteeId { get; set; }

        /// <summary>
        /// Gets or sets the MovementGuaranteeStatusId
        /// </summary>
        Guid MovementGuaranteeStatusId { get; set; }

        /// <summary>
        /// Gets or sets the Reference
        /// </summary>
        string Reference { get; set; }

        /// <summary>
        /// Gets or sets the CreatedOn
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the CreatedBy
        /// </summary>
        Guid CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedOn
        /// </summary>
        DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedBy
        /// </summary>
        Guid? ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the IsDeleted
        /// </summary>
        bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the AddGuaranteeToNctsDeclaration
        /// </summary>
        bool AddGuaranteeToNctsDeclaration { get; set; }
    }
}
