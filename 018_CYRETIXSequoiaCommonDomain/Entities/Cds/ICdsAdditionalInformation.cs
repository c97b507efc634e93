namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    /// <summary>
    /// The ICdsAdditionalInformation interface.
    /// </summary>
    public interface ICdsAdditionalInformation : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        /// <value>The order.</value>        
        int Order { get; set; }
    }
}
