namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Interface for <see cref="NctsDeclarationPreviousDocument"/>.
    /// </summary>
    public interface INctsDeclarationPreviousDocument : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the type of the NCTS previous document.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.INctsPreviousDocumentTypeLookup Type { get; set; }

        /// <summary>
        /// Gets or sets the reference.
        /// </summary>
        /// <value>
        /// The reference.
        /// </value>
        string Reference { get; set; }

        /// <summary>
        /// Gets or sets the other information.
        /// </summary>
        /// <value>
        /// The other information.
        /// </value>
        string OtherInformation { get; set; }
    }
}
