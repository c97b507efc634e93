namespace CYRETIX.Sequoia.Client.JobCosting.DataModel
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Events;

    /// <summary>
    /// The supplier purchase invoice saved payload.
    /// </summary>
    public class SupplierPurchaseInvoiceSavedPayload
    {
        /// <summary>
        /// Gets or sets the associated costs.
        /// </summary>
        /// <value>
        /// The associated costs.
        /// </value>
        public IList<SupplierPurchaseInvoiceAssociatedCost> AssociatedCosts { get; set; }

        /// <summary>
        /// Gets or sets the purchase invoice identifier.
        /// </summary>
        /// <value>
        /// The purchase invoice identifier.
        /// </value>
        public IEntityIdentifier PurchaseInvoiceIdentifier { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SupplierPurchaseInvoiceSavedPayload"/> class.
        /// </summary>
        public SupplierPurchaseInvoiceSavedPayload()
        {
            this.AssociatedCosts = new List<SupplierPurchaseInvoiceAssociatedCost>();
        }
    }
}
