namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Interface for <see cref="NctsSensitiveGoods"/>.
    /// </summary>
    public interface INctsSensitiveGoods : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        int Code { get; set; }

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        double Quantity { get; set; }
    }
}
