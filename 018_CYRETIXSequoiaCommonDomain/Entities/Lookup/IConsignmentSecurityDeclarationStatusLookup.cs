namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An consignmentSecurityDeclaration status lookup interface
    /// </summary>
    public interface IConsignmentSecurityDeclarationStatusLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the description of an consignmentSecurityDeclaration status lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
