namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Interface for <see cref="NctsDeclarationStatus"/>.
    /// </summary>
    public interface INctsDeclarationStatus : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the local reference number.
        /// </summary>
        /// <value>
        /// The local reference number.
        /// </value>
        string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the movement reference number.
        /// </summary>
        /// <value>
        /// The movement reference number.
        /// </value>
        string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>
        /// The status.
        /// </value>
        string DeclarationStatus { get; set; }
    }
}
