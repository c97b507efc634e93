namespace CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceList
{
    using System.ComponentModel;
    
    /// <summary>
    /// Public interface of the Presenter of Sales Invoice List Summary (in the master Sales Invoice List View)
    /// </summary>
    public interface ISalesInvoiceListSummaryPresenter
    {
        /// <summary>
        /// The View of Sales Invoice List Summary associated with this Presenter
        /// </summary>
        ISalesInvoiceListSummaryView View { get; }

        /// <summary>
        /// Sets the data source that will drive the main list in the Presenter
        /// </summary>
        IBindingList DataSource { get; set; }

        /// <summary>
        /// Clean up method for the Presenter (and consequently the View)
        /// </summary>
        void HostClosed();
    }
}
