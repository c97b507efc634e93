namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An CDS guarantee type lookup
    /// </summary>
    public interface ICdsGuaranteeTypeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Type of an CDS guarantee type lookup instance
        /// </summary>
        string Type { get; set; }

        /// <summary>
        /// Gets or sets the Description of an CDS guarantee type lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
