namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    /// MovementGuaranteeItemData DataProvider contract class
    /// </summary>    
    public interface IMovementGuaranteeItemData
    {
        /// <summary>
        /// Gets or sets the MovementGuaranteeItemId
        /// </summary>
        Guid MovementGuaranteeItemId { get; set; }

        /// <summary>
        /// Gets or sets the MovementGuaranteeId
        /// </summary>
        Guid MovementGuaranteeId { get; set; }

        /// <summary>
        /// Gets or sets the Reference
        /// </summary>
        string Reference { get; set; }

        /// <summary>
        /// Gets or sets the NetWeight
        /// </summary>
        decimal? NetWeight { get; set; }

        /// <summary>
        /// Gets or sets the DeclarationUcr
        /// </summary>
        string DeclarationUcr { get; set; }

        /// <summary>
        /// Gets or sets the DeclarationUcrPartNumber
        /// </summary>
        string DeclarationUcrPartNumber { get; set; }

        /// <summary>
        /// Gets or sets the CommodityCode
        /// </summary>
        string CommodityCode { get; set; }

        /// <summary>
        /// Gets or sets the Description
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the Value
        /// </summary>
        decimal Value { get; set; }

        /// <summary>
        /// Gets or sets the AdditionalDutyPercentage
        /// </summary>
        decimal? AdditionalDutyPercentage { get; set; }

        /// <summary>
        /// Gets or sets the PotentialDuty
        /// </summary>
        decimal? PotentialDuty { get; set; }

        /// <summary>
        /// Gets or sets the PotentialVat
        /// </summary>
        decimal? PotentialVat { get; set; }

        /// <summary>
        /// Gets or sets the PotentialOther
        /// </summary>
        decimal? PotentialOther { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedByUser
        /// </summary>
        string ModifiedByUser { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedOn
        /// </summary>
        DateTime ModifiedOn { get; set; }
    }
}
