namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Interface for <see cref="NctsDeclarationProducedDocument"/>.
    /// </summary>
    public interface INctsDeclarationProducedDocument : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the document code.
        /// </summary>
        /// <value>
        /// The document code.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.INctsProducedDocumentCodeLookup Code { get; set; }

        /// <summary>
        /// Gets or sets the reference (number/date/authority).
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
