namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An CDS Package Type lookup interface
    /// </summary>
    public interface ICdsPackageTypeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the code of an CdsPackage Type lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the description of an CdsPackage Type lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
