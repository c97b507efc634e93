namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    /// <summary>
    /// The ICdsCommodityAdditionalCode interface.
    /// </summary>
    public interface ICdsCommodityAdditionalCode : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        /// <value>The order.</value>
        int Order { get; set; }
    }
}
