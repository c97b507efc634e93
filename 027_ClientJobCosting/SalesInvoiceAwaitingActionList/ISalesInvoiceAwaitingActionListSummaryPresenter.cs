namespace CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceAwaitingActionList
{
    using System.ComponentModel;
    
    /// <summary>
    /// Public interface of the Presenter of Sales Invoice Awaiting Action List Summary (in the master Sales Invoice Awaiting Action List View)
    /// </summary>
    public interface ISalesInvoiceAwaitingActionListSummaryPresenter
    {
        /// <summary>
        /// The View of Sales Invoice Awaiting Action List Summary associated with this Presenter
        /// </summary>
        ISalesInvoiceAwaitingActionListSummaryView View { get; }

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
