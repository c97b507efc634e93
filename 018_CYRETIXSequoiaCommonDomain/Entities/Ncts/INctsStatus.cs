namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// The interface for NctsStatus.
    /// </summary>
    public interface INctsStatus : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>
        /// The value of the code. This corresponds to the AR/MT01 status code number.
        /// </value>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The refined status code, which is a human readable description for the code.
        /// </value>
        string Description { get; set; }
    }
}
