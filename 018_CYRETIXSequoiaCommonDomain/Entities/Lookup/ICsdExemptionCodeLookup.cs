namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An CSD exception code lookup interface
    /// </summary>
    public interface ICsdExemptionCodeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code of an CSD exception code lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Description of an CSD exception code lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
