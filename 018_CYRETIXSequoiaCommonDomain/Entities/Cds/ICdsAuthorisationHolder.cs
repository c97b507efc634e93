namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    /// <summary>
    /// The ICdsAuthorisationHolder interface.
    /// </summary>
    public interface ICdsAuthorisationHolder : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        string Identifier { get; set; }

        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        /// <value>The order.</value>
        int Order { get; set; }
    }
}
