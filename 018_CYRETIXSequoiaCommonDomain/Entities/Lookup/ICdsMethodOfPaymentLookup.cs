namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// A CDS Method Of Payment lookup interface
    /// </summary>
    public interface ICdsMethodOfPaymentLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the code of a Cds Method Of Payment lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the description of a CDS Method Of Payment lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
