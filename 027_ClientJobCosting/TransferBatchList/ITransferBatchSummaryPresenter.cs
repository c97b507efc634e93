namespace CYRETIX.Sequoia.Client.JobCosting.TransferBatchList
{
    using System.ComponentModel;
    
    /// <summary>
    /// Public interface of the Presenter of Transfer Batch Summary (in the master Transfer Batch List View)
    /// </summary>
    public interface ITransferBatchSummaryPresenter
    {
        /// <summary>
        /// The Transfer Batch Summary View associated with this Presenter
        /// </summary>
        ITransferBatchSummaryView View { get; }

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
