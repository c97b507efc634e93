namespace CYRETIX.Sequoia.Client.JobCosting.TransferBatchList
{
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Controls.WinForms;

    /// <summary>
    /// Interface providing contract for all presenters interested to become the presenter of a split view panel of the Transfer Batch List
    /// </summary>
    public interface ITransferBatchMainPagePresenter
    {
        /// <summary>
        /// Gets the view of this presenter
        /// </summary>
        ISplitViewControl<ITransferBatchMainPagePresenter> View { get; }

        /// <summary>
        /// Gets the command to be executed for opening a transfer batch from the list
        /// </summary>
        ICommand OpenCommand { get; }

        /// <summary>
        /// Gets the command to be executed to Create a new Transfer Batch
        /// </summary>
        ICommand CreateBatchCommand { get; }

        /// <summary>
        /// Gets the command to be executed to Reverse a Batch.
        /// </summary>
        ICommand ReverseBatchCommand { get; }

        /// <summary>
        /// Gets the command to be executed Re-Process a Batch.
        /// </summary>
        ICommand ReProcessBatchCommand { get; }

        /// <summary>
        /// Gets the command to be executed for retrying processing the failed sales invoice.
        /// </summary>
        ICommand RetryCommand { get; }

        /// <summary>
        /// This is called when the navigation workspace requests this presenter to be initialised.
        /// </summary>
        /// <param name="targetNode">The folder node where this presenter will be hosted in the Navigation Workspace.</param>
        void Initialise(INavigationFolderNode targetNode);
    }
}
