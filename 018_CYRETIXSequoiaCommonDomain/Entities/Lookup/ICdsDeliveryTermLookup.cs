namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An Cds Delivery Term lookup interface
    /// </summary>
    public interface ICdsDeliveryTermLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code for a delivery term lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Description for a delivery term lookup instance
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the IsUsedForInsuranceCalculation for delivery term lookup instance
        /// </summary>
        bool IsUsedForInsuranceCalculation { get; set; }
    }
}
