namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// A CDS Declaration type lookup interface
    /// </summary>
    public interface ICdsDeclarationTypeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the code of a CDSDeclaration type lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the description of a CDSDeclaration type lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
