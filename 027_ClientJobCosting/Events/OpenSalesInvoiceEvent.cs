namespace CYRETIX.Sequoia.Client.JobCosting.Events
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Designates an event for opening a Sales invoice
    /// </summary>
    public class OpenSalesInvoiceEvent : CompositeEvent<OpenSalesInvoiceEventPayload>
    {
    }

    /// <summary>
    /// Designates the payload of the opening sales invoice event
    /// </summary>
    public class OpenSalesInvoiceEventPayload
    {
        /// <summary>
        /// Gets or sets a value indicating whether should handle cache.
        /// </summary>
        /// <value>
        /// The should handle cache.
        /// </value>
        public bool ShouldHandleCache { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the sales invoice.
        /// </summary>
        /// <value>
        /// The sales invoice identifier.
        /// </value>
        public IEntityIdentifier SalesInvoiceIdentifier { get; set; }
    }
}
