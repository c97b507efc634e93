namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// A CDS Previous Document Category lookup interface
    /// </summary>
    public interface ICdsPreviousDocumentCategoryLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the code of a Cds Previous Document category lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the description of a CDS Previous Document category lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
