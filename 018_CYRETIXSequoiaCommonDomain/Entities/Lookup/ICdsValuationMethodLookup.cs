namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// A CDS Valuation Method lookup interface
    /// </summary>
    public interface ICdsValuationMethodLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the code of a Cds Valuation Method lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the description of a CDS Valuation Method lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
