namespace CYRETIX.Sequoia.Client.JobCosting.Events
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Client.JobCosting.DataModel;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class TransferBatchCheckChangedEvent : CompositeEvent<object>
    {
    }

    public class SalesInvoiceCheckChangedEvent : CompositeEvent<object>
    {
    }

    /// <summary>
    /// Designates an event for saving a sales invoice.
    /// </summary>
    public class SalesInvoiceSavedCompositeEvent : CompositeEvent<SalesInvoiceSavedCompositeEventPayload>
    {
    }

    /// <summary>
    /// The sales invoice saved composite event payload.
    /// </summary>
    public class SalesInvoiceSavedCompositeEventPayload
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the jobcosting header identifiers.
        /// </summary>
        /// <value>
        /// The jobcosting header identifiers.
        /// </value>
        public IList<IEntityIdentifier> JobCostingHeaderIdentifiers { get; set; }

        /// <summary>
        /// Gets or sets the sales invoice identifier.
        /// </summary>
        /// <value>
        /// The sales invoice identifier.
        /// </value>
        public IEntityIdentifier SalesInvoiceIdentifier { get; set; }

        #endregion

        /// <summary>
        /// Gets or sets the associated sales idnetifiers.
        /// </summary>
        /// <value>
        /// The associated sales idnetifiers.
        /// </value>
        public IList<IEntityIdentifier> AssociatedSaleIdentifiers { get; set; }
    }
}
