namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    /// RegulatedAgentData DataProvider contract class
    /// </summary>    
    public interface IRegulatedAgentData
    {
        /// <summary>
        /// Gets or sets the RegulatedAgentId
        /// </summary>
        Guid RegulatedAgentId { get; set; }

        /// <summary>
        /// Gets or sets the ConsignmentSecurityDeclarationId
        /// </summary>
        Guid ConsignmentSecurityDeclarationId { get; set; }

        /// <summary>
        /// Gets or sets the RegulatedEntityCategoryId
        /// </summary>
        Guid RegulatedEntityCategoryId { get; set; }

        /// <summary>
        /// Gets or sets the Country
        /// </summary>
        string Country { get; set; }

        /// <summary>
        /// Gets or sets the Identity
        /// </summary>
        string Identity { get; set; }

        /// <summary>
        /// Gets or sets the ExpiryDate
        /// </summary>
        DateTime ExpiryDate { get; set; }

        /// <summary>
        /// Gets or sets the DisplayOrder
        /// </summary>
        int DisplayOrder { get; set; }
    }
}
