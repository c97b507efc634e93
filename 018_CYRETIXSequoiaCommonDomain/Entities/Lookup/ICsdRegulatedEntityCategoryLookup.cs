namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An CSD Regulated Entity Category Lookup interface
    /// </summary>
    public interface ICsdRegulatedEntityCategoryLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code of an CSD Regulated Entity Category Lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Description of an CSD Regulated Entity Category Lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
