namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// A CDSDeclaration status lookup interface
    /// </summary>
    public interface ICdsDeclarationStatusLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the code of an CDSDeclaration status lookup instance
        /// </summary>
        int Code { get; set; }

        /// <summary>
        /// Gets or sets the description of an CDSDeclaration status lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
