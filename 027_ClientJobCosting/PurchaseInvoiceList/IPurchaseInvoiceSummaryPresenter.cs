namespace CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceList
{
    using System.ComponentModel;
    
    /// <summary>
    /// Public interface of the Presenter of Purchase Invoice Summary (in the master Purchase Invoice List View)
    /// </summary>
    public interface IPurchaseInvoiceSummaryPresenter
    {
        /// <summary>
        /// The Purchase Invoice Summary View associated with this Presenter
        /// </summary>
        IPurchaseInvoiceSummaryView View { get; }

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
