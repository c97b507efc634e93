namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An CDS nature of transaction lookup
    /// </summary>
    public interface ICdsNatureOfTransactionLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code of an CDS nature of transaction lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Description of an CDS nature of transaction lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
