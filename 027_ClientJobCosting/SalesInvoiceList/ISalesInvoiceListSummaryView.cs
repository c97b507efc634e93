namespace CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceList
{
    using System.ComponentModel;

    /// <summary>
    /// Public interface of the View of the Sales Invoice List Summary component
    /// </summary>
    public interface ISalesInvoiceListSummaryView
    {
        /// <summary>
        /// The Presenter associated with this View
        /// </summary>
        ISalesInvoiceListSummaryPresenter Presenter { get; set; }

        /// <summary>
        /// The height of the View
        /// </summary>
        int Height { get; set; }

        /// <summary>
        /// Sets the data source that will drive the main list in the View
        /// </summary>
        IBindingList DataSource { get; set; }
    }
}
